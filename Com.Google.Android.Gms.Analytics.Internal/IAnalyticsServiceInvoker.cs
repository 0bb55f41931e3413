/*
 * Gives managed code a concrete IAnalyticsService for any Java object that implements that
 * interface, after checking the object does. Each wrapper resolves the object's own runtime class
 * and keeps it as a global reference for its lifetime. It looks up method IDs for clearHits,
 * sendHit and asBinder lazily on that class and stores them per instance. Managed calls reach Java
 * through virtual JNI calls. The static n_ handlers route Java calls to the managed
 * IAnalyticsService for the given reference, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;


namespace Com.Google.Android.Gms.Analytics.Internal {
	/// <summary>
	/// <para>Interface to the analytics service. Method signature must match to the generated stub. All the methods must be one way.</para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/analytics/internal/IAnalyticsService
	/// </java-name>
	[global::Android.Runtime.Register ("com/google/android/gms/analytics/internal/IAnalyticsService", DoNotGenerateAcw=true)]
	internal class IAnalyticsServiceInvoker : global::Java.Lang.Object, global::Android.Runtime.IJavaObject, global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, not to the interface. It is set
		/// in the constructor, released in Dispose, and used for every method-ID lookup.
		/// </summary>
		IntPtr class_ref;

		static Delegate cb_clearHits;
		/// <summary>
		/// Method IDs are kept per instance because each one is looked up on this wrapper's
		/// class_ref, which can differ between wrappers.
		/// </summary>
		IntPtr id_clearHits;
		static Delegate cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		IntPtr id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		static Delegate cb_asBinder;
		IntPtr id_asBinder;
		/// <summary>
		/// Validate runs before the base constructor takes the handle, so an object of the wrong
		/// type is rejected before a wrapper exists. The class arrives as a local reference and is
		/// promoted to a global one so it outlives the current JNI frame; then the local reference
		/// is deleted.
		/// </summary>
		public IAnalyticsServiceInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// The interface class is resolved once, when the type is initialised, and is used only by
		/// Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/analytics/internal/IAnalyticsService");
		/// <summary>
		/// Returns the managed object for a Java reference, typed as the interface; transfer
		/// decides whether that reference is taken over.
		/// </summary>
		public static new global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the object's actual Java class when it is not an
		/// instance of the interface. Otherwise it returns the handle unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.analytics.internal.IAnalyticsService"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference before base disposal and then zeroes it, so a second
		/// Dispose skips the delete instead of freeing the reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The per-object class stands in for a shared static one, because an interface wrapper can
		/// hold objects of any implementing class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IAnalyticsServiceInvoker); }
		}

		static Delegate GetClearHitsHandler ()
		{
			if (cb_clearHits == null)
				cb_clearHits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearHits);
			return cb_clearHits;
		}

		/// <summary>
		/// The Java reference is resolved to its managed IAnalyticsService without taking
		/// ownership, and ClearHits is called on it.
		/// </summary>
		static void n_ClearHits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ClearHits ();
		}

		public unsafe void ClearHits ()
		{
			if (id_clearHits == IntPtr.Zero)
				id_clearHits = JNIEnv.GetMethodID (class_ref, "clearHits", "()V");
			// Always a virtual call, because the interface has no Java body of its own to call
			// non-virtually.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_clearHits);
		}

		static Delegate GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == null)
				cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_);
			return cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		}

		/// <summary>
		/// Arguments are converted as in the stub's n_SendHit, with DoNotTransfer, before the
		/// managed SendHit is called through the interface.
		/// </summary>
		static void n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IDictionary p0 = (global::System.Collections.IDictionary) global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3 = (global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command>) global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.FromJniHandle (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0, p1, p2, p3);
		}

		public unsafe void SendHit (global::System.Collections.IDictionary p0, long p1, string p2, global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3)
		{
			if (id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V");
			// Each managed argument becomes a new local reference that is deleted after the call,
			// while p1 crosses as a Java long.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.ToLocalJniHandle (p3);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The cast selects the interface member, and the resulting binder goes back to Java as
			// a new local reference.
			return JNIEnv.ToLocalJniHandle (((global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService) __this).AsBinder ());
		}

		public unsafe global::Android.OS.IBinder AsBinder ()
		{
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// The local reference returned by asBinder is taken over by the managed IBinder
			// wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

	}
}
