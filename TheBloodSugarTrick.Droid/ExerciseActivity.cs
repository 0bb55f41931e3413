/*
 * Shows the exercise screen for foods whose countdowns have run out, and decides what happens to
 * their countdowns and alarms when the user leaves. Countdown state is restored from persistence
 * on create. While the screen is resumed, a one-second repeating timer polls the
 * CountdownController and adds newly due foods to the icon row. Snooze restarts each shown food's
 * countdown and snooze alarm for five minutes. Done and Back finish the screen, which cancels
 * elapsed countdowns and their alarms, persists the ones still running and clears all
 * notifications.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace TheBloodSugarTrick.Droid
{
	[Activity (Label = "ExerciseActivity", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTask)]
	public class ExerciseActivity : BaseActivity
	{
		private FoodConfiguration foodConfiguration;
		/// <summary>
		/// Foods currently shown, in display order; it only grows, through AddFoodTypes, and is the
		/// set that Finish and Snooze act on.
		/// </summary>
		private List<FoodType> foodTypes;
		private List<ImageView> foodIcons;

		private CountdownController countdownController;
		private TimerController timerController;

		/// <summary>
		/// Right-padding step per icon, a third of app_icon's width, so each later icon is shifted
		/// further left.
		/// </summary>
		private int iconViewBaseOffset;

		/// <summary>
		/// Set only by FinishFromHistory, so that Finish skips persisting state and clearing
		/// notifications.
		/// </summary>
		private bool finishingFromHistory;

		public ExerciseActivity()
		{
			TrackingName = "ExerciseScreen";
			countdownController = new CountdownController();
			timerController = new TimerController();
			foodTypes = new List<FoodType>();
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetupView();
			GetFoodConfiguration();
			RestoreCountdownState();
			GetIconViewBaseOffset();
		}

		protected override void OnResume()
		{
			base.OnResume();
			// A launch from the recent-tasks list finishes this screen without touching countdowns
			// and opens HomeActivity instead.
			if (LaunchingFromHistory()) {
				FinishFromHistory();
				StartActivity(typeof(HomeActivity));
			} else {
				// Checks once right away, then every second; OnPause removes the timer.
				HandleNeededExercises();
				StartCountdownCheckTimer();
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
			StopCountdownCheckTimer();
		}

		public override void OnBackPressed()
		{
			TrackButtonPress("Back button");
			base.OnBackPressed();
		}


		public override void Finish()
		{
			if (!finishingFromHistory) {
				// Alarms are tested with HasElapsed before CancelElapsedCountdowns cancels those
				// countdowns, and only foods in foodTypes are affected.
				CancelAlarmsForElapsedCountdowns();
				CancelElapsedCountdowns();
				CountdownPersistence.StoreCountdownControllerState(this, countdownController);
				ExerciseNotificationHandler.ClearNotification(this);
			}
			base.Finish();
		}

		private void SetupView()
		{
			SetContentView(Resource.Layout.Exercise);
			SetupIcons();
			SetupButtons();
			SetupDescription();
		}

		private void SetupIcons()
		{
			foodIcons = AllFoodIconsOrdered();
		}

		private void SetupButtons()
		{
			Button snoozeButton = FindViewById<Button>(Resource.Id.snoozeButton);
			snoozeButton.Click += (sender, e) => {
				TrackButtonPress("Snooze button");
                StartSnoozeCounting();
				Finish();
			};
			Button doneButton = FindViewById<Button>(Resource.Id.doneButton);
			doneButton.Click += (sender, e) => {
				TrackButtonPress("Done button");
                Finish();
			};
		}

		private void SetupDescription()
		{
			TextView description = FindViewById<TextView>(Resource.Id.exerciseDescriptionText);
			description.SetHtmlAsFormattedText(Resource.String.exerciseDescriptionHtmlBodyContent);
		}

		private void GetFoodConfiguration()
		{
			foodConfiguration = new FoodConfiguration();
		}

		private void RestoreCountdownState()
		{
			CountdownPersistence.RestoreCountdownControllerState(this, countdownController);
		}

		private void GetIconViewBaseOffset()
		{
			BitmapFactory.Options opt = new BitmapFactory.Options();
			// Decodes only the image bounds, so OutWidth is filled without allocating the bitmap.
			opt.InJustDecodeBounds = true;
			BitmapFactory.DecodeResource(Resources, Resource.Drawable.app_icon, opt);
			iconViewBaseOffset = opt.OutWidth / 3;
		}

		private void StartCountdownCheckTimer()
		{
			timerController.SetRepeatingTimer(TimeSpan.FromSeconds(1), HandleNeededExercises);
		}

		private void StopCountdownCheckTimer()
		{
			timerController.RemoveTimer();
		}

		private void CancelAlarmsForElapsedCountdowns()
		{
			foreach (FoodType foodType in foodTypes) {
				if (countdownController.CountdownForFood(foodType).HasElapsed()) {
					AlarmScheduler.CancelAlarm(this, foodType);
				}
			}
		}

		private void CancelElapsedCountdowns()
		{
			foreach (FoodType foodType in foodTypes) {
				Countdown countdown = countdownController.CountdownForFood(foodType);
				if (countdown.HasElapsed()) {
					countdown.Cancel();
				}
			}
		}

		private bool LaunchingFromHistory()
		{
			return Intent.Flags.HasFlag(ActivityFlags.LaunchedFromHistory);
		}

		private void FinishFromHistory()
		{
			finishingFromHistory = true;
			Finish();
		}

		private void HandleNeededExercises()
		{
			List<FoodType> newFoodTypes = countdownController.CollectFoodTypesNeedingExercise();
			// Only a longer list triggers an update, so the one-second poll does nothing while the
			// set of due foods is unchanged.
			if (newFoodTypes.Count > foodTypes.Count) {
				AddFoodTypes(newFoodTypes);
			}
		}

		/// <summary>
		/// Add new food types avoiding duplicates.
		/// </summary>
		/// <param name="newFoodTypes">New food types.</param>
		private void AddFoodTypes(List<FoodType> newFoodTypes)
		{
			foreach (FoodType foodType in newFoodTypes) {
				foodTypes.AddIfNotDuplicate(foodType);
			}
			// Runs after the additions, so more than four distinct foods throws
			// ApplicationException with foodTypes already grown.
			ValidateFoodTypeCount();
			UpdateIcons();
		}

		private void StartSnoozeCounting()
		{
			foreach (FoodType foodType in foodTypes) {
				AlarmScheduler.ScheduleSnoozeAlarm(this, foodType, EffectiveSnoozeTimeInMinutes());
				Countdown snoozeCountdown = countdownController.CountdownForFood(foodType);
				// Alarm and countdown get the same five-minute duration; the state is stored here
				// and again by the Finish that follows.
				snoozeCountdown.StartFromNowWithDurationInMinutes(EffectiveSnoozeTimeInMinutes());
			}
			CountdownPersistence.StoreCountdownControllerState(this, countdownController);
		}

		/// <summary>
		/// Updates the icon images based on the food types.
		/// </summary>
		private void UpdateIcons()
		{
			for (int i = 0; i < foodTypes.Count; i++) {
				FoodAttributes attributes = foodConfiguration.AttributesForFood(foodTypes[i]);
				foodIcons[i].Visibility = ViewStates.Visible;
				foodIcons[i].SetImageResource(attributes.IconResourceId);
				// Example: if app_icon is 96 px wide, the offset is 32, giving right padding of 0,
				// 32, 64 and 96 for indexes 0 to 3.
				foodIcons[i].SetPadding(0, 0, iconViewBaseOffset * i, 0);
			}
			// Hide any unused icons.
			for (int i = foodTypes.Count; i < foodIcons.Count; i++) {
				foodIcons[i].Visibility = ViewStates.Invisible;
				foodIcons[i].SetPadding(0, 0, 0, 0);
			}
		}

		private void ValidateFoodTypeCount()
		{
			if (foodTypes.Count > foodIcons.Count) {
				throw new ApplicationException(
					"Tried to configure ExerciseScreen with more than the supported number of food types.");
			}
		}

		/// <summary>
		/// Returns the list of food icons ordered as displayed from right to left.
		/// </summary>
		private List<ImageView> AllFoodIconsOrdered()
		{
			List<ImageView> list = new List<ImageView>();
			list.Add(FindViewById<ImageView>(Resource.Id.icon1));
			list.Add(FindViewById<ImageView>(Resource.Id.icon2));
			list.Add(FindViewById<ImageView>(Resource.Id.icon3));
			list.Add(FindViewById<ImageView>(Resource.Id.icon4));
			return list;
		}

		private double EffectiveSnoozeTimeInMinutes()
		{
			return 5;
		}
	}
}
