/*
 * Holds one Countdown for each FoodType value, all created stopped in the constructor, so a lookup
 * by any enum value succeeds. Callers get the shared Countdown objects, so changing them changes
 * this controller's state.
 */
using System;
using System.Collections.Generic;

namespace TheBloodSugarTrick.Droid
{
	public class CountdownController
	{
		private Dictionary<FoodType, Countdown > countdowns;

		public CountdownController ()
		{
			countdowns = new Dictionary<FoodType, Countdown>();
			foreach (FoodType foodType in Enum.GetValues(typeof(FoodType))) {
				countdowns.Add (foodType, new Countdown ());
			}
		}

		public Countdown CountdownForFood (FoodType foodType)
		{
			return countdowns [foodType];
		}

		public List<FoodType> AllCountdownKeys ()
		{
			return new List<FoodType> (countdowns.Keys);
		}

		/// <summary>
		/// Collects only running countdowns whose end has passed; stopped ones never count as
		/// elapsed.
		/// </summary>
		public List<FoodType> CollectFoodTypesNeedingExercise ()
		{
			var foodTypesNeedingExercise = new List<FoodType> ();
			foreach (KeyValuePair<FoodType, Countdown> item in countdowns) {
				if (item.Value.HasElapsed()) {
					foodTypesNeedingExercise.Add (item.Key);
				}
			}
			return foodTypesNeedingExercise;
		}

		public void CancelAllCountdowns ()
		{
			foreach (KeyValuePair<FoodType, Countdown> item in countdowns) {
				item.Value.Cancel ();
			}
		}
	}
}
