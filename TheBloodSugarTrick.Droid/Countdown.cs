/*
 * Tracks one countdown as an optional end time: null means stopped, and the time left is worked
 * out again from DateTime.UtcNow on every call and never goes below zero.
 */
using System;

namespace TheBloodSugarTrick.Droid
{
	public class Countdown
	{
		private DateTime? endTime;

		public Countdown ()
		{
			
		}

		public void StartFromNowWithDurationInMinutes (double durationInMinutes)
		{			
			endTime = DateTime.UtcNow.AddMinutes(durationInMinutes);
		}

		/// <summary>
		/// The end time is compared with DateTime.UtcNow, so it should be given in UTC.
		/// </summary>
		public void StartWithEndTime (DateTime endTime)
		{
			this.endTime = endTime;
		}

		public DateTime? EndTime ()
		{		
			return endTime;
		}

		public void Cancel ()
		{
			endTime = null;
		}

		public bool IsRunning ()
		{
			return endTime != null;
		}

		public TimeSpan TimeRemaining ()
		{
			if (endTime.HasValue) {
				return ComputeTimeRemaining ();
			} else {
				return TimeSpan.Zero;
			}
		}

		public bool HasElapsed ()
		{
			if (endTime.HasValue) {
				return ComputeTimeRemaining () <= TimeSpan.Zero;
			} else {
				return false;
			}
		}

		private TimeSpan ComputeTimeRemaining ()
		{
			TimeSpan remaining = endTime.Value.Subtract (DateTime.UtcNow);
			// Example: an end time 5 s ago gives -5 s, and zero is returned instead.
			if (remaining > TimeSpan.Zero) {
				return remaining;
			}		
			return TimeSpan.Zero;
		}
	}
}
