using Android.App;
using Android.Content;
using Java.Lang;

namespace TheBloodSugarTrick.Droid
{
	/// <summary>
	/// Provides functions to schedule raw alarms using Android's AlarmManager.
	/// </summary>
	public class AlarmScheduler
	{
		private const int DummyIntValue = 0;
		private const int NoPendingIntentFlags = 0;
		private const string NoExtra = null;

		private AlarmScheduler()
		{
		}

		public static void ScheduleAlarm(Context context, FoodType foodType, double durationInMinutes)
		{
			PendingIntent pendingIntent = CreatePendingIntent(context, foodType, PendingIntentFlags.UpdateCurrent, NoExtra);
			ScheduleAlarmForPendingIntent(context, pendingIntent, durationInMinutes);
		}

		public static void ScheduleSnoozeAlarm(Context context, FoodType foodType, double durationInMinutes)
		{
            PendingIntent pendingIntent = CreatePendingIntent(context, foodType, PendingIntentFlags.UpdateCurrent, AlarmReceiver.SnoozeExtra);
			ScheduleAlarmForPendingIntent(context, pendingIntent, durationInMinutes);
		}

		public static void CancelAlarm(Context context, FoodType foodType)
		{
			PendingIntent pendingIntent = CreatePendingIntent(context, foodType, NoPendingIntentFlags, NoExtra);
			AlarmManager alarmManager = context.GetSystemService(Context.AlarmService) as AlarmManager;
			alarmManager.Cancel(pendingIntent);
			// Cancelling the PendingIntent itself is what makes HasAlarm return false afterwards.
			// Cancelling only the alarm would leave the record in place.
			pendingIntent.Cancel();
		}

		public static bool HasAlarm(Context context, FoodType foodType)
		{
			// NoCreate returns null rather than creating a record. This reports whether a matching
			// PendingIntent exists, not whether AlarmManager still holds an alarm for it.
			return CreatePendingIntent(context, foodType, PendingIntentFlags.NoCreate, NoExtra) != null;
		}

		/// <summary>
		/// Creates the pending intent for the given context and food type. This can be used to set an alarm, check for
		/// existence of an alarm, or cancel an alarm.
		/// </summary>
		/// <returns>The pending intent.</returns>
		/// <param name="context">Context.</param>
		/// <param name="foodType">Food type.</param>
		/// <param name="flags">Pending intent flags.</param>
		private static PendingIntent CreatePendingIntent(Context context, FoodType foodType, PendingIntentFlags flags, string extra)
		{
			Intent intent = new Intent(context, typeof(AlarmReceiver));
			if (extra != NoExtra) {
				intent.PutExtra(extra, DummyIntValue);
			}
			// The food type is the request code, so each food type has its own record. Android
			// does not compare extras when matching PendingIntents, so the normal and snooze
			// alarms for a food share one record, and UpdateCurrent replaces its extras.
			return PendingIntent.GetBroadcast(context, (int)foodType, intent, flags);
		}

		private static void ScheduleAlarmForPendingIntent(Context context, PendingIntent pendingIntent, 
		                                                 double durationInMinutes)
		{
			AlarmManager alarmManager = context.GetSystemService(Context.AlarmService) as AlarmManager;
			// Minutes become wall-clock milliseconds, e.g. 1.5 minutes adds 90000 ms. RtcWakeup
			// wakes the device when that time is reached.
			long triggerAtTime = JavaSystem.CurrentTimeMillis() + (long)(durationInMinutes * 60.0 * 1000.0);
			alarmManager.Set(AlarmType.RtcWakeup, triggerAtTime, pendingIntent);
		}
	}
}
