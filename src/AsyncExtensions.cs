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

			// The event is looked up by its plain name, or by the type's full name plus the event name,
			// walking up the base types until it is found.
			var ev = type.GetEvent(eventName) ?? type.GetEvent(type.FullName + "." + eventName);

			while (ev == null && type.GetTypeInfo().BaseType != null)  {
				type = type.GetTypeInfo().BaseType;
				ev = type.GetEvent(eventName) ?? type.GetEvent(type.FullName + "." + eventName);
			}

			Delegate handler = null;
			// The handler removes itself on the first raise, so the task completes exactly once.
			EventHandler callback = (sender, e) =>
				{
					ev.RemoveEventHandler(eventSource, handler);
					tcs.SetResult((T)e);
				};
			handler = Delegate.CreateDelegate(ev.EventHandlerType, callback.Target, callback.Method);

			ev.AddEventHandler(eventSource, handler);
			return tcs.Task;
		}
	}
}
