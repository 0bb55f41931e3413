using System;
using Android.App;
using Android.Content;

namespace TheBloodSugarTrick.Droid
{
	/// <summary>
	/// Provides functions to save the CountdownController's countdown states to the application's local storage, and then
	/// restore from the same key-value pairs later. The countdown states are stored as key-value pairs with the key being the 
	/// prefixed FoodType name, and the value being the UTC ticks of the DateTime when the countdown should end.
	/// </summary>
	public class CountdownPersistence
	{
		private const string preferencesName = "Countdowns";
		private const string keyPrefix = "countdownTicksUTCFor";
		private const long notNeededDefault = 0;

		private CountdownPersistence()
		{
		}

		public static void StoreCountdownControllerState(Context packageContext, CountdownController controller)
		{
			// Mode 0 is Android's private mode, so only this application reads these preferences.
			ISharedPreferences preferences = packageContext.GetSharedPreferences(preferencesName, 0);
			ISharedPreferencesEditor editor = preferences.Edit();
			editor.Clear(); // In case the controller does not have all countdowns.
			StoreCountdownStates(controller, editor);
			editor.Commit();
		}

		public static void RestoreCountdownControllerState(Context packageContext, CountdownController controller)
		{
			ISharedPreferences preferences = packageContext.GetSharedPreferences(preferencesName, 0);
			controller.CancelAllCountdowns(); // In case none of the preferences are set.
			RestoreCountdownStates(controller, preferences);
		}

		private static void StoreCountdownStates(CountdownController controller, ISharedPreferencesEditor preferences)
		{
			foreach (FoodType foodType in controller.AllCountdownKeys()) {
				Countdown countdown = controller.CountdownForFood(foodType);
				// Only running countdowns get a key. Stopped ones have none, and restore leaves
				// them cancelled.
				if (countdown.IsRunning()) {
					StoreCountdownState(foodType, countdown, preferences);
				}
			}
		}

		private static void RestoreCountdownStates(CountdownController controller, ISharedPreferences preferences)
		{
			foreach (FoodType foodType in controller.AllCountdownKeys()) {
				RestoreCountdownState(foodType, controller.CountdownForFood(foodType), preferences);
			}
		}

		private static void StoreCountdownState(FoodType foodType, Countdown countdown, ISharedPreferencesEditor preferences)
		{
			// A running countdown must have an EndTime, or Value throws. The key is the prefix
			// plus the enum member name, for example "countdownTicksUTCForSweets".
			preferences.PutLong(keyPrefix + foodType.ToString(), countdown.EndTime().Value.Ticks);
		}

		private static void RestoreCountdownState(FoodType foodType, Countdown countdown, ISharedPreferences preferences)
		{
			string key = keyPrefix + foodType.ToString();
			if (preferences.Contains(key)) {
				// The default is never returned, because GetLong is only reached after Contains
				// found the key.
				long ticks = preferences.GetLong(key, notNeededDefault);
				// The ticks are read back as UTC, so the stored end time is treated as a UTC
				// instant.
				DateTime endTime = new DateTime(ticks, DateTimeKind.Utc);
				countdown.StartWithEndTime(endTime);
			}
		}
	}
}
