// Stand-in for the Android platform: Android.Runtime (JNI handles, unhandled-exception hook, casts, attributes).
using System;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2
	}

	public interface IJavaObject
	{
	}

	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; }

		public bool Handled { get; set; }
	}

	public static class AndroidEnvironment
	{
		public static EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		// Offers an exception that escaped the app's code to its handler; true when handled.
		public static bool Raise(Exception exception)
		{
			EventHandler<RaiseThrowableEventArgs> handler = UnhandledExceptionRaiser;
			if (handler == null)
			{
				return false;
			}
			RaiseThrowableEventArgs args = new RaiseThrowableEventArgs(exception);
			handler(null, args);
			return args.Handled;
		}
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class
		{
			return instance as TResult;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public class GeneratedEnumAttribute : Attribute
	{
	}
}
