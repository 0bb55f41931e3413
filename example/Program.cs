// Does the host's part for the app on the Android stand-in: installs it on a device, starts its launcher
// activity and reads a user's actions from standard input, printing the screen after each.
using System;
using System.Linq;
using System.Reflection;
using Android.Stubs;
using Android.Views;
using Android.Widget;

namespace Example
{
	public static class Program
	{
		private const string Usage = "commands: launch | tap <view id name> | back | wait <seconds> | notification | recents | reboot | quit";

		/// <summary>
		/// Number of entries in Device.AnalyticsHits already printed, so PrintScreen prints each
		/// hit once; for example, with 3 printed and 5 now recorded, only the last 2 appear.
		/// </summary>
		private static int hitsPrinted;

		public static void Main()
		{
			// Install must come before Launch, because it loads the package name, resources and
			// strings that Launch and every later command read from Device.
			Device.Install(Assembly.Load("TheBloodSugarTrick.Droid"));
			Console.WriteLine(Usage);
			Device.Launch();
			PrintScreen();
			string line;
			while ((line = Console.ReadLine()) != null) {
				string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) {
					continue;
				}
				if (words[0] == "quit") {
					break;
				}
				try {
					Run(words);
				} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
					Console.WriteLine(e.Message);
				}
				PrintScreen();
			}
		}

		private static void Run(string[] words)
		{
			switch (words[0]) {
			case "launch":
				Device.Launch();
				break;
			case "tap":
				Device.Tap(words[1]);
				break;
			case "back":
				Device.Back();
				break;
			case "wait":
				Device.Run(TimeSpan.FromSeconds(double.Parse(words[1])));
				break;
			case "notification":
				Device.OpenNotification();
				break;
			case "recents":
				Device.Recents();
				break;
			case "reboot":
				Device.Reboot();
				break;
			default:
				throw new ArgumentException(Usage);
			}
		}

		private static void PrintScreen()
		{
			Console.WriteLine("== " + (Device.Top?.GetType().Name ?? "(no activity on screen)"));
			if (Device.Screen != null) {
				PrintViews(Device.Screen);
			}
			foreach (var notification in Device.ShownNotifications) {
				Console.WriteLine("notification: " + notification.ContentTitle + ": " + notification.ContentText);
			}
			foreach (string hit in Device.AnalyticsHits.Skip(hitsPrinted)) {
				Console.WriteLine("analytics: " + hit);
			}
			hitsPrinted = Device.AnalyticsHits.Count;
		}

		/// <summary>Each visible view with an id: its id name and its text, or the name of its image.</summary>
		private static void PrintViews(View view)
		{
			// An invisible view hides its whole subtree, since children are only reached through
			// their visible group.
			if (view.Visibility != ViewStates.Visible) {
				return;
			}
			if (view is ViewGroup group) {
				for (int i = 0; i < group.ChildCount; i++) {
					PrintViews(group.GetChildAt(i));
				}
			} else if (view.Id != -1) {
				// A leaf with an id prints its text, with newlines shown as \n so each view stays
				// on one line; otherwise it prints the name of its drawable in brackets.
				Console.WriteLine("  " + Name(view.Id) + ": " + (view is TextView text ? text.Text.Replace("\n", "\\n") : "[" + Name(((ImageView)view).ImageResource) + "]"));
			}
		}

		private static string Name(int id)
		{
			// Id 0, an ImageView with no drawable set, gives an empty name. Any other id keeps the
			// last part of package:type/name, so package:id/title prints as title.
			return id == 0 ? string.Empty : Device.ApplicationContext.Resources.GetResourceName(id).Split('/').Last();
		}
	}
}
