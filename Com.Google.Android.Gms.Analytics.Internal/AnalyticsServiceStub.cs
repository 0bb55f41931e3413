/*
 * Connects managed code with the Java Binder stub of the analytics service and its nested Java
 * Proxy, in both directions. Managed-to-Java calls look up a Java method ID once, cache it in a
 * static field, and invoke the Java method through JNI. Java-to-managed calls reach a static n_
 * method through the handler named in each member's Register attribute; that method wraps the raw
 * references as managed objects and calls the virtual managed member. The abstract stub leaves
 * ClearHits and SendHit to managed subclasses, Proxy calls them on its Java object, and
 * AnalyticsServiceStubInvoker gives Java-created stub instances a concrete managed type. Class
 * references, method IDs and handler delegates are static caches shared by all instances of their
 * type.
 */
using System;
using Android.Runtime;

namespace Com.Google.Android.Gms.Analytics.Internal {
	/// <summary>
	/// <para>Android IPC stub for servoce defined in IAnalyticsService.aidl</para>
	/// </summary>
	/// <java-name>
	/// com/google/android/gms/analytics/internal/IAnalyticsService$Stub
	/// </java-name>
	[global::Android.Runtime.Register ("com/google/android/gms/analytics/internal/IAnalyticsService$Stub", DoNotGenerateAcw=true)]
	public abstract class AnalyticsServiceStub : global::Android.OS.Binder, global::Android.Runtime.IJavaObject, global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService {
		/// <summary>
		/// Filled by JNIEnv.FindClass through the class_ref getter, and zero until the first
		/// lookup. The new modifier hides the Binder base field of the same name, so this type
		/// keeps its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up on first use and reused
		/// afterwards.
		/// </summary>
		static IntPtr id_ctor;

		/// <summary>
		/// Delegates handed to the runtime when Java calls the matching method on an object whose
		/// managed type overrides it. Each one is built once by its Get...Handler method and then
		/// reused.
		/// </summary>
		static Delegate cb_asBinder;
		static IntPtr id_asBinder;
		/// <summary>
		/// Looked up with GetStaticMethodID, because asInterface is a static Java method and is
		/// called on the class, not an instance.
		/// </summary>
		static IntPtr id_asInterface_Landroid_os_IBinder_;
		static Delegate cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		static IntPtr id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		/// <summary>
		/// Handler caches for the two abstract service calls. The stub has no bodies for them, so
		/// no Java method IDs are cached here; AnalyticsServiceStubInvoker keeps its own.
		/// </summary>
		static Delegate cb_clearHits;
		static Delegate cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		/// <java-name>
		/// clearHits
		/// </java-name>
		[global::Android.Runtime.Register ("clearHits", "()V", "GetClearHitsHandler")]
		public abstract void ClearHits ();

		/// <java-name>
		/// sendHit
		/// </java-name>
		[global::Android.Runtime.Register ("sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V", "GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler")]
		public abstract void SendHit (global::System.Collections.IDictionary p0, long p1, string p2, global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3);

		/// <summary>
		/// Wraps an existing Java reference. transfer says whether this wrapper takes over that
		/// reference or leaves it with the caller. AnalyticsServiceStubInvoker's constructor passes
		/// through here.
		/// </summary>
		protected AnalyticsServiceStub (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub']/constructor[@name='IAnalyticsService.Stub' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AnalyticsServiceStub () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java peer is already attached to this object. Creating
			// another Java instance would leave two Java objects for one managed one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java peer is created from the subclass's own type.
				// Java calls to its overridden methods then come back through the registered
				// handlers into managed code. This object takes over the returned local reference.
				if (GetType () != typeof (AnalyticsServiceStub)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.CreateInstance (GetType (), "()V"),
							global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor), global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Resolves the Java Stub class on first access and stores it in java_class_handle; later
		/// reads return the cached value.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/android/gms/analytics/internal/IAnalyticsService$Stub", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this wrapper
		/// binds directly. The methods below compare GetType() with ThresholdType to choose between
		/// a virtual and a non-virtual Java call.
		/// </summary>
		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticsServiceStub); }
		}

		/// <summary>
		/// Returns the delegate for n_AsBinder and builds it only on the first request. The
		/// Register attribute on AsBinder names this method as its handler.
		/// </summary>
		static Delegate GetAsBinderHandler ()
		{
			if (cb_asBinder == null)
				cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
			return cb_asBinder;
		}

		/// <summary>
		/// Entry point for Java calls to asBinder on an instance whose managed type overrides it.
		/// It finds the managed object for the Java reference without taking ownership, calls the
		/// virtual AsBinder, and returns a new local reference to the result for Java to use.
		/// </summary>
		static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub']/method[@name='asBinder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
		public virtual unsafe global::Android.OS.IBinder AsBinder ()
		{
			// The method ID is looked up once and kept for every later call.
			if (id_asBinder == IntPtr.Zero)
				id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
			// When the object is exactly the bound type, a virtual call is correct. For a managed
			// subclass the call must be non-virtual on ThresholdClass, so that base.AsBinder from
			// an override runs the Java implementation. A virtual call would instead be dispatched
			// to the Java peer's override, then through n_AsBinder back to the managed override,
			// looping forever.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_asBinder), JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub']/method[@name='asInterface' and count(parameter)=1 and parameter[1][@type='android.os.IBinder']]"
		[global::Android.Runtime.Register ("asInterface", "(Landroid/os/IBinder;)Lcom/google/android/gms/analytics/internal/IAnalyticsService;", "")]
		public static unsafe global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService AsInterface (global::Android.OS.IBinder p0)
		{
			if (id_asInterface_Landroid_os_IBinder_ == IntPtr.Zero)
				id_asInterface_Landroid_os_IBinder_ = JNIEnv.GetStaticMethodID (class_ref, "asInterface", "(Landroid/os/IBinder;)Lcom/google/android/gms/analytics/internal/IAnalyticsService;");
			try {

				// p0 goes across as a Java reference. The local reference returned by asInterface
				// is taken over by the managed wrapper that GetObject produces, typed as
				// IAnalyticsService.
				global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService __ret = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService> (JNIEnv.CallStaticObjectMethod  (class_ref, id_asInterface_Landroid_os_IBinder_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Builds the delegate for n_OnTransact_... once and reuses it; the onTransact Register
		/// attribute names this handler.
		/// </summary>
		static Delegate GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler ()
		{
			if (cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == null)
				cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int, bool>) n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I);
			return cb_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I;
		}

		/// <summary>
		/// Called from Java when onTransact reaches an instance whose managed type overrides it.
		/// Both parcels are wrapped with DoNotTransfer, so the Java caller keeps ownership of them.
		/// </summary>
		static bool n_OnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, int p3)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p1 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Parcel p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Parcel> (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTransact (p0, p1, p2, p3);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub']/method[@name='onTransact' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='android.os.Parcel'] and parameter[3][@type='android.os.Parcel'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z", "GetOnTransact_ILandroid_os_Parcel_Landroid_os_Parcel_IHandler")]
		public virtual unsafe bool OnTransact (int p0, global::Android.OS.Parcel p1, global::Android.OS.Parcel p2, int p3)
		{
			// As in Android's Binder.onTransact, p0 is the transaction code, p1 the incoming data
			// parcel, p2 the reply parcel and p3 the flags. The boolean result reports whether the
			// transaction was handled.
			if (id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I == IntPtr.Zero)
				id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I = JNIEnv.GetMethodID (class_ref, "onTransact", "(ILandroid/os/Parcel;Landroid/os/Parcel;I)Z");
			// This uses the same virtual versus non-virtual choice as AsBinder, for the same
			// recursion reason.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, id_onTransact_ILandroid_os_Parcel_Landroid_os_Parcel_I, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// Handler for the abstract ClearHits. Java calls to clearHits on a managed subclass's peer
		/// are routed through this delegate.
		/// </summary>
		static Delegate GetClearHitsHandler ()
		{
			if (cb_clearHits == null)
				cb_clearHits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearHits);
			return cb_clearHits;
		}

		/// <summary>
		/// The stub has no body for ClearHits, so this always reaches the managed subclass's
		/// implementation.
		/// </summary>
		static void n_ClearHits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ClearHits ();
		}

		static Delegate GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == null)
				cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_);
			return cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
		}

		/// <summary>
		/// Converts each Java argument before calling SendHit. The map becomes a
		/// JavaDictionary-backed IDictionary, the string a .NET string, and the list a JavaList of
		/// Command. All conversions use DoNotTransfer, so the Java caller keeps its references. p1
		/// arrives as a plain long and needs no conversion.
		/// </summary>
		static void n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IDictionary p0 = (global::System.Collections.IDictionary) global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3 = (global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command>) global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.FromJniHandle (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0, p1, p2, p3);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub']/interface[@name='IAnalyticsService.Stub.Proxy']"
		[global::Android.Runtime.Register ("com/google/android/gms/analytics/internal/IAnalyticsService$Stub$Proxy", DoNotGenerateAcw=true)]
		public class Proxy : global::Java.Lang.Object, global::Android.Runtime.IJavaObject, global::Com.Google.Android.Gms.Analytics.Internal.IAnalyticsService {
			/// <summary>
			/// Proxy binds a different Java class, so it keeps its own class and method-ID caches,
			/// separate from the stub's. Unlike the stub, it has bodies for ClearHits and SendHit
			/// that call the Java object.
			/// </summary>
			internal static new IntPtr java_class_handle;
			static Delegate cb_getInterfaceDescriptor;
			static IntPtr id_getInterfaceDescriptor;
			static Delegate cb_asBinder;
			static IntPtr id_asBinder;
			static Delegate cb_clearHits;
			static IntPtr id_clearHits;
			static Delegate cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
			static IntPtr id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
			/// <summary>
			/// The only constructor wraps an existing Java reference, so managed code cannot create
			/// a Proxy from scratch.
			/// </summary>
			protected Proxy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Resolves Stub$Proxy once and caches it in Proxy's own java_class_handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/android/gms/analytics/internal/IAnalyticsService$Stub$Proxy", ref java_class_handle);
				}
			}

			protected override global::System.IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Proxy); }
			}

			/// <summary>
			/// Builds the delegate for n_GetInterfaceDescriptor once. The Register attribute on the
			/// InterfaceDescriptor getter names this handler.
			/// </summary>
			static Delegate GetGetInterfaceDescriptorHandler ()
			{
				if (cb_getInterfaceDescriptor == null)
					cb_getInterfaceDescriptor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInterfaceDescriptor);
				return cb_getInterfaceDescriptor;
			}

			/// <summary>
			/// Returns a new local Java string built from the managed InterfaceDescriptor, to the
			/// Java caller.
			/// </summary>
			static IntPtr n_GetInterfaceDescriptor (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub.Proxy> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.InterfaceDescriptor);
			}

			public virtual unsafe string InterfaceDescriptor {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub.Proxy']/method[@name='getInterfaceDescriptor' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getInterfaceDescriptor", "()Ljava/lang/String;", "GetGetInterfaceDescriptorHandler")]
				get {
					if (id_getInterfaceDescriptor == IntPtr.Zero)
						id_getInterfaceDescriptor = JNIEnv.GetMethodID (class_ref, "getInterfaceDescriptor", "()Ljava/lang/String;");
					// With TransferLocalRef, GetString takes over the returned local reference
					// after reading the Java string into a .NET string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_getInterfaceDescriptor), JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetAsBinderHandler ()
			{
				if (cb_asBinder == null)
					cb_asBinder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_AsBinder);
				return cb_asBinder;
			}

			static IntPtr n_AsBinder (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub.Proxy> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AsBinder ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub.Proxy']/method[@name='asBinder' and count(parameter)=0]"
			[global::Android.Runtime.Register ("asBinder", "()Landroid/os/IBinder;", "GetAsBinderHandler")]
			public virtual unsafe global::Android.OS.IBinder AsBinder ()
			{
				if (id_asBinder == IntPtr.Zero)
					id_asBinder = JNIEnv.GetMethodID (class_ref, "asBinder", "()Landroid/os/IBinder;");
				// Uses the same threshold test as the stub's AsBinder: non-virtual for subclasses,
				// so a base call cannot loop back into an override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod  (Handle, id_asBinder), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, id_asBinder), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetClearHitsHandler ()
			{
				if (cb_clearHits == null)
					cb_clearHits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearHits);
				return cb_clearHits;
			}

			/// <summary>
			/// Java calls to clearHits on an overriding Proxy subclass come through here into the
			/// managed ClearHits.
			/// </summary>
			static void n_ClearHits (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub.Proxy> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.ClearHits ();
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub.Proxy']/method[@name='clearHits' and count(parameter)=0]"
			[global::Android.Runtime.Register ("clearHits", "()V", "GetClearHitsHandler")]
			public virtual unsafe void ClearHits ()
			{
				if (id_clearHits == IntPtr.Zero)
					id_clearHits = JNIEnv.GetMethodID (class_ref, "clearHits", "()V");
				// A virtual call for Proxy itself; a non-virtual call runs Java's clearHits when a
				// managed subclass calls the base method.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_clearHits);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_clearHits);
			}

			static Delegate GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler ()
			{
				if (cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == null)
					cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_);
				return cb_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;
			}

			/// <summary>
			/// Arguments are converted exactly as in the stub's n_SendHit, without taking
			/// ownership, before the managed SendHit runs.
			/// </summary>
			static void n_SendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub.Proxy __this = global::Java.Lang.Object.GetObject<global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub.Proxy> (native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::System.Collections.IDictionary p0 = (global::System.Collections.IDictionary) global::Android.Runtime.JavaDictionary.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				string p2 = JNIEnv.GetString (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3 = (global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command>) global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.FromJniHandle (native_p3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SendHit (p0, p1, p2, p3);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.analytics.internal']/class[@name='IAnalyticsService.Stub.Proxy']/method[@name='sendHit' and count(parameter)=4 and parameter[1][@type='java.util.Map'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.List&lt;com.google.android.gms.analytics.internal.Command&gt;']]"
			[global::Android.Runtime.Register ("sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V", "GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler")]
			public virtual unsafe void SendHit (global::System.Collections.IDictionary p0, long p1, string p2, global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3)
			{
				if (id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == IntPtr.Zero)
					id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V");
				// Each managed argument becomes a new local JNI reference. The dictionary and list
				// become Java collections and the string a Java string, while p1 crosses as a Java
				// long.
				IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				IntPtr native_p3 = global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.ToLocalJniHandle (p3);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
				// The three local references are released once the call returns, so repeated calls
				// do not fill the current thread's JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}

		}
	}

	/// <summary>
	/// Concrete wrapper for Java objects of the abstract stub class, giving them a managed type
	/// that can be instantiated. It reuses the stub's class_ref and adds bodies for ClearHits and
	/// SendHit that call straight into the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/android/gms/analytics/internal/IAnalyticsService$Stub", DoNotGenerateAcw=true)]
	internal class AnalyticsServiceStubInvoker : global::Com.Google.Android.Gms.Analytics.Internal.AnalyticsServiceStub {
		/// <summary>
		/// These are the invoker's own method-ID caches, since the stub declares none for these two
		/// methods.
		/// </summary>
		static IntPtr id_clearHits;
		static IntPtr id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_;

		public AnalyticsServiceStubInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports the invoker as the bound type, so the inherited AsBinder and OnTransact see
		/// GetType() == ThresholdType and make virtual Java calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AnalyticsServiceStubInvoker); }
		}

		[global::Android.Runtime.Register ("clearHits", "()V", "GetClearHitsHandler")]
		public override unsafe void ClearHits ()
		{
			// A plain virtual call is enough: this wrapper has no managed override to bypass, so
			// the Java object's own clearHits runs.
			if (id_clearHits == IntPtr.Zero)
				id_clearHits = JNIEnv.GetMethodID (class_ref, "clearHits", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clearHits);
		}

		[global::Android.Runtime.Register ("sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V", "GetSendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_Handler")]
		public override unsafe void SendHit (global::System.Collections.IDictionary p0, long p1, string p2, global::System.Collections.Generic.IList<global::Com.Google.Android.Gms.Analytics.Internal.Command> p3)
		{
			if (id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;JLjava/lang/String;Ljava/util/List;)V");
			// Converts the arguments and frees the local references as Proxy.SendHit does, but the
			// call is always virtual.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = global::Android.Runtime.JavaList<global::Com.Google.Android.Gms.Analytics.Internal.Command>.ToLocalJniHandle (p3);
			JNIEnv.CallVoidMethod (Handle, id_sendHit_Ljava_util_Map_JLjava_lang_String_Ljava_util_List_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

	}
}
