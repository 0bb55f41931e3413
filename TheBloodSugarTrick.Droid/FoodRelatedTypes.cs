/*
 * Defines the food categories and their display and timing attributes; each FoodType's integer
 * value also serves as its alarm request code.
 */
namespace TheBloodSugarTrick.Droid
{
    public enum FoodType
    {
        Drinks,
        Sweets,
        Fruits,
        Carbs
    }

    public struct FoodAttributes
    {
        public int IconResourceId;
        public double TimeToEnterBloodInMinutes;
        public double TimeToEnterBloodDebugInSeconds;
        public int SpeedTextElementResourceId;
    }
}
