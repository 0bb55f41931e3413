/*
 * Binds the Java class com.google.android.gms.analytics.internal.Command to a managed wrapper, so
 * that Java instances such as the list items taken by IAnalyticsService.SendHit can be held from
 * C#.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Gms.Analytics.Internal {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='Command']"
	[global::Android.Runtime.Register ("com/google/android/gms/analytics/internal/Command", DoNotGenerateAcw=true)]
	public partial class Command : global::Java.Lang.Object {

		/// <summary>
		/// Caches the JNI class reference, which FindClass fills on first use and reuses
		/// afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/analytics/internal/Command", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Command); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over the
		/// handle.
		/// </summary>
		protected Command (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
