// Stand-in for the Android platform: Android.Widget (text views, buttons, images, layouts, lists, adapters, pickers, toasts).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
	/// <summary>
	/// Imitates Android.Widget as in-memory objects: setting text, picking a number, entering a
	/// query or clicking an item raises the events a user would, and layout places children by
	/// width alone.
	/// </summary>
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1
	}

	public class TextView : View
	{
		private string _Text = "";
		private readonly List<ITextWatcher> _Watchers = new List<ITextWatcher>();

		public TextView(Context context) : base(context)
		{
		}

		public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public string Text
		{
			get { return _Text; }
			set
			{
				string old = _Text;
				string text = value ?? "";
				foreach (ITextWatcher watcher in _Watchers.ToList())
				{
					watcher.BeforeTextChanged(new Java.Lang.String(old), 0, old.Length, text.Length);
				}
				_Text = text;
				if (TextChanged != null)
				{
					TextChanged(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
				}
				foreach (ITextWatcher watcher in _Watchers.ToList())
				{
					watcher.OnTextChanged(new Java.Lang.String(text), 0, old.Length, text.Length);
				}
				Editable editable = new Editable(text);
				foreach (ITextWatcher watcher in _Watchers.ToList())
				{
					watcher.AfterTextChanged(editable);
				}
			}
		}

		public string Hint { get; set; }

		public virtual float TextSize { get; set; } = 14;

		public Color TextColor { get; private set; } = Color.Black;

		public virtual InputTypes InputType { get; set; }

		public ITransformationMethod TransformationMethod { get; set; }

		public virtual TextPaint Paint { get; } = new TextPaint();

		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<TextView.EditorActionEventArgs> EditorAction;

		public virtual void SetTextColor(Color color)
		{
			TextColor = color;
		}

		public virtual void SetRawInputType(InputTypes type)
		{
			InputType = type;
		}

		/// <summary>
		/// Does nothing in this stub, unlike Android, which puts the view into single-line mode.
		/// </summary>
		public virtual void SetSingleLine()
		{
		}

		public virtual void AddTextChangedListener(ITextWatcher watcher)
		{
			_Watchers.Add(watcher);
		}

		// Raises EditorAction as the keyboard's action key would; true when handled.
		public bool OnEditorAction(ImeAction action)
		{
			if (EditorAction == null)
			{
				return false;
			}
			TextView.EditorActionEventArgs args = new TextView.EditorActionEventArgs(true, action, null);
			EditorAction(this, args);
			return args.Handled;
		}

		public override int MeasureHeight(int width)
		{
			int lines = Math.Max(1, _Text.Split('\n').Length);
			return Math.Max(base.MeasureHeight(width), (int)(lines * TextSize * 3 + 30));
		}

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
			{
				Handled = handled;
				ActionId = actionId;
				Event = e;
			}

			public bool Handled { get; set; }

			public ImeAction ActionId { get; }

			public KeyEvent Event { get; }
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
		}

		public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
		}

		public Button(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public virtual Drawable Drawable { get; private set; }

		public virtual void SetImageBitmap(Bitmap bm)
		{
			Drawable = bm == null ? null : new BitmapDrawable(bm);
		}

		public virtual void SetImageResource(int resId)
		{
			SetImageBitmap(BitmapFactory.DecodeResource(Resources, resId));
		}

		/// <summary>
		/// Ignores the scale type here, unlike Android, which changes how the image is scaled in
		/// the view.
		/// </summary>
		public virtual void SetScaleType(ImageView.ScaleType scaleType)
		{
		}

		public sealed class ScaleType : Java.Lang.Object
		{
			public static ImageView.ScaleType Center { get; } = new ImageView.ScaleType();
			public static ImageView.ScaleType CenterCrop { get; } = new ImageView.ScaleType();
			public static ImageView.ScaleType CenterInside { get; } = new ImageView.ScaleType();
			public static ImageView.ScaleType FitCenter { get; } = new ImageView.ScaleType();
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}

		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public virtual Orientation Orientation { get; set; }

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			if (Orientation == Orientation.Vertical)
			{
				StackChildren(r - l);
				return;
			}
			// Gives each visible child an equal share of the width, unlike Android, which uses
			// each child's measured width and layout weight.
			List<View> visible = Children.Where(c => c.Visibility != ViewStates.Gone).ToList();
			int width = visible.Count == 0 ? 0 : (r - l) / visible.Count;
			for (int i = 0; i < visible.Count; i++)
			{
				visible[i].Layout(i * width, 0, (i + 1) * width, b - t);
			}
		}

		public override int MeasureHeight(int width)
		{
			if (Orientation == Orientation.Vertical || Children.Count == 0)
			{
				return base.MeasureHeight(width);
			}
			return Children.Max(c => c.MeasureHeight(width / Children.Count));
		}
	}

	public class ScrollView : ViewGroup
	{
		public ScrollView(Context context) : base(context)
		{
		}

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			StackChildren(r - l);
		}
	}

	public interface IListAdapter
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
	{
		public abstract int Count { get; }

		public abstract Java.Lang.Object GetItem(int position);

		public abstract long GetItemId(int position);

		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual bool IsEnabled(int position)
		{
			return true;
		}

		/// <summary>
		/// Notifies nothing in this stub, unlike Android, which tells attached lists to redraw;
		/// here BuildRows reads the adapter afresh each time.
		/// </summary>
		public virtual void NotifyDataSetChanged()
		{
		}
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this[int position] { get; }

		public override Java.Lang.Object GetItem(int position)
		{
			return this[position] as Java.Lang.Object;
		}
	}

	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView(Context context) : base(context)
		{
		}

		public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

		public AdapterView.IOnItemClickListener OnItemClickListener { get; set; }

		public bool PerformItemClick(View view, int position, long id)
		{
			bool handled = false;
			if (ItemClick != null)
			{
				ItemClick(this, new AdapterView.ItemClickEventArgs(this, view, position, id));
				handled = true;
			}
			if (OnItemClickListener != null)
			{
				OnItemClickListener.OnItemClick(this, view, position, id);
				handled = true;
			}
			return handled;
		}

		public interface IOnItemClickListener
		{
			void OnItemClick(AdapterView parent, View view, int position, long id);
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public class ListView : AdapterView
	{
		public readonly List<View> HeaderViews = new List<View>();

		public ListView(Context context) : base(context)
		{
		}

		public virtual IListAdapter Adapter { get; set; }

		public virtual void AddHeaderView(View v)
		{
			HeaderViews.Add(v);
			v.Parent = this;
		}

		// The rows as the adapter builds them now, each laid out at the list's width.
		public List<View> BuildRows()
		{
			List<View> rows = new List<View>();
			IListAdapter adapter = Adapter;
			int width = Width > 0 ? Width : Device.ScreenWidth;
			for (int i = 0; adapter != null && i < adapter.Count; i++)
			{
				View row = adapter.GetView(i, null, this);
				if (row != null)
				{
					row.Layout(0, 0, width, row.MeasureHeight(width));
				}
				rows.Add(row);
			}
			return rows;
		}

		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			StackChildren(r - l);
			foreach (View header in HeaderViews)
			{
				header.Layout(0, 0, r - l, header.MeasureHeight(r - l));
			}
		}
	}

	public class NumberPicker : LinearLayout
	{
		private int _Value;

		public NumberPicker(Context context) : base(context)
		{
		}

		public virtual int MinValue { get; set; }

		public virtual int MaxValue { get; set; }

		public virtual bool WrapSelectorWheel { get; set; }

		public virtual int Value
		{
			get { return _Value; }
			// Stores the value as given, unlike Android, which clamps it to MinValue and MaxValue,
			// or wraps it when WrapSelectorWheel is set.
			set { _Value = value; }
		}

		public event EventHandler<NumberPicker.ValueChangeEventArgs> ValueChanged;

		// Changes the value as a person spinning the wheel would, raising ValueChanged.
		public void Pick(int value)
		{
			int old = _Value;
			_Value = Math.Max(MinValue, Math.Min(MaxValue, value));
			if (ValueChanged != null)
			{
				ValueChanged(this, new NumberPicker.ValueChangeEventArgs(old, _Value));
			}
		}

		public class ValueChangeEventArgs : EventArgs
		{
			public ValueChangeEventArgs(int oldVal, int newVal)
			{
				OldVal = oldVal;
				NewVal = newVal;
			}

			public int OldVal { get; }

			public int NewVal { get; }
		}
	}

	public class SearchView : LinearLayout
	{
		public SearchView(Context context) : base(context)
		{
		}

		public string Query { get; private set; } = "";

		public string QueryHint { get; private set; }

		public event EventHandler<SearchView.QueryTextChangeEventArgs> QueryTextChange;
		public event EventHandler<SearchView.QueryTextSubmitEventArgs> QueryTextSubmit;
		public event EventHandler SearchClick;

		/// <summary>
		/// Does nothing here, unlike Android, which sets whether the view starts collapsed to its
		/// icon.
		/// </summary>
		public virtual void SetIconifiedByDefault(bool iconified)
		{
		}

		public void SetQueryHint(string hint)
		{
			QueryHint = hint;
		}

		// Sets the query as typing would, and submits it when asked.
		public void SetQuery(string query, bool submit)
		{
			if (SearchClick != null)
			{
				SearchClick(this, EventArgs.Empty);
			}
			Query = query ?? "";
			if (QueryTextChange != null)
			{
				QueryTextChange(this, new SearchView.QueryTextChangeEventArgs(true, Query));
			}
			if (submit && QueryTextSubmit != null)
			{
				QueryTextSubmit(this, new SearchView.QueryTextSubmitEventArgs(true, Query));
			}
		}

		public class QueryTextChangeEventArgs : EventArgs
		{
			public QueryTextChangeEventArgs(bool handled, string newText)
			{
				Handled = handled;
				NewText = newText;
			}

			public bool Handled { get; set; }

			public string NewText { get; }
		}

		public class QueryTextSubmitEventArgs : EventArgs
		{
			public QueryTextSubmitEventArgs(bool handled, string query)
			{
				Handled = handled;
				Query = query;
			}

			public bool Handled { get; set; }

			public string Query { get; }
		}
	}

	public class Toast : Java.Lang.Object
	{
		private readonly string _Text;

		private Toast(string text)
		{
			_Text = text;
		}

		/// <summary>
		/// Ignores context and duration in this stub; Show records the text as a device notice
		/// instead of showing it on screen for that long.
		/// </summary>
		public static Toast MakeText(Context context, string text, ToastLength duration)
		{
			return new Toast(text);
		}

		public virtual void Show()
		{
			Device.AddNotice("[Toast: " + _Text + "]");
		}
	}
}
