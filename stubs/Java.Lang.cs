// Stand-in for Mono.Android's Java.Lang bindings: plain .NET objects, no Java VM behind them.
using System;
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// Wraps .NET values and delegates in Java.Lang-shaped types, with handles merely stored.
	/// </summary>
	public class Object : IJavaObject, IDisposable
	{
		public Object()
		{
		}

		protected Object(IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType();

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
		}

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			// Always null here, unlike Mono.Android, which returns the managed wrapper for a
			// non-zero handle.
			return null;
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}

	public class Long : Object
	{
		public Long(long value)
		{
			Value = value;
		}

		public long Value { get; }

		public override string ToString() => Value.ToString();
	}

	public interface IRunnable
	{
		void Run();
	}

	public class Runnable : Object, IRunnable
	{
		private readonly Action action;

		public Runnable(Action action)
		{
			this.action = action;
		}

		public void Run() => action();
	}

	public static class JavaSystem
	{
		public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	public static class Character
	{
		public static bool IsWhitespace(char c) => char.IsWhiteSpace(c);
	}

	public class Class : Object
	{
		private Class(Type type)
		{
			Type = type;
		}

		public Type Type { get; }

		public static Class FromType(Type type) => new Class(type);
	}

	public interface ICharSequence
	{
		char CharAt(int index);

		int Length();

		ICharSequence SubSequenceFormatted(int start, int end);
	}
}
