using System;
using Android.Content;
using Android.Stubs;
using TheBloodSugarTrick.Droid;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Each test starts from a new device with the app installed.</summary>
	public abstract class DeviceTest
	{
		/// <summary>
		/// Device is static and shared, so tests run one at a time (see the assembly attribute) and
		/// each one reinstalls the app on a new device.
		/// </summary>
		protected DeviceTest()
		{
			Device.Install(typeof(HomeActivity).Assembly);
		}

		protected static Context Context => Device.ApplicationContext;

		/// <summary>Stores a countdown for the food ending after the given time (or before, if negative), with its alarm.</summary>
		protected static void StoreCountdown(FoodType foodType, TimeSpan fromNow)
		{
			var controller = StoredCountdowns();
			controller.CountdownForFood(foodType).StartWithEndTime(DateTime.UtcNow + fromNow);
			CountdownPersistence.StoreCountdownControllerState(Context, controller);
			// A countdown that has already ended gets an alarm due at once rather than a negative
			// delay.
			AlarmScheduler.ScheduleAlarm(Context, foodType, Math.Max(fromNow.TotalMinutes, 0));
		}

		protected static CountdownController StoredCountdowns()
		{
			var controller = new CountdownController();
			CountdownPersistence.RestoreCountdownControllerState(Context, controller);
			return controller;
		}

		protected static T View<T>(int id) where T : Android.Views.View
		{
			return Device.Top.FindViewById<T>(id);
		}
	}
}
