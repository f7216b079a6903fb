using System.Threading.Tasks;
using System;
using System.Reflection;
using Android.Views;

namespace uk.co.RenbeFen
{
	public static class AsyncExtensions
	{
		public static Task<T> GetEventAsync<T>(this object eventSource, string eventName) where T : EventArgs
		{
			var tcs = new TaskCompletionSource<T>();
			var type = eventSource.GetType();

			// The event is looked up by the type's full name plus the event name, walking up the
			// base types until it is found.
			var ev = type.GetEvent(type.FullName + "." + eventName);

			while (ev == null && type != null)  {
				type = type.GetTypeInfo().BaseType;
				ev = type.GetEvent(type.FullName + "." + eventName);
			}

			EventHandler handler = null;
			// The handler removes itself on the first raise, so the task completes exactly once.
			handler = (sender, e) =>
				{
					ev.RemoveEventHandler(eventSource, handler);
					tcs.SetResult((T)e);
				};

			ev.AddEventHandler(eventSource, handler);
			return tcs.Task;
		}
	}
}
