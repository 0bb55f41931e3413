/*
 * Drives the app's screens on the simulated device. Each test taps views by name, presses Back or
 * advances the clock, and then reads views, stored countdowns, alarms and analytics hits. The
 * cases are the home labels and their refresh, starting, reopening and cancelling a countdown, and
 * the switch to the exercise screen when a countdown ends. Further cases check the formatting of
 * HTML text and the analytics opt-out.
 */
using System;
using System.Linq;
using Android.Stubs;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Com.Google.Analytics.Tracking.Android;
using TheBloodSugarTrick.Droid;
using Xunit;

namespace Tests
{
	public class ScreenTests : DeviceTest
	{
		[Fact]
		public void HomeShowsMinutesLeftRefreshedEverySecond()
		{
			StoreCountdown(FoodType.Fruits, TimeSpan.FromSeconds(60.6));
			Device.Launch();

			Assert.IsType<HomeActivity>(Device.Top);
			// 60.6 seconds left rounds up to 2 minutes, and foods without a countdown show an
			// empty label.
			Assert.Equal("2", View<TextView>(Resource.Id.countdownFruits).Text);
			Assert.Equal(string.Empty, View<TextView>(Resource.Id.countdownDrinks).Text);
			Assert.NotNull(View<TextView>(Resource.Id.countdownFruits).Animation);
			Assert.StartsWith("The Blood Sugar Trick\n\n", View<TextView>(Resource.Id.appDescriptionText).Text);
			// Each pair of buttons checked here must have the same number of line breaks.
			Assert.Equal(View<Button>(Resource.Id.drinksButton).Text.NumberOfNewlines(), View<Button>(Resource.Id.sweetsButton).Text.NumberOfNewlines());
			Assert.Equal(View<Button>(Resource.Id.fruitsButton).Text.NumberOfNewlines(), View<Button>(Resource.Id.carbsButton).Text.NumberOfNewlines());

			Device.Run(TimeSpan.FromSeconds(1.2));
			// After 1.2 s about 59.4 s remain, which rounds up to 1, so the label must have
			// refreshed in between.
			Assert.Equal("1", View<TextView>(Resource.Id.countdownFruits).Text);
		}

		[Fact]
		public void TappingAFoodIconStartsItsCountdownWithAnAlarm()
		{
			Device.Launch();
			Device.Tap("drinksImageButton");

			Assert.IsType<CountdownActivity>(Device.Top);
			Assert.Equal("Countdown started", View<TextView>(Resource.Id.headline).Text);
			Assert.Equal(Resource.Drawable.softdrink_icon, View<ImageView>(Resource.Id.icon).ImageResource);
			// 45 minutes less the second or two the test takes gives 00:44:58 or 00:44:59.
			Assert.Matches("^Move in 00:44:5[89]$", View<TextView>(Resource.Id.timeRemainingText).Text);
			Assert.StartsWith("The sugar of sweet drinks reaches your blood in about 45 minutes.", View<TextView>(Resource.Id.speedDescriptionText).Text);
			Assert.InRange(StoredCountdowns().CountdownForFood(FoodType.Drinks).TimeRemaining(), TimeSpan.FromMinutes(44.9), TimeSpan.FromMinutes(45));
			Assert.True(AlarmScheduler.HasAlarm(Context, FoodType.Drinks));
			// Alarm times are in Java epoch milliseconds, so 44.9 to 45 minutes means 2,694,000 to
			// 2,700,000 ms ahead.
			Assert.InRange(Device.Alarms.Values.Single() - Java.Lang.JavaSystem.CurrentTimeMillis(), 44.9 * 60000, 45 * 60000);
		}

		[Fact]
		public void ReopeningARunningCountdownKeepsItsEndTimeAndAlarm()
		{
			Device.Launch();
			Device.Tap("sweetsButton");
			// The end time and alarm time are captured here so the test can show that reopening
			// changes neither.
			var endTime = StoredCountdowns().CountdownForFood(FoodType.Sweets).EndTime();
			long alarmTime = Device.Alarms.Values.Single();
			Device.Back();
			// The sweets countdown runs for an hour, shown as 60 minutes.
			Assert.Equal("60", View<TextView>(Resource.Id.countdownSweets).Text);

			Device.Tap("sweetsButton");
			Assert.Equal("Countdown running", View<TextView>(Resource.Id.headline).Text);
			Assert.Equal(endTime, StoredCountdowns().CountdownForFood(FoodType.Sweets).EndTime());
			Assert.Equal(alarmTime, Device.Alarms.Values.Single());
		}

		[Fact]
		public void CancelClearsCountdownAndAlarm()
		{
			// The sweets countdown shows that cancel touches only drinks: its label and its alarm
			// stay.
			StoreCountdown(FoodType.Sweets, TimeSpan.FromMinutes(20));
			Device.Launch();
			Device.Tap("drinksButton");
			Device.Tap("cancelButton");

			Assert.IsType<HomeActivity>(Device.Top);
			Assert.Equal(string.Empty, View<TextView>(Resource.Id.countdownDrinks).Text);
			Assert.Equal("20", View<TextView>(Resource.Id.countdownSweets).Text);
			Assert.False(StoredCountdowns().CountdownForFood(FoodType.Drinks).IsRunning());
			Assert.Single(Device.Alarms);
			Assert.False(AlarmScheduler.HasAlarm(Context, FoodType.Drinks));
		}

		[Fact]
		public void AnEndingCountdownClosesItsScreenAndHomeOpensTheExerciseScreen()
		{
			// The countdown ends 1.5 s ahead, while its screen is open, and the 2.5 s run passes
			// that end.
			StoreCountdown(FoodType.Carbs, TimeSpan.FromSeconds(1.5));
			Device.Launch();
			Device.Tap("carbsButton");
			Assert.IsType<CountdownActivity>(Device.Top);

			Device.Run(TimeSpan.FromSeconds(2.5));
			Assert.IsType<ExerciseActivity>(Device.Top);
			// The countdown screen must be closed, not merely covered by the exercise screen.
			Assert.DoesNotContain(Device.Activities, activity => activity is CountdownActivity);
			Assert.Equal(Resource.Drawable.white_carbs_icon, View<ImageView>(Resource.Id.icon1).ImageResource);
		}

		[Fact]
		public void ExerciseScreenShowsAnOffsetIconForEachEndedFood()
		{
			// Drinks and fruits have ended while sweets still runs, so two icons show and the
			// third slot is hidden.
			StoreCountdown(FoodType.Drinks, TimeSpan.FromMinutes(-1));
			StoreCountdown(FoodType.Fruits, TimeSpan.FromMinutes(-2));
			StoreCountdown(FoodType.Sweets, TimeSpan.FromMinutes(10));
			Device.Launch();

			Assert.IsType<ExerciseActivity>(Device.Top);
			var icons = new[] { Resource.Id.icon1, Resource.Id.icon2, Resource.Id.icon3 }.Select(View<ImageView>).ToArray();
			Assert.Equal(new[] { Resource.Drawable.softdrink_icon, Resource.Drawable.fruits_icon }, icons.Take(2).Select(icon => icon.ImageResource));
			// The first icon has no right padding and the second has 24, which gives the offset.
			Assert.Equal(new[] { 0, 24 }, icons.Take(2).Select(icon => icon.PaddingRight));
			Assert.Equal(ViewStates.Invisible, icons[2].Visibility);
			Assert.StartsWith("Move now!\n\nThe sugar is reaching your blood.", View<TextView>(Resource.Id.exerciseDescriptionText).Text);
		}

		[Fact]
		public void BackOnTheExerciseScreenCancelsTheEndedCountdowns()
		{
			StoreCountdown(FoodType.Drinks, TimeSpan.FromMinutes(-1));
			StoreCountdown(FoodType.Sweets, TimeSpan.FromMinutes(10));
			Device.Launch();
			// Back cancels only the ended drinks countdown and its alarm, while sweets keeps its
			// own alarm.
			Device.Back();

			Assert.IsType<HomeActivity>(Device.Top);
			Assert.False(StoredCountdowns().CountdownForFood(FoodType.Drinks).IsRunning());
			Assert.True(StoredCountdowns().CountdownForFood(FoodType.Sweets).IsRunning());
			Assert.Single(Device.Alarms);
			// The trailing 0 is the event value that is formatted into the hit.
			Assert.Contains("event UI action/button pressed/Back button/0", Device.AnalyticsHits);
		}

		[Fact]
		public void HtmlTextIsGrayWithoutLinkUnderlinesAndTrailingSpace()
		{
			var textView = new TextView(Context);
			// The input has a heading, a div with id gray holding a link, and a trailing br that
			// must not survive.
			textView.SetHtmlAsFormattedText("<h1>Title</h1><div id=\"gray\"><p>Gray <a href=\"https://example.org\">link</a></p></div><p>End <br></p>");
			var text = (Android.Text.ISpannable)textView.TextFormatted;

			// Block elements become blank lines, and the trailing space and break are trimmed.
			Assert.Equal("Title\n\nGray link\n\nEnd", textView.Text);
			Assert.IsType<LinkMovementMethod>(textView.MovementMethod);
			var link = Assert.IsType<URLSpanNoUnderline>(Assert.Single(text.GetSpans(0, text.Length(), Java.Lang.Class.FromType(typeof(URLSpan)))));
			var paint = new Android.Text.TextPaint();
			link.UpdateDrawState(paint);
			Assert.False(paint.UnderlineText);
			// In "Title\n\nGray link", Title takes 0 to 5, the newlines 5 to 7 and "Gray " 7 to
			// 12, so the link spans 12 to 16.
			Assert.Equal(("https://example.org", 12, 16), (link.URL, text.GetSpanStart(link), text.GetSpanEnd(link)));
			// No RelativeSizeSpan may remain for the h1, and a single TextAppearanceSpan covers
			// "Title" from 0 to 5.
			Assert.Empty(text.GetSpans(0, text.Length(), Java.Lang.Class.FromType(typeof(RelativeSizeSpan))));
			var heading = Assert.Single(text.GetSpans(0, text.Length(), Java.Lang.Class.FromType(typeof(TextAppearanceSpan))));
			Assert.Equal((0, 5), (text.GetSpanStart(heading), text.GetSpanEnd(heading)));
			var gray = (ForegroundColorSpan)Assert.Single(text.GetSpans(0, text.Length(), Java.Lang.Class.FromType(typeof(ForegroundColorSpan))));
			// The gray span covers only the div's text, "Gray link" from 7 to 16; unchecked is
			// needed because 0xFF696969 exceeds int.MaxValue.
			Assert.Equal((unchecked((int)0xFF696969), 7, 16), (gray.ForegroundColor, text.GetSpanStart(gray), text.GetSpanEnd(gray)));
		}

		[Fact]
		public void AnalyticsGetsScreensAndButtonsUnlessOptedOut()
		{
			Device.Launch();
			Device.Tap("fruitsButton");
			// Hits arrive in order: the home view, the button event, then the countdown screen
			// view.
			Assert.Equal(new[] { "view HomeScreen", "event UI action/button pressed/Fruits button/0", "view CountdownScreen" }, Device.AnalyticsHits);

			// After the opt-out, the cancel and carbs taps add no hits, so the count stays at 3.
			GoogleAnalytics.GetInstance(Context).SetAppOptOut(true);
			Device.Tap("cancelButton");
			Device.Tap("carbsButton");
			Assert.Equal(3, Device.AnalyticsHits.Count);
		}
	}
}
