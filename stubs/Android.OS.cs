// Stand-in for Mono.Android's Android.OS: Handler posts to the device's main looper; the IPC types only compile.
using System;
using Android.Runtime;
using Android.Stubs;
using Java.Lang;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
	}

	public class Handler : Java.Lang.Object
	{
		public bool PostDelayed(IRunnable runnable, long delayMillis)
		{
			Device.Post(runnable, TimeSpan.FromMilliseconds(delayMillis));
			return true;
		}

		public void RemoveCallbacks(IRunnable runnable)
		{
			Device.RemoveCallbacks(runnable);
		}
	}

	public enum BuildVersionCodes
	{
		Honeycomb = 11,
		Kitkat = 19
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>
			/// SdkInt is fixed at Kitkat here, whereas on a device it reports the running Android
			/// version.
			/// </summary>
			public static BuildVersionCodes SdkInt => BuildVersionCodes.Kitkat;
		}
	}

	public interface IInterface : IJavaObject
	{
		IBinder AsBinder();
	}

	public interface IBinder : IJavaObject
	{
	}

	public class Binder : Java.Lang.Object, IBinder
	{
		protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public class Parcel : Java.Lang.Object
	{
	}
}
