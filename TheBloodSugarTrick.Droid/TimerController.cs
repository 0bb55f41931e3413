/*
 * Runs an action again and again on the creating thread's Handler, where each run posts the same
 * Runnable again after the interval. Only one timer is kept: setting a new one, or calling
 * RemoveTimer, drops the pending post.
 */
using System;
using Android.OS;
using Java.Lang;

namespace TheBloodSugarTrick.Droid
{
	public class TimerController
	{
		private Handler handler;
		private IRunnable restartRunnable;

		public TimerController ()
		{
			handler = new Handler ();
		}

		public void SetRepeatingTimer (TimeSpan timeSpan, System.Action action)
		{
			RemoveTimer ();
			System.Action repeatingAction = () => {
				action.Invoke ();
				handler.PostDelayed (restartRunnable, (int)timeSpan.TotalMilliseconds);
			};
			restartRunnable = new Runnable (repeatingAction);
			handler.PostDelayed (restartRunnable, (int)timeSpan.TotalMilliseconds);
		}

		public void RemoveTimer ()
		{
			handler.RemoveCallbacks(restartRunnable);
			restartRunnable = null;
		}						
	}
}
