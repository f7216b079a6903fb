// Stand-in for the Android platform: the device itself (activity stack, UI thread queue, services, resources, dialogs, other apps).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Runtime
{
	// An Intent for another app (gallery, camera, viewer, dialler) that the app started.
	public class ExternalRequest
	{
		public Activity Caller;
		public int RequestCode;
		public Intent Intent;

		// The Intent the other app was asked to handle (the target of a chooser).
		public Intent Target
		{
			get
			{
				object inner;
				return Intent.Extras.TryGetValue(Intent.ExtraIntent, out inner) && inner is Intent ? (Intent)inner : Intent;
			}
		}

		public bool WantsPicture
		{
			get
			{
				Intent target = Target;
				return target.Action == Intent.ActionGetContent || target.Action == Intent.ActionPick || target.Action == Android.Provider.MediaStore.ActionImageCapture;
			}
		}

		public override string ToString()
		{
			Intent target = Target;
			if (WantsPicture)
			{
				return "[waiting for a picture: use pick FILE]";
			}
			if (target.Action == Intent.ActionCall || target.Action == Intent.ActionDial)
			{
				return "[dialler asked to call " + target.Data + "]";
			}
			return "[viewer asked to open " + target.Data + (target.Type != null ? " (" + target.Type + ")" : "") + "]";
		}
	}

	// Brings await continuations and posted work back to the UI thread; counts async void methods still running.
	public class UiSynchronizationContext : SynchronizationContext
	{
		public override void Post(SendOrPostCallback d, object state)
		{
			Device.Post(() => d(state));
		}

		public override void Send(SendOrPostCallback d, object state)
		{
			if (Thread.CurrentThread == Device.UiThread)
			{
				d(state);
			}
			else
			{
				using (ManualResetEventSlim done = new ManualResetEventSlim())
				{
					Device.Post(() => { try { d(state); } finally { done.Set(); } });
					done.Wait();
				}
			}
		}

		public override void OperationStarted()
		{
			Interlocked.Increment(ref Device.PendingOperations);
		}

		public override void OperationCompleted()
		{
			Interlocked.Decrement(ref Device.PendingOperations);
		}

		public override SynchronizationContext CreateCopy()
		{
			return this;
		}
	}

	public static class Device
	{
		public const int ScreenWidth = 1080;
		public const int ScreenHeight = 1920;

		private static readonly ConcurrentQueue<Action> _Queue = new ConcurrentQueue<Action>();
		private static readonly Dictionary<string, Java.Lang.Object> _Services = new Dictionary<string, Java.Lang.Object>();
		internal static int PendingOperations;

		public static Assembly App { get; set; }

		public static Application Application { get; set; }

		public static Thread UiThread { get; private set; }

		public static readonly List<Activity> Activities = new List<Activity>();

		public static readonly List<Dialog> Dialogs = new List<Dialog>();

		// Toasts and messages shown since the host last read them.
		private static readonly List<string> Notices = new List<string>();

		public static ExternalRequest Pending { get; set; }

		public static Activity Top
		{
			get { lock (Activities) { return Activities.LastOrDefault(); } }
		}

		// Forgets every screen, dialog and queued job (a fresh device for a new host).
		public static void Reset()
		{
			Action dropped;
			while (_Queue.TryDequeue(out dropped))
			{
			}
			lock (Activities)
			{
				Activities.Clear();
			}
			Dialogs.Clear();
			TakeNotices();
			Pending = null;
			Application = null;
			Volatile.Write(ref PendingOperations, 0);
		}

		public static void AddNotice(string notice)
		{
			lock (Notices)
			{
				Notices.Add(notice);
			}
		}

		// The notices since the last call, which are then forgotten.
		public static List<string> TakeNotices()
		{
			lock (Notices)
			{
				List<string> taken = new List<string>(Notices);
				Notices.Clear();
				return taken;
			}
		}

		// Makes the calling thread the UI thread.
		public static void BecomeUiThread()
		{
			UiThread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext());
		}

		public static void Post(Action action)
		{
			_Queue.Enqueue(action);
		}

		// Runs the queued UI work; true when any ran.
		public static bool RunPending()
		{
			bool ran = false;
			Action action;
			while (_Queue.TryDequeue(out action))
			{
				ran = true;
				try
				{
					action();
				}
				catch (Exception e)
				{
					string message = Unhandled(e);
					if (message != null)
					{
						AddNotice(message);
					}
				}
			}
			return ran;
		}

		// Offers an exception that escaped the app's code to its handler: null when handled, else
		// writes it to the error output and returns the message to show for it.
		public static string Unhandled(Exception e)
		{
			if (AndroidEnvironment.Raise(e))
			{
				return null;
			}
			Console.Error.WriteLine(e);
			return "[unhandled " + e.GetType().Name + ": " + e.Message + "]";
		}

		public static bool Busy
		{
			get
			{
				bool idle = _Queue.IsEmpty && PoolThreadsBusy() <= _BasePoolBusy && Volatile.Read(ref PendingOperations) <= 0;
				return !idle | AppThreadsRunning(idle);
			}
		}

		// The pool threads busy now, not counting the calling thread.
		private static int PoolThreadsBusy()
		{
			int workers, ports, maxWorkers, maxPorts;
			ThreadPool.GetAvailableThreads(out workers, out ports);
			ThreadPool.GetMaxThreads(out maxWorkers, out maxPorts);
			return (maxWorkers - workers) + (maxPorts - ports) - (Thread.CurrentThread.IsThreadPoolThread ? 1 : 0);
		}

		private static HashSet<string> _BaseThreads;
		private static string _UiThreadName;
		// Pool threads already busy when the host began (a test runner's own), not the app's work.
		private static int _BasePoolBusy;
		private static string _LastThreads = "";
		private static DateTime _ThreadsSince = DateTime.UtcNow;

		// Whether threads started after the host began (the app's own `new Thread`s) still run. A set
		// of such threads that stays unchanged for 3 s while all else is idle is taken to be the
		// runtime's own (Mono starts some lazily) and forgotten.
		private static bool AppThreadsRunning(bool othersIdle)
		{
			try
			{
				// A new thread is named after the thread that started it: the UI thread, for the app's own.
				string mainName = _UiThreadName ?? ThreadName("self");
				List<string> tasks = Directory.GetDirectories("/proc/self/task").Select(Path.GetFileName).ToList();
				if (_BaseThreads == null)
				{
					_BaseThreads = new HashSet<string>(tasks);
					return false;
				}
				List<string> extra = tasks.Where(t => !_BaseThreads.Contains(t) && ThreadName(t) == mainName).ToList();
				string key = string.Join(",", extra);
				if (key != _LastThreads)
				{
					_LastThreads = key;
					_ThreadsSince = DateTime.UtcNow;
				}
				else if (othersIdle && extra.Count > 0 && DateTime.UtcNow - _ThreadsSince > TimeSpan.FromSeconds(3))
				{
					_BaseThreads.UnionWith(extra);
					return false;
				}
				return extra.Count > 0;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private static string ThreadName(string task)
		{
			string path = task == "self" ? "/proc/self/comm" : "/proc/self/task/" + task + "/comm";
			return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
		}

		// Marks the threads alive now as the host's own.
		public static void RecordBaseThreads()
		{
			_BasePoolBusy = Math.Max(0, PoolThreadsBusy());
			_BaseThreads = null;
			try
			{
				// On a pool thread (a test runner's) the UI thread gets a name of its own, so that
				// the threads it starts are told apart from the pool's.
				if (Thread.CurrentThread.IsThreadPoolThread)
				{
					File.WriteAllText("/proc/thread-self/comm", "AndroidHost UI");
				}
				_UiThreadName = File.ReadAllText("/proc/thread-self/comm").Trim();
			}
			catch (Exception)
			{
				_UiThreadName = null;
			}
			AppThreadsRunning(true);
		}

		// Runs UI work until the queue and the app's background work have been idle for a while.
		public static void Settle(TimeSpan timeout, TimeSpan quiet)
		{
			DateTime end = DateTime.UtcNow + timeout;
			DateTime idleSince = DateTime.UtcNow;
			while (DateTime.UtcNow < end)
			{
				if (RunPending() || Busy)
				{
					idleSince = DateTime.UtcNow;
				}
				else if (DateTime.UtcNow - idleSince >= quiet)
				{
					return;
				}
				Thread.Sleep(10);
			}
		}

		#region Activities

		// Creates an Activity of the given type and runs it up to the resumed state on top of the stack.
		public static Activity Launch(Type type, Intent intent, Activity caller = null, int requestCode = -1)
		{
			Activity previous = Top;
			if (intent == null)
			{
				intent = new Intent(Application, type);
			}
			Activity activity = (Activity)Activator.CreateInstance(type, true);
			activity.Intent = intent;
			activity.Caller = caller;
			activity.RequestCode = requestCode;
			if (previous != null)
			{
				previous.PerformPause();
			}
			lock (Activities)
			{
				Activities.Add(activity);
			}
			activity.PerformCreate();
			activity.PerformStart();
			activity.PerformResume();
			// As on Android: the window is attached first, and the action bar's menu is built after
			// (its creation is posted to run once the decor view is attached).
			activity.OnAttachedToWindow();
			activity.BuildMenu();
			if (previous != null)
			{
				previous.PerformStop();
			}
			return activity;
		}

		// StartActivity/StartActivityForResult: another screen of the app, or a request to another app.
		public static void StartActivity(Activity caller, Intent intent, int requestCode)
		{
			if (intent.Component == null)
			{
				if (intent.Action == Intent.ActionMediaScannerScanFile)
				{
					return;
				}
				ExternalRequest request = new ExternalRequest { Caller = caller, RequestCode = requestCode, Intent = intent };
				if (request.WantsPicture)
				{
					Pending = request;
				}
				else
				{
					AddNotice(request.ToString());
				}
				return;
			}
			Post(() => Launch(intent.Component, intent, caller, requestCode));
		}

		// Removes a finished Activity and gives its result to the Activity that started it.
		public static void Finish(Activity activity)
		{
			bool wasTop = activity == Top;
			lock (Activities)
			{
				if (!Activities.Remove(activity))
				{
					return;
				}
			}
			Dialogs.RemoveAll(d => d.Context == activity);
			activity.PerformPause();
			Activity caller = activity.Caller;
			if (caller != null && activity.RequestCode >= 0 && Activities.Contains(caller))
			{
				caller.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
			}
			Activity top = Top;
			if (wasTop && top != null)
			{
				top.PerformRestart();
				top.PerformStart();
				top.PerformResume();
			}
			activity.OnDetachedFromWindow();
			activity.PerformStop();
			activity.PerformDestroy();
		}

		// Answers the pending request to another app with a file, as the gallery or camera would.
		public static void AnswerPending(string file)
		{
			ExternalRequest request = Pending;
			Pending = null;
			if (request == null)
			{
				return;
			}
			Android.Net.Uri uri = Android.Net.Uri.FromFile(new Java.IO.File(Path.GetFullPath(file)));
			object output;
			if (request.Target.Extras.TryGetValue(Android.Provider.MediaStore.ExtraOutput, out output) && output is Android.Net.Uri)
			{
				File.Copy(file, ((Android.Net.Uri)output).LocalPath, true);
				uri = (Android.Net.Uri)output;
			}
			Intent data = new Intent(Intent.ActionView, uri);
			if (request.Caller != null && request.RequestCode >= 0)
			{
				request.Caller.PerformActivityResult(request.RequestCode, Result.Ok, data);
			}
		}

		#endregion

		#region Dialogs

		public static void ShowDialog(Dialog dialog)
		{
			if (!Dialogs.Contains(dialog))
			{
				Dialogs.Add(dialog);
			}
		}

		public static void DismissDialog(Dialog dialog)
		{
			Dialogs.Remove(dialog);
		}

		#endregion

		#region Services

		public static Java.Lang.Object GetService(string name)
		{
			lock (_Services)
			{
				Java.Lang.Object service;
				if (!_Services.TryGetValue(name, out service))
				{
					service = CreateService(name);
					_Services[name] = service;
				}
				return service;
			}
		}

		private static Java.Lang.Object CreateService(string name)
		{
			switch (name)
			{
				case Context.WindowService:
					return new WindowManager();
				case Context.TelephonyService:
					return new Android.Telephony.TelephonyManager();
				case Context.ConnectivityService:
					return new Android.Net.ConnectivityManager();
				default:
					return null;
			}
		}

		#endregion

		#region Resources

		// The app's generated Resource class (uk.co.RenbeFen.Resource).
		private static Type ResourceType
		{
			get
			{
				return App == null ? null : App.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
			}
		}

		// The nested type of the app's Resource class for the given kind ("Layout", "Id", "Drawable", "Mipmap"), or null.
		private static Type ResourceKind(string kind)
		{
			Type type = ResourceType;
			return type == null ? null : type.GetNestedTypes().FirstOrDefault(t => t.Name == kind);
		}

		// The name of a resource id of the given kind, or null.
		public static string ResourceName(int id, string kind)
		{
			Type nested = ResourceKind(kind);
			if (nested == null)
			{
				return null;
			}
			foreach (FieldInfo field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (field.FieldType == typeof(int) && (int)field.GetValue(null) == id)
				{
					return field.Name;
				}
			}
			return null;
		}

		// The id of a named resource of the given kind, or 0.
		public static int ResourceId(string kind, string name)
		{
			Type nested = ResourceKind(kind);
			FieldInfo field = nested == null ? null : nested.GetField(name, BindingFlags.Public | BindingFlags.Static);
			return field == null ? 0 : (int)field.GetValue(null);
		}

		// Opens a resource embedded in the app whose name ends with folder/name (either separator), or null.
		public static Stream OpenResource(string folder, string name)
		{
			if (App == null)
			{
				return null;
			}
			string[] suffixes = folder == null ? new[] { name } : new[] { folder + "." + name, folder + "/" + name, folder + "\\" + name };
			string found = App.GetManifestResourceNames().FirstOrDefault(r => suffixes.Any(s => r.EndsWith(s, StringComparison.OrdinalIgnoreCase)));
			return found == null ? null : App.GetManifestResourceStream(found);
		}

		#endregion
	}
}
