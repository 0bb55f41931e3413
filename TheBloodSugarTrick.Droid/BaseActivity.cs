using Android.App;
using Com.Google.Analytics.Tracking.Android;
using Java.Lang;

namespace TheBloodSugarTrick.Droid
{
	/// <summary>
	/// Provides functions needed by our specific application, such as analytics tracking.
	/// </summary>
	public class BaseActivity : Activity
	{
		public BaseActivity() : base()
		{
		}

		/// <summary>
		/// Gets or sets the name used to identify this activity in analytics tracking.
		/// </summary>
		/// <value>The name of the tracking.</value>
		protected string TrackingName { get; set; }

		protected override void OnStart()
		{
			base.OnStart();
			EasyTracker.Instance.ActivityStart(this);
			TrackActivity();
		}

		protected override void OnStop()
		{
			// Tracking stops before the base OnStop runs, mirroring OnStart, where tracking starts
			// only after the base OnStart.
			EasyTracker.Instance.ActivityStop(this);
			base.OnStop();
		}

		protected void TrackButtonPress(string buttonName)
		{
			EasyTracker.Tracker.SendEvent("UI action", "button pressed", buttonName, new Long(0));
		}

		private void TrackActivity()
		{
			// Activities that never set TrackingName send no screen view, but their start and stop
			// are still tracked.
			if (TrackingName != null) {
				EasyTracker.Tracker.SendView(TrackingName);
			}
		}
	}
}
