/*
 * Exercises the alarm path end to end on the simulated device. Each test stores a countdown with
 * its alarm, advances the clock with Device.Run, and then checks the notification and the screens
 * it leads to. The cases are the exercise notification, snooze, the Done button, reopening from
 * recents, and a reboot that drops countdowns left without an alarm. Each test inherits a fresh
 * device from DeviceTest.
 */
using System;
using System.Linq;
using Android.Stubs;
using Android.Widget;
using TheBloodSugarTrick.Droid;
using Xunit;

namespace Tests
{
	public class AlarmTests : DeviceTest
	{
		/// <summary>A drinks countdown whose alarm goes off while the app is closed.</summary>
		private static void EndCountdownWhileClosed()
		{
			// The alarm is 50 ms ahead, so the 200 ms run passes it with margin while no activity
			// has been launched.
			StoreCountdown(FoodType.Drinks, TimeSpan.FromMilliseconds(50));
			Device.Run(TimeSpan.FromMilliseconds(200));
		}

		[Fact]
		public void AlarmShowsTheExerciseNotificationThatOpensTheExerciseScreen()
		{
			EndCountdownWhileClosed();

			var notification = Assert.Single(Device.ShownNotifications);
			Assert.Equal("Time to move", notification.ContentTitle);
			Assert.Equal("The sugar is reaching your blood: exercise now to keep the spike low.", notification.ContentText);
			Assert.Equal(notification.ContentText, notification.BigText);
			Assert.Equal(Resource.Drawable.notification_icon, notification.SmallIcon);
			Assert.Equal((64, 64), (notification.LargeIcon.Width, notification.LargeIcon.Height));
			// The fired alarm is no longer listed, and no screen opens until the notification is
			// tapped.
			Assert.Empty(Device.Alarms);
			Assert.Null(Device.Top);

			Device.OpenNotification();
			Assert.IsType<ExerciseActivity>(Device.Top);
			Assert.Equal(Resource.Drawable.softdrink_icon, View<ImageView>(Resource.Id.icon1).ImageResource);
		}

		[Fact]
		public void SnoozeRestartsEachShownFoodForFiveMinutesThenShowsTheSnoozeNotification()
		{
			// Both foods ended a minute ago, so Launch opens the exercise screen, which holds the
			// snooze button.
			StoreCountdown(FoodType.Drinks, TimeSpan.FromMinutes(-1));
			StoreCountdown(FoodType.Carbs, TimeSpan.FromMinutes(-1));
			Device.Launch();
			Device.Tap("snoozeButton");

			Assert.IsType<HomeActivity>(Device.Top);
			Assert.Empty(Device.ShownNotifications);
			Assert.Equal("5", View<TextView>(Resource.Id.countdownDrinks).Text);
			Assert.Equal("5", View<TextView>(Resource.Id.countdownCarbs).Text);
			Assert.Equal(2, Device.Alarms.Count);
			// Each alarm must lie 4.9 to 5 minutes ahead (294,000 to 300,000 ms), which allows for
			// time passing during the test.
			Assert.All(Device.Alarms.Values, time => Assert.InRange(time - Java.Lang.JavaSystem.CurrentTimeMillis(), 4.9 * 60000, 5 * 60000));

			// Setting every alarm time to 0 makes the alarms due at once; ToList copies the keys
			// because the dictionary is written inside the loop.
			foreach (var alarm in Device.Alarms.Keys.ToList()) {
				Device.Alarms[alarm] = 0;
			}
			Device.Run(TimeSpan.FromMilliseconds(50));
			Assert.Equal("Snooze is over", Assert.Single(Device.ShownNotifications).ContentTitle);
		}

		[Fact]
		public void DoneClearsTheEndedCountdownAndTheNotification()
		{
			EndCountdownWhileClosed();
			Device.OpenNotification();
			Device.Tap("doneButton");

			Assert.Null(Device.Top);
			Assert.Empty(Device.ShownNotifications);
			Assert.False(StoredCountdowns().CountdownForFood(FoodType.Drinks).IsRunning());
		}

		[Fact]
		public void ExerciseScreenReopenedFromRecentsClosesAndOpensHome()
		{
			EndCountdownWhileClosed();
			Device.OpenNotification();
			Device.Tap("doneButton");
			Device.Recents();

			Assert.IsType<HomeActivity>(Assert.Single(Device.Activities));
			// The drinks label is empty because Done cancelled that countdown.
			Assert.Equal(string.Empty, View<TextView>(Resource.Id.countdownDrinks).Text);
		}

		[Fact]
		public void AfterARebootHomeDropsCountdownsLeftWithoutAnAlarm()
		{
			Device.Launch();
			Device.Tap("drinksButton");
			// The countdown stays stored across the reboot but its alarm does not, so the next
			// launch finds a countdown left without an alarm.
			Device.Reboot();
			Device.Launch();

			Assert.Equal(string.Empty, View<TextView>(Resource.Id.countdownDrinks).Text);
			Assert.False(StoredCountdowns().CountdownForFood(FoodType.Drinks).IsRunning());
		}
	}
}
