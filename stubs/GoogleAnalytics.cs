// Stand-in for the Google Analytics SDK for Android (Com.Google.Analytics.Tracking.Android): the hits it is
// sent are kept on the device in order, and none while the app has opted out. Nothing leaves the machine.
using Android.Stubs;

namespace Com.Google.Analytics.Tracking.Android
{
	public class EasyTracker
	{
		public static EasyTracker Instance { get; } = new EasyTracker();

		public static Tracker Tracker { get; } = new Tracker();

		/// <summary>Automatic activity tracking is off (the app has no analytics.xml); the app sends its own views.</summary>
		public void ActivityStart(global::Android.App.Activity activity)
		{
		}

		public void ActivityStop(global::Android.App.Activity activity)
		{
		}
	}

	public class Tracker
	{
		public void SendView(string appScreen)
		{
			Send("view " + appScreen);
		}

		public void SendEvent(string category, string action, string label, Java.Lang.Long value)
		{
			Send("event " + category + "/" + action + "/" + label + "/" + value);
		}

		private static void Send(string hit)
		{
			if (!Device.AnalyticsOptOut) {
				Device.AnalyticsHits.Add(hit);
			}
		}
	}

	public class GoogleAnalytics
	{
		private GoogleAnalytics()
		{
		}

		public static GoogleAnalytics GetInstance(global::Android.Content.Context context) => new GoogleAnalytics();

		public void SetAppOptOut(bool optOut)
		{
			Device.AnalyticsOptOut = optOut;
		}
	}
}
