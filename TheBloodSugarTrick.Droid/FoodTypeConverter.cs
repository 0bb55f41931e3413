/*
 * Converts FoodType to and from its enum name and carries it in an Intent string extra under one
 * fixed key; Enum.Parse throws for a missing or unknown name.
 */
using System;
using Android.Content;

namespace TheBloodSugarTrick.Droid
{
	public class FoodTypeConverter
	{
		private const string FoodTypeKey = "FoodType";

		private FoodTypeConverter ()
		{
		}

		public static FoodType StringToFoodType (string foodTypeString)
		{
			return (FoodType)Enum.Parse (typeof(FoodType), foodTypeString);
		}

		public static void AddFoodTypeToIntent (Intent intent, FoodType foodType)
		{
			intent.PutExtra (FoodTypeKey, foodType.ToString ());
		}

		public static FoodType FoodTypeFromIntent (Intent intent)
		{
			return FoodTypeConverter.StringToFoodType (intent.GetStringExtra (FoodTypeKey));
		}
	}
}
