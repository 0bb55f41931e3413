/*
 * Shows the launcher screen with one button for each food type and a minutes-left label for each.
 * On resume it reloads the saved countdowns and cancels any running one whose alarm no longer
 * exists. After that, once a second, it opens the exercise screen for an elapsed countdown and
 * refreshes the labels; the timer and the label animations stop on pause. Tapping a food button
 * opens CountdownActivity with that food type in the intent. Lookups rely on resource names: ids
 * containing "Button" become food buttons, and each label is found by "countdown" plus the enum
 * name.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using Com.Google.Analytics.Tracking.Android;

namespace TheBloodSugarTrick.Droid
{
	[Activity (Label = "@string/applicationShortTitle", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait)]
	public class HomeActivity : BaseActivity 
	{				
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
				
		public HomeActivity ()
		{
			TrackingName = "HomeScreen";
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			// SetAppOptOut(false) leaves analytics enabled for this app.
			SetupGoogleAnalyticsOptOut ();
			SetContentView (Resource.Layout.Home);
			SetupAppDescriptionText ();
			SetupFoodButtonListeners ();
			// Must run after SetContentView, because it reads and changes the texts of the buttons
			// in the inflated layout.
			SynchronizeLinebreaksOfCorrespondingTextButtons ();
		}

		private void SetupGoogleAnalyticsOptOut ()
		{
			var googleAnalytics = GoogleAnalytics.GetInstance (this);
			googleAnalytics.SetAppOptOut (false);
		}

		private void SetupAppDescriptionText ()
		{
			var textView = (TextView)FindViewById (Resource.Id.appDescriptionText);
			textView.SetHtmlAsFormattedText (Resource.String.appDescriptionHtmlBodyContent);
		}

		private void SetupFoodButtonListeners ()
		{
			var leafViews = RootView ().GetLeafViews ();
			foreach (var view in leafViews) {
				// Any leaf whose id name contains "Button", such as drinksButton and
				// drinksImageButton, gets the click handler. Every leaf under the root therefore
				// needs an id, because GetResourceName throws for a view without one.
				if (IsFoodButton (view)) {
					SetupAsFoodButton (view);
				}
			}
		}

		private bool IsFoodButton (View view)
		{
			return Resources.GetResourceName (view.Id).Contains ("Button");
		}

		private ScrollView RootView ()
		{
			return (ScrollView)FindViewById (Resource.Id.rootViewGroup);
		}

		private void SetupAsFoodButton (View view)
		{
			view.Click += FoodButtonTouched;
		}

		private void SynchronizeLinebreaksOfCorrespondingTextButtons ()
		{
			SynchronizeLinebreaksOfButtons ((Button)FindViewById (Resource.Id.drinksButton), (Button)FindViewById (Resource.Id.sweetsButton));
			SynchronizeLinebreaksOfButtons ((Button)FindViewById (Resource.Id.fruitsButton), (Button)FindViewById (Resource.Id.carbsButton));
		}

		private void SynchronizeLinebreaksOfButtons (Button button, Button button2)
		{
			// Example: texts with 2 and 0 newlines give a difference of 2, so two newlines are
			// appended to button2 and both buttons end with the same line count.
			var linebreakDifference = button.Text.NumberOfNewlines () - button2.Text.NumberOfNewlines ();
			if (linebreakDifference < 0) {
				button.Text = button.Text.WithAddedNewlines (-linebreakDifference);
			} else if (linebreakDifference > 0) {
				button2.Text = button2.Text.WithAddedNewlines (linebreakDifference);
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			// Validation runs before CheckCountdowns, so a countdown with no alarm is cancelled
			// instead of sending the user to the exercise screen.
			RestoreCountdownStateValidated ();
			CheckCountdowns ();
			StartCountdownCheckTimer ();
			StartAnimation ();
		}

		private void RestoreCountdownStateValidated ()
		{
			RestoreCountdownState ();
			ValidateCountdowns ();
		}			

		private void RestoreCountdownState ()
		{
			CountdownPersistence.RestoreCountdownControllerState (this, CountdownController);
		}

		private void ValidateCountdowns ()
		{
			var shouldStore = false;
			foreach (var foodType in CountdownController.AllCountdownKeys()) {
				Countdown countdown = CountdownController.CountdownForFood (foodType);
				var isValidCountdown = IsValidCountdown (foodType, countdown);
				if (!isValidCountdown) {
					shouldStore = true;
					countdown.Cancel ();
				}
			}

			// Saves only when something was cancelled, so there is no write on every resume.
			if (shouldStore) {
				CountdownPersistence.StoreCountdownControllerState (this, CountdownController);
			}
		}

		private void CheckCountdowns ()
		{
			HandleElapsedCountdowns ();
			UpdateCountdownTexts ();
		}

		private void HandleElapsedCountdowns ()
		{
			foreach (var foodType in CountdownController.AllCountdownKeys()) {
				if (CountdownController.CountdownForFood (foodType).HasElapsed ()) {
					StartExerciseScreen (foodType);
					// Each check starts the exercise screen for the first elapsed countdown only,
					// and the intent carries no food type.
					break;
				}
			}
		}

		private void UpdateCountdownTexts ()
		{
			foreach (FoodType foodType in Enum.GetValues (typeof(FoodType))) {
				UpdateCountdownText (foodType);
			}
		}

		private void StartExerciseScreen (FoodType foodType)
		{
			Intent exerciseIntent = new Intent (this, typeof(ExerciseActivity));
			// SingleTop reuses an ExerciseActivity already at the top of the stack instead of
			// creating another one.
			exerciseIntent.AddFlags (ActivityFlags.SingleTop | ActivityFlags.NewTask);
			StartActivity (exerciseIntent);
		}

		private void StartCountdownCheckTimer ()
		{
			TimerController.SetRepeatingTimer (TimeSpan.FromSeconds (1), CheckCountdowns);
		}

		private void StopCountdownCheckTimer ()
		{
			TimerController.RemoveTimer ();
		}

		private void StartAnimation ()
		{
			foreach (var foodType in CountdownController.AllCountdownKeys()) {
				var scaleAnimation = AnimationUtils.LoadAnimation (this, Resource.Animation.countdown_scale);
				GetCountdownText (foodType).StartAnimation (scaleAnimation);
			}
		}

		protected override void OnPause ()
		{
			StopAnimation ();
			StopCountdownCheckTimer ();
			base.OnPause ();
		}

		private void StopAnimation ()
		{
			foreach (var foodType in CountdownController.AllCountdownKeys()) {
				GetCountdownText (foodType).ClearAnimation ();
			}
		}

		private bool IsValidCountdown (FoodType foodType, Countdown countdown)
		{
			if (countdown.IsRunning () && !AlarmScheduler.HasAlarm (this, foodType)) {
				return false;
			}
			return true;
		}

		private void UpdateCountdownText (FoodType foodType)
		{
			var countdown = CountdownController.CountdownForFood (foodType);
			var countdownTextView = GetCountdownText (foodType);
			if (countdown.IsRunning ()) {
				// A running countdown with 0 s left still shows 1, because of the plus one.
				countdownTextView.Text = TimeSpanFormatter.FormatAsTotalMinutesRoundedUp (countdown.TimeRemaining ());
			} else {
				countdownTextView.Text = string.Empty;
			}
		}

		private TextView GetCountdownText (FoodType foodType)
		{
			// Builds the label id from the enum name; for example, Drinks looks up
			// countdownDrinks. A view that is not a TextView gives null from the as-cast.
			return this.FindViewWithResourceName ("countdown" + foodType.ToString ()) as TextView;
		}

		private void FoodButtonTouched (object sender, EventArgs e)
		{
			Intent countdownIntent = new Intent (this, typeof(CountdownActivity));
			var foodType = FoodTypeForButton (sender);
			TrackButtonPress (foodType.ToString () + " button");
			FoodTypeConverter.AddFoodTypeToIntent (countdownIntent, foodType);
			// ClearWhenTaskReset lets the countdown screen be cleared when the task is reset from
			// the launcher.
			countdownIntent.AddFlags (ActivityFlags.ClearWhenTaskReset);
			StartActivity (countdownIntent);
		}

		private FoodType FoodTypeForButton (object button)
		{
			View view = button as View;
			return FoodTypeFromResourceName (Resources.GetResourceName (view.Id));
		}

		private FoodType FoodTypeFromResourceName (string resourceName)
		{
			foreach (FoodType foodType in Enum.GetValues(typeof(FoodType))) {
				// Looks for the lowercased enum name inside the id name; for example,
				// fruitsImageButton contains "fruits". The first enum value that matches wins, and
				// no match throws.
				if (resourceName.Contains (foodType.ToString ().ToLower ())) {
					return foodType;
				}
			}
			throw new ApplicationException ("Unkown resource name in FoodTypeFromResourceName");
		}
	}
}
