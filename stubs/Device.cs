// The stand-in's host side: what Android's system server (activity manager, main looper, alarm and
// notification services, app storage) and the launcher do for the app. The example and the tests drive it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Java.Lang;

namespace Android.Stubs
{
	public static class Device
	{
		internal static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";

		private static readonly List<(DateTime Due, IRunnable Callback)> queue = new List<(DateTime, IRunnable)>();
		private static Intent lastTaskBaseIntent;

		internal static readonly List<Activity> Activities = new List<Activity>();
		internal static readonly Dictionary<string, Dictionary<string, object>> Preferences = new Dictionary<string, Dictionary<string, object>>();
		internal static readonly List<PendingIntent> PendingIntents = new List<PendingIntent>();
		internal static readonly Dictionary<PendingIntent, long> Alarms = new Dictionary<PendingIntent, long>();
		internal static readonly SortedDictionary<int, Notification> Notifications = new SortedDictionary<int, Notification>();
		internal static bool AnalyticsOptOut;

		internal static Assembly App { get; private set; }
		internal static string PackageName { get; private set; }
		internal static Dictionary<int, (string Type, string Name)> ResourceNames { get; private set; }
		internal static Dictionary<string, string> Strings { get; private set; }

		public static Context ApplicationContext { get; private set; }

		public static List<string> AnalyticsHits { get; } = new List<string>();

		public static Activity Top => Activities.LastOrDefault();

		/// <summary>The views of the activity on screen.</summary>
		public static Views.View Screen => Top?.ContentView;

		public static IEnumerable<Notification> ShownNotifications => Notifications.Values;

		/// <summary>A new device with the app installed: no data, no analytics hits, nothing running.</summary>
		public static void Install(Assembly app)
		{
			App = app;
			PackageName = XDocument.Load(Open("Properties/AndroidManifest.xml")).Root.Attribute("package").Value;
			var resourceClass = app.GetTypes().Single(type => type.Name == "Resource" && type.GetNestedType("Layout") != null);
			ResourceNames = resourceClass.GetNestedTypes()
				.SelectMany(kind => kind.GetFields().Select(field => ((int)field.GetValue(null), (ResourceType(kind.Name), field.Name))))
				.ToDictionary(entry => entry.Item1, entry => entry.Item2);
			// Only files directly under Resources/values/ are read, so qualified folders such as
			// values-fr are skipped, while Android picks those by the device configuration.
			Strings = app.GetManifestResourceNames().Where(name => name.StartsWith("Resources/values/"))
				.SelectMany(name => XDocument.Load(Open(name)).Root.Elements("string"))
				.ToDictionary(element => element.Attribute("name").Value, element => Unescape(element.Value));
			Preferences.Clear();
			AnalyticsHits.Clear();
			AnalyticsOptOut = false;
			Reboot();
		}

		/// <summary>Drops what lives in memory and in the system services; the app's data stays.</summary>
		public static void Reboot()
		{
			queue.Clear();
			Activities.Clear();
			lastTaskBaseIntent = null;
			PendingIntents.Clear();
			Alarms.Clear();
			Notifications.Clear();
			// The app's assembly stays loaded, so its static fields keep their values, whereas a
			// real reboot starts a new process with them reset.
			ApplicationContext = new Context();
		}

		/// <summary>The launcher's icon: starts the launcher activity unless the app is already on screen.</summary>
		public static void Launch()
		{
			if (Top == null) {
				var launcher = App.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
				ApplicationContext.StartActivity(new Intent(ApplicationContext, launcher).AddFlags(ActivityFlags.NewTask));
			}
			RunPending();
		}

		public static void Tap(string viewIdName)
		{
			int id = ApplicationContext.Resources.GetIdentifier(viewIdName, "id", PackageName);
			var view = Top?.FindViewById(id) ?? throw new ArgumentException("No view " + viewIdName + " on screen");
			view.PerformClick();
			RunPending();
		}

		public static void Back()
		{
			Top?.OnBackPressed();
			RunPending();
		}

		/// <summary>Opens the newest shown notification, as the notification shade does.</summary>
		public static void OpenNotification()
		{
			Notifications.Values.LastOrDefault()?.ContentIntent?.Send();
			RunPending();
		}

		/// <summary>Reopens the last task from recent apps: its base intent again, marked as launched from history.</summary>
		public static void Recents()
		{
			if (Top == null && lastTaskBaseIntent != null) {
				ApplicationContext.StartActivity(new Intent(lastTaskBaseIntent).AddFlags(ActivityFlags.LaunchedFromHistory));
			}
			RunPending();
		}

		/// <summary>Runs the main looper in real time for the given duration: timers tick and due alarms go off.</summary>
		public static void Run(TimeSpan duration)
		{
			var end = DateTime.UtcNow + duration;
			RunPending();
			while (DateTime.UtcNow < end) {
				Thread.Sleep(TimeSpan.FromMilliseconds(System.Math.Min(20, (end - DateTime.UtcNow).TotalMilliseconds + 1)));
				RunPending();
			}
		}

		/// <summary>Runs every message and alarm that is due now.</summary>
		public static void RunPending()
		{
			while (RunNext()) {
			}
		}

		internal static void Post(IRunnable callback, TimeSpan delay)
		{
			queue.Add((DateTime.UtcNow + delay, callback));
		}

		internal static void RemoveCallbacks(IRunnable callback)
		{
			queue.RemoveAll(message => message.Callback == callback);
		}

		internal static void StartActivity(Intent intent)
		{
			Post(new Runnable(() => Start(intent)), TimeSpan.Zero);
		}

		internal static void Finish(Activity activity)
		{
			Post(new Runnable(() => Remove(activity)), TimeSpan.Zero);
		}

		internal static Stream Open(string resourceName)
		{
			return App.GetManifestResourceStream(resourceName) ?? throw new FileNotFoundException(resourceName);
		}

		private static bool RunNext()
		{
			// Alarms fire only when something pumps the looper through RunPending, and they run
			// before any posted message. Android's alarm service delivers them whether or not the
			// app is running code.
			var alarm = Alarms.FirstOrDefault(entry => entry.Value <= JavaSystem.CurrentTimeMillis()).Key;
			if (alarm != null) {
				Alarms.Remove(alarm);
				alarm.Send();
				return true;
			}
			var now = DateTime.UtcNow;
			int next = -1;
			for (int i = 0; i < queue.Count; i++) {
				if (queue[i].Due <= now && (next < 0 || queue[i].Due < queue[next].Due)) {
					next = i;
				}
			}
			if (next < 0) {
				return false;
			}
			var callback = queue[next].Callback;
			queue.RemoveAt(next);
			callback.Run();
			return true;
		}

		private static void Start(Intent intent)
		{
			var previous = Top;
			var existing = intent.ComponentType.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == LaunchMode.SingleTask
				? Activities.LastOrDefault(activity => activity.GetType() == intent.ComponentType)
				: (intent.Flags.HasFlag(ActivityFlags.SingleTop) && previous?.GetType() == intent.ComponentType ? previous : null);
			if (existing != null) {
				var above = Activities.Skip(Activities.IndexOf(existing) + 1).ToList();
				previous.PerformPause();
				Activities.RemoveAll(above.Contains);
				existing.PerformShow();
				above.ForEach(activity => activity.PerformStop());
				return;
			}
			if (previous == null) {
				lastTaskBaseIntent = intent;
			}
			var created = (Activity)Activator.CreateInstance(intent.ComponentType);
			created.Intent = intent;
			previous?.PerformPause();
			Activities.Add(created);
			created.PerformCreate();
			if (!created.IsFinishing) {
				created.PerformShow();
			}
			previous?.PerformStop();
		}

		private static void Remove(Activity activity)
		{
			if (!Activities.Contains(activity)) {
				return;
			}
			bool wasTop = activity == Top;
			activity.PerformPause();
			Activities.Remove(activity);
			if (wasTop) {
				Top?.PerformShow();
			}
			activity.PerformStop();
		}

		private static string ResourceType(string resourceClassName)
		{
			switch (resourceClassName) {
			case "Animation":
				return "anim";
			case "Attribute":
				return "attr";
			default:
				return resourceClassName.ToLowerInvariant();
			}
		}

		private static string Unescape(string value)
		{
			return value.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
		}
	}
}
