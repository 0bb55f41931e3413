// Stand-in for the Android support library v4 (Android.Support.V4.App.NotificationCompat): builds the
// stand-in's Notification from what the builder is given.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Android.Support.V4.App
{
	public static class NotificationCompat
	{
		public class Builder : Java.Lang.Object
		{
			private readonly Notification notification = new Notification();

			public Builder(Context context)
			{
			}

			public Builder SetContentTitle(string title)
			{
				notification.ContentTitle = title;
				return this;
			}

			public Builder SetContentText(string text)
			{
				notification.ContentText = text;
				return this;
			}

			public Builder SetSmallIcon(int icon)
			{
				notification.SmallIcon = icon;
				return this;
			}

			public Builder SetSound(Android.Net.Uri sound)
			{
				notification.Sound = sound;
				return this;
			}

			public Builder SetContentIntent(PendingIntent intent)
			{
				notification.ContentIntent = intent;
				return this;
			}

			public Builder SetOnlyAlertOnce(bool onlyAlertOnce)
			{
				notification.OnlyAlertOnce = onlyAlertOnce;
				return this;
			}

			public Builder SetLargeIcon(Bitmap icon)
			{
				notification.LargeIcon = icon;
				return this;
			}

			/// <summary>
			/// Build returns the one Notification the builder fills, so a later setter also changes
			/// it, while Android makes a new Notification on each call.
			/// </summary>
			public Notification Build()
			{
				return notification;
			}
		}

		public class BigTextStyle : Java.Lang.Object
		{
			private readonly Builder builder;
			private string bigText;

			public BigTextStyle(Builder builder)
			{
				this.builder = builder;
			}

			public BigTextStyle BigText(string text)
			{
				bigText = text;
				return this;
			}

			public Notification Build()
			{
				var notification = builder.Build();
				notification.BigText = bigText;
				return notification;
			}
		}
	}
}
