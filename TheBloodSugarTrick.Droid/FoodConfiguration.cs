/*
 * Builds a fixed lookup from Drinks, Sweets, Fruits and Carbs to each one's icon, its time to
 * reach the blood in minutes, a debug time in seconds and a speed text resource. The constructor
 * must create the dictionary before the Add methods fill it. AttributesForFood throws
 * KeyNotFoundException for any FoodType without an entry here.
 */
using System;
using System.Collections.Generic;
using Android.OS;

namespace TheBloodSugarTrick.Droid
{
	public class FoodConfiguration
	{
		private Dictionary<FoodType, FoodAttributes> attributesDictionary;

		public FoodConfiguration ()
		{
			CreateDictionary ();
			AddDrinks ();
			AddSweets ();
			AddFruits ();
			AddCarbs ();
		}

		public FoodAttributes AttributesForFood (FoodType foodType)
		{
			return attributesDictionary [foodType];
		}

		private void CreateDictionary ()
		{
			attributesDictionary = new Dictionary<FoodType, FoodAttributes>();
		}

		private void AddDrinks ()
		{
			// Times rise in 15-minute steps from Drinks (45) to Carbs (90). CountdownActivity uses
			// the minute value for both the alarm and the countdown.
			FoodAttributes foodAttributes = new FoodAttributes {
				IconResourceId = Resource.Drawable.softdrink_icon,
				TimeToEnterBloodInMinutes = 45,
				TimeToEnterBloodDebugInSeconds = 5,
				SpeedTextElementResourceId = Resource.String.speedTextElementDrinks
			};
			// Dictionary.Add throws on a duplicate key, so each food type can be registered only
			// once.
			attributesDictionary.Add (FoodType.Drinks, foodAttributes);
		}

		private void AddSweets ()
		{
			FoodAttributes foodAttributes = new FoodAttributes {
				IconResourceId = Resource.Drawable.sweets_icon,
				TimeToEnterBloodInMinutes = 60,
				TimeToEnterBloodDebugInSeconds = 10,
				SpeedTextElementResourceId = Resource.String.speedTextElementSweets
			};
			attributesDictionary.Add (FoodType.Sweets, foodAttributes);
		}

		private void AddFruits ()
		{	
			FoodAttributes foodAttributes = new FoodAttributes {
				IconResourceId = Resource.Drawable.fruits_icon,
				TimeToEnterBloodInMinutes = 75,
				TimeToEnterBloodDebugInSeconds = 15,
				SpeedTextElementResourceId = Resource.String.speedTextElementFruits
			};
			attributesDictionary.Add (FoodType.Fruits, foodAttributes);
		}

		private void AddCarbs ()
		{
			FoodAttributes foodAttributes = new FoodAttributes {
				IconResourceId = Resource.Drawable.white_carbs_icon,
				TimeToEnterBloodInMinutes = 90,
				TimeToEnterBloodDebugInSeconds = 20,
				SpeedTextElementResourceId = Resource.String.speedTextElementCarbs
			};
			attributesDictionary.Add (FoodType.Carbs, foodAttributes);
		}				
	}
}
