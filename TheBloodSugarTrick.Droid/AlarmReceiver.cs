using Android.App;
using Android.Content;

namespace TheBloodSugarTrick.Droid
{
    /// <summary>
    /// Receives notifications from an AlarmScheduler's pending intent set to an alarm, and then displays a notification if the
    /// termination alarm has arrived.
    /// </summary>
    [BroadcastReceiver]
    public class AlarmReceiver : BroadcastReceiver
    {
        public const string SnoozeExtra = "Snooze";

        public AlarmReceiver() : base()
        {
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // Only the presence of SnoozeExtra matters and its value is never read. Any other
            // intent, with or without extras, shows the regular notification.
            if (intent.HasExtra(SnoozeExtra))
            {
                ExerciseNotificationHandler.DisplaySnoozeNotification(context);
            }
            else
            {
                ExerciseNotificationHandler.DisplayNotification(context);
            }
        }
    }
}
