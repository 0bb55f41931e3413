/*
 * Formats the time left in two ways: as HH:MM:SS, or as whole minutes plus one, so 4 min 10 s
 * shows 5 and exactly 5 min shows 6.
 */
using System;

namespace TheBloodSugarTrick.Droid
{
	public class TimeSpanFormatter
	{
		public TimeSpanFormatter ()
		{
		}

		public static string FormatAsHoursMinutesSeconds (TimeSpan timeSpan)
		{
			return string.Format ("{0:D02}:{1:D02}:{2:D02}", timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}

		public static string FormatAsTotalMinutesRoundedUp (TimeSpan timeSpan)
		{
			var totalMinutesRoundedUp = (int)timeSpan.TotalMinutes + 1;
			return string.Format ("{0}", totalMinutesRoundedUp);
		}
						
	}
}
