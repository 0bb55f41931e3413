using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Support.V4.App;

namespace TheBloodSugarTrick.Droid
{
	/// <summary>
	/// Provides functions to display the exercise notification (which occurs when all countdowns have expired).
	/// </summary>
	public class ExerciseNotificationHandler
	{
		/// <summary>
		/// One fixed id, so the exercise and snooze notifications replace each other rather than
		/// stacking.
		/// </summary>
		private const int ExerciseNotificationId = 1;

		/// <summary>
		/// This field is static, so the five-second window is tracked per process and starts empty
		/// after a restart.
		/// </summary>
		private static DateTime? lastDisplayTime;

		public ExerciseNotificationHandler()
		{
		}

		/// <summary>
		/// Displays the exercise notification that lets the user know the blood sugar spiking period has ended.
		/// </summary>
		/// <param name="context">The context that can be used to get system objects and resources.</param>
		public static void DisplayNotification(Context context)
		{
			Notification notification = 
				CreateNotification(context, context.Resources.GetString(Resource.String.notificationTitle),
				                   context.Resources.GetString(Resource.String.notificationText));
			DisplayNotification(context, notification);
		}

        /// <summary>
		/// Displays the snooze notification that lets the user know the blood sugar spiking period has resumed due to a Snooze button press.
		/// </summary>
		/// <param name="context">The context that can be used to get system objects and resources.</param>
		public static void DisplaySnoozeNotification(Context context)
		{
            Notification notification =
                CreateNotification(context, context.Resources.GetString(Resource.String.snoozeNotificationTitle),
                                   context.Resources.GetString(Resource.String.snoozeNotificationText));
			DisplayNotification(context, notification);
		}

		/// <summary>
		/// Clears the exercise notification window from the notification area.
		/// </summary>
		/// <param name="context">The context that can be used to get system objects and resources.</param>
		public static void ClearNotification(Context context)
		{
			NotificationManager notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
			// CancelAll removes every notification this app posted, not only
			// ExerciseNotificationId.
			notificationManager.CancelAll();
		}

		private static Notification CreateNotification(Context context, string title, string text)
		{
			NotificationCompat.Builder builder = new NotificationCompat.Builder(context)
				.SetContentTitle(title)
				.SetContentText(text)
				.SetSmallIcon(Resource.Drawable.notification_icon)
				.SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
				.SetContentIntent(CreatePendingIntent(context))
				.SetOnlyAlertOnce(ShouldOnlyAlertOnce());
			// The large icon is set only on API 11 and later.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Honeycomb) {
				builder.SetLargeIcon(CreateLargeIconV11(context));
			}
			// BigTextStyle repeats the text so the expanded notification shows all of it.
			return new NotificationCompat.BigTextStyle(builder).BigText(text).Build();
		}

		private static void DisplayNotification(Context context, Notification notification)
		{
			NotificationManager notificationManager = context.GetSystemService(Context.NotificationService) as NotificationManager;
			notificationManager.Notify(ExerciseNotificationId, notification);
			lastDisplayTime = DateTime.UtcNow;
		}

		private static PendingIntent CreatePendingIntent(Context packageContext)
		{
			// Flags 0 with request code 0 reuses an existing matching PendingIntent unchanged.
			return CreatePendingIntent(packageContext, (PendingIntentFlags)0);
		}

		private static PendingIntent CreatePendingIntent(Context packageContext, PendingIntentFlags flags)
		{
			Intent intent = new Intent(packageContext, typeof(ExerciseActivity));
			intent.AddFlags(
				ActivityFlags.NewTask |
				ActivityFlags.SingleTop);
			return PendingIntent.GetActivity(packageContext, 0, intent, flags);
		}

		private static bool ShouldOnlyAlertOnce()
		{
			return lastDisplayTime != null &&
				DateTime.UtcNow.Subtract(lastDisplayTime.Value) < AlertOnlyOnceTimeSpan();
		}

		private static TimeSpan AlertOnlyOnceTimeSpan()
		{
			return TimeSpan.FromSeconds(5);
		}

		private static Bitmap CreateLargeIconV11(Context context)
		{
			BitmapDrawable bitmapDrawable = context.Resources.GetDrawable(Resource.Drawable.notification_icon_large) as BitmapDrawable;
			Bitmap inputBitmap = bitmapDrawable.Bitmap;

			int notificationIconHeight = (int)context.Resources.GetDimension(Android.Resource.Dimension.NotificationLargeIconHeight);
			int notificationIconWidth = (int)context.Resources.GetDimension(Android.Resource.Dimension.NotificationLargeIconWidth);
			// The icon is scaled to a square of the larger large-icon dimension. For example,
			// 64x48 gives 64x64, so a non-square source is stretched.
			int iconDimen = notificationIconWidth >= notificationIconHeight ? notificationIconWidth : notificationIconHeight;

			return Bitmap.CreateScaledBitmap(inputBitmap, iconDimen, iconDimen, false);
		}
	}
}
