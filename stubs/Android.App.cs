// Stand-in for Mono.Android's Android.App: activities whose lifecycle the device drives, broadcast receivers,
// and the alarm and notification services, whose state the device keeps.
using System;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Stubs;
using Android.Views;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public bool MainLauncher { get; set; }

		public ScreenOrientation ScreenOrientation { get; set; }

		public LaunchMode LaunchMode { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class BroadcastReceiverAttribute : Attribute
	{
	}

	public class Activity : Context
	{
		private bool started;
		private bool resumed;

		public Intent Intent { get; set; }

		/// <summary>The root of the views set by SetContentView.</summary>
		internal View ContentView { get; private set; }

		public bool IsFinishing { get; private set; }

		public void SetContentView(int layoutResId)
		{
			ContentView = LayoutInflater.Inflate(this, layoutResId);
		}

		public View FindViewById(int id)
		{
			return ContentView?.FindViewById(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return (T)FindViewById(id);
		}

		public virtual void Finish()
		{
			IsFinishing = true;
			Device.Finish(this);
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnPause()
		{
		}

		protected virtual void OnStop()
		{
		}

		internal void PerformCreate()
		{
			// The saved state is always null here, while Android passes the saved bundle when it
			// recreates an activity.
			OnCreate(null);
		}

		internal void PerformShow()
		{
			if (!started) {
				started = true;
				OnStart();
			}
			if (!resumed) {
				resumed = true;
				OnResume();
			}
		}

		internal void PerformPause()
		{
			if (resumed) {
				resumed = false;
				OnPause();
			}
		}

		internal void PerformStop()
		{
			PerformPause();
			if (started) {
				started = false;
				OnStop();
			}
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive(Context context, Intent intent);
	}

	[Flags]
	public enum PendingIntentFlags
	{
		NoCreate = 0x20000000,
		UpdateCurrent = 0x8000000
	}

	/// <summary>
	/// A record kept by the device from the moment it is made until a reboot; it is found again by its kind, request
	/// code and target class (not by extras), as Android does.
	/// </summary>
	public class PendingIntent : Java.Lang.Object
	{
		private readonly bool broadcast;
		private readonly int requestCode;
		private readonly Intent intent;

		private PendingIntent(bool broadcast, int requestCode, Intent intent)
		{
			this.broadcast = broadcast;
			this.requestCode = requestCode;
			this.intent = new Intent(intent);
		}

		public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return Get(true, requestCode, intent, flags);
		}

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return Get(false, requestCode, intent, flags);
		}

		public void Send()
		{
			if (broadcast) {
				// Delivers the broadcast synchronously to a new receiver built with Activator,
				// where Android dispatches it asynchronously through the system.
				var receiver = (BroadcastReceiver)Activator.CreateInstance(intent.ComponentType);
				receiver.OnReceive(Device.ApplicationContext, new Intent(intent));
			} else {
				Device.ApplicationContext.StartActivity(new Intent(intent));
			}
		}

		/// <summary>Drops the record, so that NoCreate no longer finds it.</summary>
		public void Cancel()
		{
			Device.PendingIntents.Remove(this);
		}

		private static PendingIntent Get(bool broadcast, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			// Only kind, request code and component type are compared here; Android's match also
			// compares the intent's action, data and categories.
			var existing = Device.PendingIntents.FirstOrDefault(record => record.broadcast == broadcast
				&& record.requestCode == requestCode && record.intent.ComponentType == intent.ComponentType);
			if (existing != null && flags.HasFlag(PendingIntentFlags.UpdateCurrent)) {
				existing.intent.ReplaceExtras(intent);
			}
			if (existing != null || flags.HasFlag(PendingIntentFlags.NoCreate)) {
				return existing;
			}
			var created = new PendingIntent(broadcast, requestCode, intent);
			Device.PendingIntents.Add(created);
			return created;
		}
	}

	public enum AlarmType
	{
		RtcWakeup = 0
	}

	public class AlarmManager : Java.Lang.Object
	{
		public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			// The alarm type is ignored here, while Android distinguishes wakeup and non-wakeup
			// clocks.
			Device.Alarms[operation] = triggerAtMillis;
		}

		public void Cancel(PendingIntent operation)
		{
			Device.Alarms.Remove(operation);
		}
	}

	public class Notification : Java.Lang.Object
	{
		public string ContentTitle { get; internal set; }

		public string ContentText { get; internal set; }

		public string BigText { get; internal set; }

		public int SmallIcon { get; internal set; }

		public Android.Net.Uri Sound { get; internal set; }

		public Bitmap LargeIcon { get; internal set; }

		public PendingIntent ContentIntent { get; internal set; }

		public bool OnlyAlertOnce { get; internal set; }
	}

	public class NotificationManager : Java.Lang.Object
	{
		public void Notify(int id, Notification notification)
		{
			Device.Notifications[id] = notification;
		}

		public void CancelAll()
		{
			Device.Notifications.Clear();
		}
	}
}
