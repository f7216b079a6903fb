// Stand-in for the Android platform: Android.App (Activity, Application, ActionBar, dialogs, attributes).
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		FirstUser = 1,
		Ok = -1
	}

	[Flags]
	public enum ActionBarDisplayOptions
	{
		UseLogo = 1,
		ShowHome = 2,
		HomeAsUp = 4,
		ShowTitle = 8,
		ShowCustom = 16
	}

	public class ActionBar : Java.Lang.Object
	{
		public virtual ActionBarDisplayOptions DisplayOptions { get; set; }

		public virtual string Title { get; set; }
	}

	public class Application : ContextWrapper
	{
		public Application(IntPtr javaReference, JniHandleOwnership transfer)
		{
			Handle = javaReference;
		}

		public static Context Context
		{
			get { return (Context)Device.Application ?? Device.Top; }
		}

		public virtual void OnCreate()
		{
		}
	}

	public class Activity : ContextThemeWrapper
	{
		private readonly ActionBar _ActionBar = new ActionBar();
		private string _Title;

		public virtual Intent Intent { get; set; }

		public string Title
		{
			get
			{
				ActivityAttribute attribute = (ActivityAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute));
				return _Title ?? _ActionBar.Title ?? (attribute != null ? attribute.Label : null) ?? GetType().Name;
			}
			set { _Title = value; }
		}

		public virtual ActionBar ActionBar
		{
			get { return _ActionBar; }
		}

		public Application Application
		{
			get { return Device.Application; }
		}

		public bool IsFinishing { get; internal set; }

		// The root of the views set with SetContentView.
		public View ContentView { get; private set; }

		// The options menu built by OnCreateOptionsMenu.
		public Menu Menu { get; private set; }

		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;
		internal Activity Caller;
		internal int RequestCode = -1;

		public LayoutInflater LayoutInflater
		{
			get { return LayoutInflater.From(this); }
		}

		public IWindowManager WindowManager
		{
			get { return (IWindowManager)GetSystemService(WindowService); }
		}

		public virtual void SetContentView(View view)
		{
			ContentView = view;
			if (view != null)
			{
				view.DispatchAttachedToWindow();
			}
		}

		public virtual void SetContentView(int layoutResID)
		{
			SetContentView(LayoutInflater.Inflate(layoutResID, null));
		}

		public View FindViewById(int id)
		{
			return ContentView == null ? null : ContentView.FindViewById(id);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return FindViewById(id) as T;
		}

		public void RunOnUiThread(Action action)
		{
			if (Thread.CurrentThread == Device.UiThread)
			{
				action();
			}
			else
			{
				Device.Post(action);
			}
		}

		public bool RequestWindowFeature(WindowFeatures featureId)
		{
			// The feature is ignored and true always comes back; on Android the call asks for the
			// feature, returns whether it is supported and throws if content is already set.
			return true;
		}

		public void SetResult(Result resultCode)
		{
			SetResult(resultCode, null);
		}

		public void SetResult(Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public virtual void Finish()
		{
			if (!IsFinishing)
			{
				IsFinishing = true;
				Device.Post(() => Device.Finish(this));
			}
		}

		public virtual void StartActivityForResult(Intent intent, int requestCode)
		{
			Device.StartActivity(this, intent, requestCode);
		}

		internal void BuildMenu()
		{
			Menu menu = new Menu(this);
			OnCreateOptionsMenu(menu);
			OnPrepareOptionsMenu(menu);
			Menu = menu;
		}

		internal void PerformCreate() { OnCreate(null); }
		internal void PerformStart() { OnStart(); }
		internal void PerformRestart() { OnRestart(); }
		internal void PerformResume() { OnResume(); }
		internal void PerformPause() { OnPause(); }
		internal void PerformStop() { OnStop(); }
		internal void PerformDestroy() { OnDestroy(); }
		internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnRestart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

		public virtual void OnAttachedToWindow() { }
		public virtual void OnDetachedFromWindow() { }
		public virtual void OnConfigurationChanged(Configuration newConfig) { }
		public virtual void OnSaveInstanceState(Bundle outState, PersistableBundle outPersistentState) { }
		public virtual void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState) { }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

		public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }
		public virtual bool OnPrepareOptionsMenu(IMenu menu) { return true; }
		public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
		public virtual bool OnContextItemSelected(IMenuItem item) { return false; }

		public virtual bool OnMenuItemSelected(int featureId, IMenuItem item)
		{
			return OnOptionsItemSelected(item);
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}
	}

	public class ListActivity : Activity
	{
		private ListView _ListView;

		public virtual ListView ListView
		{
			get
			{
				if (_ListView == null)
				{
					_ListView = new ListView(this);
					SetContentView(_ListView);
				}
				return _ListView;
			}
		}

		public virtual IListAdapter ListAdapter
		{
			get { return ListView.Adapter; }
			set { ListView.Adapter = value; }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public bool AlwaysRetainTaskState { get; set; }
		public ConfigChanges ConfigurationChanges { get; set; }
		public bool HardwareAccelerated { get; set; }
		public string Icon { get; set; }
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; }
		public string Theme { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
	}

	public class Dialog : Java.Lang.Object
	{
		public Dialog(Context context)
		{
			Context = context;
		}

		public Context Context { get; }

		public bool IsShowing { get; private set; }

		public virtual void Show()
		{
			IsShowing = true;
			Device.ShowDialog(this);
		}

		public virtual void Dismiss()
		{
			IsShowing = false;
			Device.DismissDialog(this);
		}

		public virtual void Cancel()
		{
			Dismiss();
		}
	}

	public class AlertDialog : Dialog
	{
		public readonly List<Button> Buttons = new List<Button>();

		internal AlertDialog(Context context) : base(context)
		{
		}

		public string Title { get; internal set; }

		public string Message { get; internal set; }

		public View View { get; internal set; }

		public bool Cancelable { get; internal set; } = true;

		public virtual Button GetButton(int whichButton)
		{
			return Buttons.Find(b => b.Id == whichButton);
		}

		public override void Show()
		{
			base.Show();
			if (View != null)
			{
				View.DispatchAttachedToWindow();
			}
		}

		public class Builder : Java.Lang.Object
		{
			private readonly AlertDialog _Dialog;

			public Builder(Context context)
			{
				_Dialog = new AlertDialog(context);
			}

			public AlertDialog.Builder SetTitle(string title)
			{
				_Dialog.Title = title;
				return this;
			}

			public AlertDialog.Builder SetMessage(string message)
			{
				_Dialog.Message = message;
				return this;
			}

			public virtual AlertDialog.Builder SetView(View view)
			{
				_Dialog.View = view;
				return this;
			}

			public virtual AlertDialog.Builder SetCancelable(bool cancelable)
			{
				_Dialog.Cancelable = cancelable;
				return this;
			}

			private AlertDialog.Builder AddButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
			{
				Button button = new Button(_Dialog.Context) { Text = text, Id = (int)which };
				// The dialog is dismissed before the handler runs, so a handler sees IsShowing
				// false; Android's AlertDialog posts the listener call first and the dismiss after
				// it.
				button.Click += (sender, e) =>
				{
					_Dialog.Dismiss();
					if (handler != null)
					{
						handler(_Dialog, new DialogClickEventArgs((int)which));
					}
				};
				_Dialog.Buttons.Add(button);
				return this;
			}

			public AlertDialog.Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				return AddButton(DialogButtonType.Positive, text, handler);
			}

			public AlertDialog.Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				return AddButton(DialogButtonType.Negative, text, handler);
			}

			public virtual AlertDialog Create()
			{
				// Every call gives back the one dialog this builder made, whereas Android builds a
				// new AlertDialog on each Create.
				return _Dialog;
			}

			public AlertDialog Show()
			{
				_Dialog.Show();
				return _Dialog;
			}
		}
	}

	public class ProgressDialog : AlertDialog
	{
		public ProgressDialog(Context context) : base(context)
		{
		}

		public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
		{
			// The indeterminate argument is dropped here, while Android's ProgressDialog.Show
			// applies it to the dialog.
			ProgressDialog dialog = new ProgressDialog(context) { Title = title, Message = message, Cancelable = cancelable };
			dialog.Show();
			return dialog;
		}
	}
}
