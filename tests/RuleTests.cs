/*
 * Checks the app's plain rules without driving any screen. The cases are Countdown state and
 * remaining time, CountdownController's choice of ended foods, the round trip through
 * CountdownPersistence, time formatting, and carrying a FoodType in an Intent. The persistence and
 * intent tests use the application context of the device that DeviceTest installs.
 */
using System;
using Android.Content;
using TheBloodSugarTrick.Droid;
using Xunit;

namespace Tests
{
	public class RuleTests : DeviceTest
	{
		[Fact]
		public void CountdownRunsElapsesAndCancels()
		{
			var countdown = new Countdown();
			Assert.False(countdown.IsRunning());
			Assert.False(countdown.HasElapsed());
			// A countdown that was never started reports zero time, not a negative value.
			Assert.Equal(TimeSpan.Zero, countdown.TimeRemaining());

			countdown.StartFromNowWithDurationInMinutes(45);
			Assert.True(countdown.IsRunning());
			Assert.False(countdown.HasElapsed());
			// The 0.1 minute window allows for the time between starting and reading.
			Assert.InRange(countdown.TimeRemaining(), TimeSpan.FromMinutes(44.9), TimeSpan.FromMinutes(45));

			// An end time in the past counts as both running and elapsed, and remaining time stays
			// at zero rather than going negative.
			countdown.StartWithEndTime(DateTime.UtcNow.AddSeconds(-1));
			Assert.True(countdown.IsRunning());
			Assert.True(countdown.HasElapsed());
			Assert.Equal(TimeSpan.Zero, countdown.TimeRemaining());

			countdown.Cancel();
			Assert.False(countdown.IsRunning());
			Assert.False(countdown.HasElapsed());
		}

		[Fact]
		public void ControllerCollectsOnlyElapsedFoodsAndCancelsAll()
		{
			var controller = new CountdownController();
			controller.CountdownForFood(FoodType.Drinks).StartWithEndTime(DateTime.UtcNow.AddSeconds(-1));
			controller.CountdownForFood(FoodType.Sweets).StartFromNowWithDurationInMinutes(60);
			controller.CountdownForFood(FoodType.Carbs).StartWithEndTime(DateTime.UtcNow.AddMinutes(-3));

			// Sweets is still an hour away, so only the two ended foods come back, in this order.
			Assert.Equal(new[] { FoodType.Drinks, FoodType.Carbs }, controller.CollectFoodTypesNeedingExercise());

			controller.CancelAllCountdowns();
			Assert.Empty(controller.CollectFoodTypesNeedingExercise());
			Assert.False(controller.CountdownForFood(FoodType.Sweets).IsRunning());
		}

		[Fact]
		public void PersistenceRestoresRunningCountdownsOnly()
		{
			var endTime = DateTime.UtcNow.AddMinutes(30);
			var stored = new CountdownController();
			stored.CountdownForFood(FoodType.Fruits).StartWithEndTime(endTime);
			stored.CountdownForFood(FoodType.Sweets).StartFromNowWithDurationInMinutes(60);
			stored.CountdownForFood(FoodType.Sweets).Cancel();
			CountdownPersistence.StoreCountdownControllerState(Context, stored);

			var restored = new CountdownController();
			// Drinks runs only in the target controller, and restoring must clear it because the
			// stored state has no running drinks countdown.
			restored.CountdownForFood(FoodType.Drinks).StartFromNowWithDurationInMinutes(45);
			CountdownPersistence.RestoreCountdownControllerState(Context, restored);

			// The end time must survive the round trip exactly, not merely to the minute.
			Assert.Equal(endTime, restored.CountdownForFood(FoodType.Fruits).EndTime());
			Assert.False(restored.CountdownForFood(FoodType.Sweets).IsRunning());
			Assert.False(restored.CountdownForFood(FoodType.Drinks).IsRunning());
		}

		[Fact]
		public void FormatterShowsClockAndMinutesRoundedUp()
		{
			Assert.Equal("01:02:03", TimeSpanFormatter.FormatAsHoursMinutesSeconds(new TimeSpan(1, 2, 3)));
			// 44:59 gives 45 and 20 seconds gives 1, so any leftover fraction counts as a whole
			// minute.
			Assert.Equal("45", TimeSpanFormatter.FormatAsTotalMinutesRoundedUp(new TimeSpan(0, 44, 59)));
			Assert.Equal("1", TimeSpanFormatter.FormatAsTotalMinutesRoundedUp(TimeSpan.FromSeconds(20)));
		}

		[Fact]
		public void FoodTypeTravelsInAnIntent()
		{
			var intent = new Intent(Context, typeof(CountdownActivity));
			FoodTypeConverter.AddFoodTypeToIntent(intent, FoodType.Carbs);

			Assert.Equal(FoodType.Carbs, FoodTypeConverter.FoodTypeFromIntent(intent));
			// An unknown name throws rather than mapping to some default food.
			Assert.Throws<ArgumentException>(() => FoodTypeConverter.StringToFoodType("Pizza"));
		}
	}
}
