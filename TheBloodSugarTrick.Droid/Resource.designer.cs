#pragma warning disable 1591

namespace TheBloodSugarTrick.Droid {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues() {
		}
		public class Animation {
			// aapt resource value: 0x7f040000
			public const int countdown_scale = 2130968576;

			static Animation() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Animation() {
			}
		}

		public class Attribute {

			static Attribute() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Attribute() {
			}
		}

		public class Drawable {

			// aapt resource value: 0x7f020000
			public const int app_icon = 2130837504;

			// aapt resource value: 0x7f020001
			public const int fruits_icon = 2130837505;

			// aapt resource value: 0x7f020002
			public const int fruits_icon_active = 2130837506;

			// aapt resource value: 0x7f020003
			public const int fruits_icon_selector = 2130837507;

			// aapt resource value: 0x7f020004
			public const int notification_icon = 2130837508;

			// aapt resource value: 0x7f020005
			public const int notification_icon_large = 2130837509;

			// aapt resource value: 0x7f020006
			public const int softdrink_icon = 2130837510;

			// aapt resource value: 0x7f020007
			public const int softdrink_icon_active = 2130837511;

			// aapt resource value: 0x7f020008
			public const int softdrink_icon_selector = 2130837512;

			// aapt resource value: 0x7f020009
			public const int sweets_icon = 2130837513;

			// aapt resource value: 0x7f02000a
			public const int sweets_icon_active = 2130837514;

			// aapt resource value: 0x7f02000b
			public const int sweets_icon_selector = 2130837515;

			// aapt resource value: 0x7f02000c
			public const int white_carbs_icon = 2130837516;

			// aapt resource value: 0x7f02000d
			public const int white_carbs_icon_active = 2130837517;

			// aapt resource value: 0x7f02000e
			public const int white_carbs_icon_selector = 2130837518;

			static Drawable() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Drawable() {
			}
		}

		public class Id {

			// aapt resource value: 0x7f070027
			public const int appDescriptionText = 2131165223;

			// aapt resource value: 0x7f070007
			public const int cancelButton = 2131165191;

			// aapt resource value: 0x7f070026
			public const int carbsButton = 2131165222;

			// aapt resource value: 0x7f070024
			public const int carbsImageButton = 2131165220;

			// aapt resource value: 0x7f070025
			public const int countdownCarbs = 2131165221;

			// aapt resource value: 0x7f070017
			public const int countdownDrinks = 2131165207;

			// aapt resource value: 0x7f07001b
			public const int countdownFruits = 2131165211;

			// aapt resource value: 0x7f070021
			public const int countdownSweets = 2131165217;

			// aapt resource value: 0x7f070010
			public const int doneButton = 2131165200;

			// aapt resource value: 0x7f070018
			public const int drinksButton = 2131165208;

			// aapt resource value: 0x7f070016
			public const int drinksImageButton = 2131165206;

			// aapt resource value: 0x7f07000e
			public const int exerciseDescriptionText = 2131165198;

			// aapt resource value: 0x7f070009
			public const int frameLayout1 = 2131165193;

			// aapt resource value: 0x7f07001c
			public const int fruitsButton = 2131165212;

			// aapt resource value: 0x7f07001a
			public const int fruitsImageButton = 2131165210;

			// aapt resource value: 0x7f070002
			public const int headline = 2131165186;

			// aapt resource value: 0x7f070004
			public const int icon = 2131165188;

			// aapt resource value: 0x7f07000d
			public const int icon1 = 2131165197;

			// aapt resource value: 0x7f07000c
			public const int icon2 = 2131165196;

			// aapt resource value: 0x7f07000b
			public const int icon3 = 2131165195;

			// aapt resource value: 0x7f07000a
			public const int icon4 = 2131165194;

			// aapt resource value: 0x7f070001
			public const int linearLayout1 = 2131165185;

			// aapt resource value: 0x7f070003
			public const int linearLayout2 = 2131165187;

			// aapt resource value: 0x7f070014
			public const int linearLayout3 = 2131165204;

			// aapt resource value: 0x7f07001e
			public const int linearLayout4 = 2131165214;

			// aapt resource value: 0x7f070013
			public const int relativeLayout1 = 2131165203;

			// aapt resource value: 0x7f07001d
			public const int relativeLayout2 = 2131165213;

			// aapt resource value: 0x7f070015
			public const int relativeLayout3 = 2131165205;

			// aapt resource value: 0x7f070023
			public const int relativeLayout4 = 2131165219;

			// aapt resource value: 0x7f070019
			public const int relativeLayout5 = 2131165209;

			// aapt resource value: 0x7f07001f
			public const int relativeLayout6 = 2131165215;

			// aapt resource value: 0x7f070011
			public const int rootViewGroup = 2131165201;

			// aapt resource value: 0x7f070000
			public const int scrollView1 = 2131165184;

			// aapt resource value: 0x7f07000f
			public const int snoozeButton = 2131165199;

			// aapt resource value: 0x7f070006
			public const int speedDescriptionText = 2131165190;

			// aapt resource value: 0x7f070022
			public const int sweetsButton = 2131165218;

			// aapt resource value: 0x7f070020
			public const int sweetsImageButton = 2131165216;

			// aapt resource value: 0x7f070008
			public const int textView1 = 2131165192;

			// aapt resource value: 0x7f070012
			public const int textView2 = 2131165202;

			// aapt resource value: 0x7f070005
			public const int timeRemainingText = 2131165189;

			static Id() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Id() {
			}
		}

		public class Layout {

			// aapt resource value: 0x7f030000
			public const int Countdown = 2130903040;

			// aapt resource value: 0x7f030001
			public const int Exercise = 2130903041;

			// aapt resource value: 0x7f030002
			public const int Home = 2130903042;

			static Layout() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout() {
			}
		}

		public class String {

			// aapt resource value: 0x7f050008
			public const int appDescriptionHtmlBodyContent = 2131034120;

			// aapt resource value: 0x7f050001
			public const int applicationShortTitle = 2131034113;

			// aapt resource value: 0x7f050002
			public const int applicationTitle = 2131034114;

			// aapt resource value: 0x7f05000b
			public const int cancelButtonText = 2131034123;

			// aapt resource value: 0x7f050007
			public const int carbsButtonText = 2131034119;

			// aapt resource value: 0x7f05000a
			public const int countdownRunningHeadline = 2131034122;

			// aapt resource value: 0x7f050009
			public const int countdownStartedHeadline = 2131034121;

			// aapt resource value: 0x7f050014
			public const int doneButtonText = 2131034132;

			// aapt resource value: 0x7f050004
			public const int drinksButtonText = 2131034116;

			// aapt resource value: 0x7f050011
			public const int exerciseCountdown = 2131034129;

			// aapt resource value: 0x7f050013
			public const int exerciseDescriptionHtmlBodyContent = 2131034131;

			// aapt resource value: 0x7f050012
			public const int exerciseHeadline = 2131034130;

			// aapt resource value: 0x7f050006
			public const int fruitsButtonText = 2131034118;

			// aapt resource value: 0x7f050000
			public const int ga_trackingId = 2131034112;

			// aapt resource value: 0x7f050003
			public const int homeHeadline = 2131034115;

			// aapt resource value: 0x7f050017
			public const int notificationText = 2131034135;

			// aapt resource value: 0x7f050016
			public const int notificationTitle = 2131034134;

			// aapt resource value: 0x7f050015
			public const int snoozeButtonText = 2131034133;

			// aapt resource value: 0x7f050019
			public const int snoozeNotificationText = 2131034137;

			// aapt resource value: 0x7f050018
			public const int snoozeNotificationTitle = 2131034136;

			// aapt resource value: 0x7f05000c
			public const int speedDescriptionHtmlBodyContent = 2131034124;

			// aapt resource value: 0x7f050010
			public const int speedTextElementCarbs = 2131034128;

			// aapt resource value: 0x7f05000d
			public const int speedTextElementDrinks = 2131034125;

			// aapt resource value: 0x7f05000f
			public const int speedTextElementFruits = 2131034127;

			// aapt resource value: 0x7f05000e
			public const int speedTextElementSweets = 2131034126;

			// aapt resource value: 0x7f050005
			public const int sweetsButtonText = 2131034117;

			static String() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private String() {
			}
		}

		public class Style {

			// aapt resource value: 0x7f060002
			public const int LightThemeSelector = 2131099650;

			// aapt resource value: 0x7f060001
			public const int SugarTrickAppTheme = 2131099649;

			// aapt resource value: 0x7f060000
			public const int TextAppearanceExtraExtraLarge = 2131099648;

			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
