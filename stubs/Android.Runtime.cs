// Stand-in for Mono.Android's JNI layer (Android.Runtime): it compiles and does nothing, as there is no Java VM here.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
		}

		public RegisterAttribute(string name, string signature, string connector)
		{
		}

		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject
	{
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership
	{
		DoNotTransfer,
		TransferLocalRef,
		TransferGlobalRef
	}

	public struct JValue
	{
		public JValue(IntPtr value)
		{
		}

		public JValue(long value)
		{
		}

		public JValue(IJavaObject value)
		{
		}
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// The delegate comes back unchanged, while Mono.Android wraps it so that managed
		/// exceptions are passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate(Delegate dlg) => dlg;
	}

	/// <summary>
	/// No Java VM is reached: each call does nothing or returns a zero handle, false or null, and
	/// NewGlobalRef and the cached FindClass hand back their argument.
	/// </summary>
	public static class JNIEnv
	{
		public static IntPtr FindClass(string className) => IntPtr.Zero;

		public static IntPtr FindClass(string className, ref IntPtr cachedHandle) => cachedHandle;

		public static IntPtr GetObjectClass(IntPtr handle) => IntPtr.Zero;

		public static IntPtr NewGlobalRef(IntPtr handle) => handle;

		public static void DeleteLocalRef(IntPtr handle)
		{
		}

		public static void DeleteGlobalRef(IntPtr handle)
		{
		}

		public static bool IsInstanceOf(IntPtr handle, IntPtr classHandle) => false;

		public static string GetClassNameFromInstance(IntPtr handle) => null;

		public static IntPtr GetMethodID(IntPtr classHandle, string name, string signature) => IntPtr.Zero;

		public static IntPtr GetStaticMethodID(IntPtr classHandle, string name, string signature) => IntPtr.Zero;

		public static IntPtr CreateInstance(Type type, string signature, params JValue[] args) => IntPtr.Zero;

		public static IntPtr NewObject(IntPtr classHandle, IntPtr methodId, params JValue[] args) => IntPtr.Zero;

		public static void CallVoidMethod(IntPtr handle, IntPtr methodId, params JValue[] args)
		{
		}

		public static void CallNonvirtualVoidMethod(IntPtr handle, IntPtr classHandle, IntPtr methodId, params JValue[] args)
		{
		}

		public static IntPtr CallObjectMethod(IntPtr handle, IntPtr methodId, params JValue[] args) => IntPtr.Zero;

		public static IntPtr CallNonvirtualObjectMethod(IntPtr handle, IntPtr classHandle, IntPtr methodId, params JValue[] args) => IntPtr.Zero;

		public static IntPtr CallStaticObjectMethod(IntPtr classHandle, IntPtr methodId, params JValue[] args) => IntPtr.Zero;

		public static bool CallBooleanMethod(IntPtr handle, IntPtr methodId, params JValue[] args) => false;

		public static bool CallNonvirtualBooleanMethod(IntPtr handle, IntPtr classHandle, IntPtr methodId, params JValue[] args) => false;

		public static IntPtr ToLocalJniHandle(IJavaObject value) => IntPtr.Zero;

		public static IntPtr NewString(string value) => IntPtr.Zero;

		public static string GetString(IntPtr handle, JniHandleOwnership transfer) => null;
	}

	public static class JavaDictionary
	{
		public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;

		public static IntPtr ToLocalJniHandle(IDictionary dictionary) => IntPtr.Zero;
	}

	public static class JavaList<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;

		public static IntPtr ToLocalJniHandle(IList<T> list) => IntPtr.Zero;
	}
}
