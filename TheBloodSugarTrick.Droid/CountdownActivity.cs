/*
 * Shows the countdown for the food type named in the launching intent. OnCreate restores the saved
 * countdowns, starts this food's countdown and alarm if it is not already running, and saves the
 * state. While the screen is resumed, a one-second repeating timer refreshes the HH:MM:SS text and
 * closes the screen once the countdown elapses. Each screen holds its own CountdownController, so
 * state reaches other screens only through CountdownPersistence.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace TheBloodSugarTrick.Droid
{
	[Activity (Label = "CountdownActivity", ScreenOrientation = ScreenOrientation.Portrait)]			
	public class CountdownActivity : BaseActivity
	{
		private FoodConfiguration foodConfiguration;
		private FoodType foodType;
		private FoodAttributes foodAttributes;

		private TimerController timerController;
		private TimerController TimerController {
			get {
				if (timerController == null) {
					timerController = new TimerController ();
				}
				return timerController;
			}
		}

		private CountdownController countdownController;
		private CountdownController CountdownController {
			get {
				if (countdownController == null) {
					countdownController = new CountdownController ();
				}
				return countdownController;
			}
		}
				
		public CountdownActivity ()
		{
			TrackingName = "CountdownScreen";
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// A non-null bundle means the system is recreating the activity; it is closed instead
			// of rebuilt, so a recreated instance never restarts a countdown.
			if (bundle != null) {
				Finish ();
				return;
			}

			SetContentView (Resource.Layout.Countdown);				
			GetFoodConfiguration ();
			// Restoring must come before SetupForFoodType and StartCountingIfNecessary: the
			// headline shows the running text only for a countdown restored as running, and
			// counting starts only if none is.
			RestoreCountdownState ();
			SetupCancelButton ();
			SetupForFoodType ();
			StartCountingIfNecessary ();
		}
				
		protected override void OnResume ()
		{
			base.OnResume ();
			UpdateForTimeRemaining ();
			// Finish may already have been called, by OnCreate for a recreated instance or by the
			// update above for an elapsed countdown, so no timer is started then.
			if (!IsFinishing) {
				StartCountdownCheckTimer ();
			}
		}

		private void StartCountdownCheckTimer ()
		{
			TimerController.SetRepeatingTimer (TimeSpan.FromSeconds (1), UpdateForTimeRemaining);
		}

		protected override void OnPause ()
		{
			StopCountdownCheckTimer ();
			base.OnPause ();
		}

		private void StopCountdownCheckTimer ()
		{
			TimerController.RemoveTimer ();
		}

		private void GetFoodConfiguration ()
		{
			foodConfiguration = new FoodConfiguration ();
			foodType = FoodTypeConverter.FoodTypeFromIntent (Intent);
			foodAttributes = foodConfiguration.AttributesForFood (foodType);
		}

		private void SetupCancelButton ()
		{
			var cancelButton = (Button)FindViewById (Resource.Id.cancelButton);
			// Stops the ticking before clearing the countdown, then StopCounting saves the cleared
			// state so the home screen sees it stopped.
			cancelButton.Click += (object sender, EventArgs e) => {
				TrackButtonPress ("Cancel button");
				StopCountdownCheckTimer ();
				StopCounting ();
				Finish ();
			};
		}

		private void SetupForFoodType ()
		{
			SetupHeadline ();
			SetupIconForFoodType (foodType);
			SetupSpeedDescriptionText (foodType);
		}

		private void RestoreCountdownState ()
		{
			CountdownPersistence.RestoreCountdownControllerState (this, CountdownController);
		}

		private void StartCountingIfNecessary ()
		{
			var isRunning = CountdownController.CountdownForFood (foodType).IsRunning ();
			if (!isRunning) {				
				// The alarm and the countdown use the same duration from the food attributes, for
				// example 45 minutes for Drinks. The new end time is then saved so that screens
				// restoring state see it running.
				AlarmScheduler.ScheduleAlarm (this, foodType, EffectiveTimeToEnterBloodInMinutes ());
				var countdown = CountdownController.CountdownForFood (foodType);
				countdown.StartFromNowWithDurationInMinutes (EffectiveTimeToEnterBloodInMinutes ());
				CountdownPersistence.StoreCountdownControllerState (this, CountdownController);
			}
		}

		private void StopCounting ()
		{
			AlarmScheduler.CancelAlarm (this, foodType);			
			var countdown = CountdownController.CountdownForFood (foodType);
			countdown.Cancel ();
			CountdownPersistence.StoreCountdownControllerState (this, CountdownController);
		}

		private void UpdateForTimeRemaining ()
		{
			if (CountdownHasElapsed ()) {
				Finish ();
				return;
			}
			UpdateViewForTimeRemaining ();
		}

		private void UpdateViewForTimeRemaining ()
		{
			TimeSpan timeRemaining = CountdownController.CountdownForFood (foodType).TimeRemaining ();
			var timeRemainingText = (TextView)FindViewById (Resource.Id.timeRemainingText);			
			// The resource string is used as a format whose argument is the HH:MM:SS text; for
			// example, 1 h 5 min 3 s becomes 01:05:03.
			timeRemainingText.Text = string.Format (Resources.GetString (Resource.String.exerciseCountdown), TimeSpanFormatter.FormatAsHoursMinutesSeconds (timeRemaining));
		}

		private void SetupHeadline ()
		{
			var headline = (TextView)FindViewById (Resource.Id.headline);
			if (CountdownController.CountdownForFood (foodType).IsRunning ()) {
				headline.Text = Resources.GetString (Resource.String.countdownRunningHeadline);
			} else {
				headline.Text = Resources.GetString (Resource.String.countdownStartedHeadline);
			}
		}

		private void SetupIconForFoodType (FoodType foodType)
		{
			var imageView = FindViewById<ImageView> (Resource.Id.icon);
			imageView.SetImageResource (foodAttributes.IconResourceId);
		}

		private void SetupSpeedDescriptionText (FoodType foodType)
		{
			var textView = (TextView)FindViewById (Resource.Id.speedDescriptionText);			
			textView.SetHtmlAsFormattedText (FormattedSpeedDescriptionHtmlBodyContent (foodType));
		}

		private double EffectiveTimeToEnterBloodInMinutes ()
		{
			return foodAttributes.TimeToEnterBloodInMinutes;
		}

		private bool CountdownHasElapsed ()
		{
			var countdown = CountdownController.CountdownForFood (foodType);
			return countdown.HasElapsed ();
		}

		private string FormattedSpeedDescriptionHtmlBodyContent (FoodType foodType)
		{
			string rawBody = Resources.GetString (Resource.String.speedDescriptionHtmlBodyContent);
			// The HTML template receives the speed text as {0} and the minutes as {1}, for example
			// 60 for Sweets.
			return string.Format (rawBody, Resources.GetString (foodAttributes.SpeedTextElementResourceId), foodAttributes.TimeToEnterBloodInMinutes);
		}
	}
}
