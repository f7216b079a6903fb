// The host's part: runs the app on the Android stand-in and drives it as a person would, reading each screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace AndroidHost
{
	public class Host
	{
		public static readonly TimeSpan WaitTimeout = TimeSpan.FromSeconds(30);
		private readonly List<string> _Notices = new List<string>();

		// One line of the screen: a view (or dialog button) and the text shown for it.
		private class Entry
		{
			public string Text;
			public string Line;
			public View View;
			public ListView List;
			public int Position = -1;
			public View Row;
		}

		// Creates the app's [Application] class and runs its OnCreate on this (the UI) thread.
		public Host(Assembly app)
		{
			App = app;
			Device.Reset();
			Device.App = app;
			Device.BecomeUiThread();
			Type applicationType = app.GetTypes().FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttributes(typeof(ApplicationAttribute), false).Length > 0);
			if (applicationType != null)
			{
				Application application = (Application)Activator.CreateInstance(applicationType, IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
				Device.Application = application;
				application.OnCreate();
			}
			Device.RecordBaseThreads();
		}

		public Assembly App { get; }

		public Activity Top
		{
			get { return Device.Top; }
		}

		#region Starting screens

		// Starts the Activity marked [Activity(MainLauncher = true)].
		public Activity StartLauncher()
		{
			Type launcher = App.GetTypes().FirstOrDefault(t =>
			{
				ActivityAttribute attribute = (ActivityAttribute)Attribute.GetCustomAttribute(t, typeof(ActivityAttribute));
				return attribute != null && attribute.MainLauncher;
			});
			if (launcher == null)
			{
				throw new InvalidOperationException("The app has no Activity with MainLauncher = true");
			}
			return Start(launcher);
		}

		public Activity Start(Type activityType, Intent intent = null)
		{
			Activity activity = Device.Launch(activityType, intent);
			Device.RunPending();
			return activity;
		}

		#endregion

		#region Commands

		// Runs one typed command and returns the screen after it.
		public string Run(string commandLine)
		{
			string line = (commandLine ?? "").Trim();
			int space = line.IndexOf(' ');
			string verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
			string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
			switch (verb)
			{
				case "":
				case "screen":
					return Screen();
				case "tap":
					return Tap(rest);
				case "icon":
					return Tap(rest, true);
				case "menu":
					return Menu(rest);
				case "type":
					string field;
					string text;
					SplitField(rest, out field, out text);
					return Type(field, text);
				case "back":
					return Back();
				case "wait":
					return Wait();
				case "pick":
					return Pick(rest.Trim('"'));
				case "quit":
					return "";
				default:
					return "[unknown command: " + verb + "; use screen, tap TEXT, icon TEXT, menu TITLE, type FIELD TEXT, back, wait, pick FILE, quit]";
			}
		}

		// FIELD is one word, or several in double quotes.
		private static void SplitField(string rest, out string field, out string text)
		{
			if (rest.StartsWith("\"") && rest.IndexOf('"', 1) > 0)
			{
				int end = rest.IndexOf('"', 1);
				field = rest.Substring(1, end - 1);
				text = rest.Substring(end + 1).TrimStart();
				return;
			}
			int space = rest.IndexOf(' ');
			field = space < 0 ? rest : rest.Substring(0, space);
			text = space < 0 ? "" : rest.Substring(space + 1);
		}

		// Runs an action of a command as the UI thread would, then the UI work it queued.
		private string Do(Func<string> action)
		{
			_Notices.Clear();
			string message = null;
			try
			{
				message = action();
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				message = Device.Unhandled(inner);
			}
			Device.RunPending();
			string screen = Screen();
			return message == null ? screen : screen + Environment.NewLine + message;
		}

		// ICON touches the left-hand square of the row (as wide as the row is high) instead of its middle.
		public string Tap(string text, bool icon = false)
		{
			return Do(() =>
			{
				Entry entry = Find(AllEntries(), text);
				if (entry == null)
				{
					return "[nothing to tap shows \"" + text + "\"]";
				}
				if (!entry.View.Enabled)
				{
					return "[\"" + entry.Text + "\" is disabled]";
				}
				for (View view = entry.View; view != null; view = view == entry.Row ? null : view.Parent)
				{
					float x = icon ? view.Height / 2f : view.Width / 2f;
					if (view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, x, view.Height / 2f)))
					{
						view.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, x, view.Height / 2f));
						return null;
					}
				}
				// The row's position is passed as the item id too, unlike a real tap on an Android
				// list, which passes the adapter's GetItemId for that position, so an item click
				// handler that reads the id gets the row index here.
				if (entry.List != null && entry.List.PerformItemClick(entry.Row, entry.Position, entry.Position))
				{
					return null;
				}
				return "[nothing responded to \"" + entry.Text + "\"]";
			});
		}

		public string Type(string field, string text)
		{
			return Do(() =>
			{
				List<Entry> fields = AllEntries().Where(e => e.View is EditText || e.View is NumberPicker || e.View is SearchView).ToList();
				Entry entry = fields.FirstOrDefault(e => FieldNames(e).Any(n => string.Equals(n, field, StringComparison.OrdinalIgnoreCase)))
					?? fields.FirstOrDefault(e => FieldNames(e).Any(n => n.IndexOf(field, StringComparison.OrdinalIgnoreCase) >= 0));
				if (entry == null)
				{
					return "[no field \"" + field + "\"]";
				}
				if (entry.View is NumberPicker)
				{
					int value;
					if (!int.TryParse(text, out value))
					{
						return "[\"" + text + "\" is not a number]";
					}
					((NumberPicker)entry.View).Pick(value);
					return null;
				}
				if (entry.View is SearchView)
				{
					((SearchView)entry.View).SetQuery(text, true);
					return null;
				}
				EditText edit = (EditText)entry.View;
				edit.Text = text;
				edit.OnEditorAction(ImeAction.Done);
				edit.SetFocus(false);
				return null;
			});
		}

		public string Menu(string title)
		{
			return Do(() =>
			{
				Activity top = Top;
				IEnumerable<MenuItem> items = top == null || top.Menu == null ? Enumerable.Empty<MenuItem>() : top.Menu.Items.Where(i => i.IsVisible);
				MenuItem item = items.FirstOrDefault(i => string.Equals(i.TitleFormatted, title, StringComparison.OrdinalIgnoreCase))
					?? items.FirstOrDefault(i => (i.TitleFormatted ?? "").IndexOf(title, StringComparison.OrdinalIgnoreCase) >= 0);
				if (item == null)
				{
					return "[no menu item \"" + title + "\"]";
				}
				if (!item.IsEnabled)
				{
					return "[menu item \"" + item.TitleFormatted + "\" is disabled]";
				}
				top.OnMenuItemSelected(0, item);
				return null;
			});
		}

		public string Back()
		{
			return Do(() =>
			{
				Activity top = Top;
				if (top == null)
				{
					return "[no screen]";
				}
				Dialog dialog = ShownDialogs(top).LastOrDefault();
				if (dialog != null)
				{
					if (dialog is AlertDialog && !((AlertDialog)dialog).Cancelable)
					{
						return null;
					}
					dialog.Cancel();
					return null;
				}
				top.OnBackPressed();
				return null;
			});
		}

		// Lets background work finish and runs the UI work it queues.
		public string Wait()
		{
			return Do(() =>
			{
				Device.Settle(WaitTimeout, TimeSpan.FromMilliseconds(200));
				return null;
			});
		}

		// Answers a pending gallery or camera request with the given picture file.
		public string Pick(string file)
		{
			return Do(() =>
			{
				if (Device.Pending == null)
				{
					return "[nothing is waiting for a picture]";
				}
				if (!System.IO.File.Exists(file))
				{
					return "[no file " + file + "]";
				}
				Device.AnswerPending(file);
				return null;
			});
		}

		#endregion

		#region Reading the screen

		// The current screen as text: title, menu, views, dialogs, requests to other apps and recent messages.
		public string Screen()
		{
			StringBuilder screen = new StringBuilder();
			Activity top = Top;
			if (top == null)
			{
				return "[no screen]";
			}
			screen.AppendLine("== " + top.Title + " ==");
			if (top.Menu != null)
			{
				List<string> items = top.Menu.Items.Where(i => i.IsVisible && i.IsEnabled).Select(i => i.TitleFormatted).ToList();
				if (items.Count > 0)
				{
					screen.AppendLine("[Menu: " + string.Join(" | ", items) + "]");
				}
			}
			foreach (Entry entry in ContentEntries(top))
			{
				screen.AppendLine(entry.Line);
			}
			foreach (Dialog dialog in ShownDialogs(top))
			{
				AlertDialog alert = dialog as AlertDialog;
				if (alert is ProgressDialog)
				{
					screen.AppendLine("[Working: " + alert.Message + "]");
					continue;
				}
				if (alert == null)
				{
					continue;
				}
				screen.AppendLine("+-- " + (alert.Title ?? "Dialog") + " --");
				foreach (Entry entry in DialogEntries(alert))
				{
					screen.AppendLine("| " + entry.Line);
				}
			}
			if (Device.Pending != null)
			{
				screen.AppendLine(Device.Pending.ToString());
			}
			_Notices.AddRange(Device.TakeNotices());
			foreach (string notice in _Notices)
			{
				screen.AppendLine(notice);
			}
			return screen.ToString().TrimEnd();
		}

		private static IEnumerable<Dialog> ShownDialogs(Activity top)
		{
			return Device.Dialogs.ToList().Where(d => d.IsShowing && (d.Context == top || !(d.Context is Activity) || !Device.Activities.Contains((Activity)d.Context)));
		}

		// What can be tapped or typed into: the shown dialogs first (they sit on top), then the screen.
		private List<Entry> AllEntries()
		{
			Activity top = Top;
			List<Entry> entries = new List<Entry>();
			if (top == null)
			{
				return entries;
			}
			foreach (AlertDialog dialog in ShownDialogs(top).OfType<AlertDialog>())
			{
				entries.AddRange(DialogEntries(dialog));
			}
			entries.AddRange(ContentEntries(top));
			return entries;
		}

		private static List<Entry> ContentEntries(Activity top)
		{
			List<Entry> entries = new List<Entry>();
			View root = top.ContentView;
			if (root != null)
			{
				root.Layout(0, 0, Device.ScreenWidth, Device.ScreenHeight);
				AddView(entries, root, null, -1, null);
			}
			return entries;
		}

		private static List<Entry> DialogEntries(AlertDialog dialog)
		{
			List<Entry> entries = new List<Entry>();
			if (!string.IsNullOrEmpty(dialog.Message))
			{
				entries.Add(new Entry { Text = "", Line = dialog.Message, View = null });
			}
			if (dialog.View != null)
			{
				dialog.View.Layout(0, 0, Device.ScreenWidth, dialog.View.MeasureHeight(Device.ScreenWidth));
				AddView(entries, dialog.View, null, -1, null);
			}
			foreach (Button button in dialog.Buttons)
			{
				entries.Add(new Entry { Text = button.Text, Line = "[" + button.Text + "]", View = button });
			}
			return entries;
		}

		private static void AddView(List<Entry> entries, View view, ListView list, int position, View row)
		{
			if (view == null || view.Visibility != ViewStates.Visible)
			{
				return;
			}
			string text = TextOf(view);
			if (text.Length > 0)
			{
				entries.Add(new Entry { Text = text, Line = text, View = view, List = list, Position = position, Row = row });
			}
			ListView listView = view as ListView;
			if (listView != null)
			{
				foreach (View header in listView.HeaderViews)
				{
					AddView(entries, header, list, position, row);
				}
				List<View> rows = listView.BuildRows();
				for (int i = 0; i < rows.Count; i++)
				{
					int first = entries.Count;
					AddView(entries, rows[i], listView, i, rows[i]);
					for (int j = first; j < entries.Count; j++)
					{
						entries[j].Line = (j == first ? "- " : "  ") + entries[j].Line;
					}
				}
				return;
			}
			ViewGroup group = view as ViewGroup;
			for (int i = 0; group != null && !(view is NumberPicker) && !(view is SearchView) && i < group.ChildCount; i++)
			{
				AddView(entries, group.GetChildAt(i), list, position, row);
			}
		}

		private static string TextOf(View view)
		{
			List<string> parts = new List<string>();
			EditText edit = view as EditText;
			TextView textView = view as TextView;
			if (edit != null)
			{
				bool password = edit.TransformationMethod is PasswordTransformationMethod || edit.InputType.HasFlag(InputTypes.TextVariationPassword);
				parts.Add("[" + (edit.Hint ?? IdName(edit) ?? "") + ": " + (password ? new string('*', edit.Text.Length) : edit.Text) + "]");
			}
			else if (view is Button)
			{
				parts.Add("[" + textView.Text + "]");
			}
			else if (textView != null)
			{
				parts.Add(textView.Text);
			}
			else if (view is NumberPicker)
			{
				parts.Add("[" + (IdName(view) ?? "Number") + ": " + ((NumberPicker)view).Value + "]");
			}
			else if (view is SearchView)
			{
				parts.Add("[" + (((SearchView)view).QueryHint ?? "Search") + ": " + ((SearchView)view).Query + "]");
			}
			else if (!string.IsNullOrEmpty(view.ContentDescription))
			{
				parts.Add(view.ContentDescription);
			}
			foreach (string drawn in DrawnText(view))
			{
				if (!parts.Contains(drawn))
				{
					parts.Add(drawn);
				}
			}
			return string.Join(" ", parts.Where(p => !string.IsNullOrEmpty(p)));
		}

		// The text a view draws on a Canvas (its children are read separately).
		private static List<string> DrawnText(View view)
		{
			using (Android.Graphics.Canvas canvas = new Android.Graphics.Canvas { DrawsChildren = false })
			{
				try
				{
					view.Draw(canvas);
				}
				catch (Exception)
				{
				}
				return canvas.Texts;
			}
		}

		private static string IdName(View view)
		{
			return view.Id > 0 ? Device.ResourceName(view.Id, "Id") : null;
		}

		// The names a person might call a field by: hint, tag, id name and the label before it.
		private static IEnumerable<string> FieldNames(Entry entry)
		{
			View view = entry.View;
			TextView text = view as TextView;
			if (text != null && text.Hint != null)
			{
				yield return text.Hint;
			}
			if (view is SearchView && ((SearchView)view).QueryHint != null)
			{
				yield return ((SearchView)view).QueryHint;
			}
			if (view.Tag != null)
			{
				yield return view.Tag.ToString();
			}
			string id = IdName(view);
			if (id != null)
			{
				yield return id;
			}
			for (View child = view; child != null && child.Parent != null && child != entry.Row; child = child.Parent)
			{
				ViewGroup parent = child.Parent;
				for (int i = IndexOf(parent, child) - 1; i >= 0; i--)
				{
					TextView label = parent.GetChildAt(i) as TextView;
					if (label != null && !(label is EditText) && !string.IsNullOrEmpty(label.Text))
					{
						yield return label.Text;
						yield break;
					}
				}
			}
			if (entry.Row != null)
			{
				foreach (string drawn in DrawnText(entry.Row))
				{
					yield return drawn;
				}
			}
		}

		private static int IndexOf(ViewGroup parent, View child)
		{
			for (int i = 0; i < parent.ChildCount; i++)
			{
				if (parent.GetChildAt(i) == child)
				{
					return i;
				}
			}
			return -1;
		}

		// The entry whose text is the given text, else the first that contains it (case-insensitive).
		private static Entry Find(List<Entry> entries, string text)
		{
			List<Entry> candidates = entries.Where(e => e.View != null).ToList();
			return candidates.FirstOrDefault(e => string.Equals(e.Text.Trim('[', ']'), text, StringComparison.OrdinalIgnoreCase))
				?? candidates.FirstOrDefault(e => e.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
		}

		#endregion
	}
}
