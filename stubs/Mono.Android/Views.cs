// Stand-in for the Android platform: Android.Views (View, ViewGroup, inflater, menus, touch and key events, display).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible = 0,
		Invisible = 4,
		Gone = 8
	}

	public enum MotionEventActions
	{
		Down = 0,
		Up = 1,
		Move = 2,
		Cancel = 3
	}

	public enum KeyEventActions
	{
		Down = 0,
		Up = 1
	}

	public enum Keycode
	{
		Enter = 66
	}

	[Flags]
	public enum ShowAsAction
	{
		Never = 0,
		IfRoom = 1,
		Always = 2,
		WithText = 4
	}

	[Flags]
	public enum SoftInput
	{
		AdjustResize = 16
	}

	public enum WindowFeatures
	{
		NoTitle = 1,
		ActionModeOverlay = 10
	}

	public enum FocusSearchDirection
	{
		Down = 130
	}

	public class ContextThemeWrapper : ContextWrapper
	{
	}

	public class MotionEvent : Java.Lang.Object
	{
		private readonly float _X;
		private readonly float _Y;

		public MotionEvent(MotionEventActions action, float x, float y)
		{
			Action = action;
			_X = x;
			_Y = y;
		}

		public MotionEventActions Action { get; set; }

		public int PointerCount
		{
			get { return 1; }
		}

		/// <summary>
		/// RawX and GetX give the same value here, whereas on Android GetX is relative to the view
		/// and RawX to the screen.
		/// </summary>
		public float RawX
		{
			get { return _X; }
		}

		public float RawY
		{
			get { return _Y; }
		}

		public float GetX()
		{
			return _X;
		}

		public float GetY()
		{
			return _Y;
		}
	}

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent(KeyEventActions action, Keycode code)
		{
			Action = action;
			KeyCode = code;
		}

		public KeyEventActions Action { get; }

		public Keycode KeyCode { get; }
	}

	public class View : Java.Lang.Object
	{
		private ViewGroup.LayoutParams _LayoutParameters;
		private bool _Attached;
		private View.IOnTouchListener _TouchListener;
		private float _X;
		private float _Y;

		public View(Context context)
		{
			Context = context;
		}

		public View(Context context, IAttributeSet attrs) : this(context)
		{
		}

		public View(Context context, IAttributeSet attrs, int defStyle) : this(context)
		{
		}

		public Context Context { get; }

		public virtual int Id { get; set; } = -1;

		public Java.Lang.Object Tag { get; set; }

		public ViewStates Visibility { get; set; }

		public virtual bool Enabled { get; set; } = true;

		public virtual bool Selected { get; set; }

		public virtual bool Activated { get; set; }

		public virtual float Alpha { get; set; } = 1;

		public string ContentDescription { get; set; }

		public ViewGroup Parent { get; internal set; }

		public int Left { get; set; }

		public int Top { get; set; }

		public int Right { get; set; }

		public int Bottom { get; set; }

		public int Width
		{
			get { return Right - Left; }
		}

		public int Height
		{
			get { return Bottom - Top; }
		}

		public int MinimumHeight { get; private set; }

		public virtual ViewGroup.LayoutParams LayoutParameters
		{
			get { return _LayoutParameters; }
			set { _LayoutParameters = value; }
		}

		public virtual Resources Resources
		{
			get { return Context != null ? Context.Resources : Resources.System; }
		}

		public virtual bool SoundEffectsEnabled { get; set; }
		public virtual bool DrawingCacheEnabled { get; set; }
		public virtual float PivotX { get; set; }
		public virtual float PivotY { get; set; }
		public virtual float Rotation { get; set; }
		public virtual float ScaleX { get; set; } = 1;
		public virtual float ScaleY { get; set; } = 1;
		public Color BackgroundColor { get; private set; }

		/// <summary>
		/// Only this view is returned, even for a ViewGroup, whereas Android lists the touchable
		/// views below it.
		/// </summary>
		public virtual IList<View> Touchables
		{
			get { return new List<View> { this }; }
		}

		public virtual View.IOnFocusChangeListener OnFocusChangeListener { get; set; }

		public event EventHandler Click;
		public event EventHandler<View.TouchEventArgs> Touch;
		// The app subscribes to KeyPress, but nothing on this stand-in raises it.
#pragma warning disable CS0067
		public event EventHandler<View.KeyEventArgs> KeyPress;
#pragma warning restore CS0067
		public event EventHandler<View.FocusChangeEventArgs> FocusChange;

		public virtual float GetX() { return _X; }
		public virtual float GetY() { return _Y; }
		public virtual void SetX(float x) { _X = x; }
		public virtual void SetY(float y) { _Y = y; }

		public virtual void SetMinimumHeight(int minHeight) { MinimumHeight = minHeight; }
		/// <summary>
		/// This method and the empty ones after it, up to SetOnTouchListener, do nothing here: no
		/// minimum width is kept, nothing is drawn, and no redraw or relayout is scheduled.
		/// </summary>
		public virtual void SetMinimumWidth(int minWidth) { }
		public virtual void SetBackgroundColor(Color color) { BackgroundColor = color; }
		public virtual void SetBackgroundDrawable(Drawable background) { }
		public virtual void SetWillNotDraw(bool willNotDraw) { }
		public virtual void Invalidate() { }
		public virtual void ForceLayout() { }
		public virtual void RequestLayout() { }
		public virtual void RefreshDrawableState() { }
		public virtual void SetOnTouchListener(View.IOnTouchListener listener) { _TouchListener = listener; }

		public virtual void Layout(int l, int t, int r, int b)
		{
			bool changed = l != Left || t != Top || r != Right || b != Bottom;
			Left = l;
			Top = t;
			Right = r;
			Bottom = b;
			OnLayout(changed, l, t, r, b);
		}

		protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
		{
		}

		// The height this view asks for when laid out at the given width.
		public virtual int MeasureHeight(int width)
		{
			if (_LayoutParameters != null && _LayoutParameters.Height > 0)
			{
				return _LayoutParameters.Height;
			}
			// Android measures with MeasureSpecs. Here a view gets its LayoutParams height if that
			// is positive, else the larger of MinimumHeight and 120, so MatchParent and
			// WrapContent both give 120 or more.
			return Math.Max(MinimumHeight, 120);
		}

		public virtual void Draw(Canvas canvas)
		{
			OnDraw(canvas);
			DispatchDraw(canvas);
		}

		protected virtual void OnDraw(Canvas canvas)
		{
		}

		protected virtual void DispatchDraw(Canvas canvas)
		{
		}

		protected virtual void OnAttachedToWindow()
		{
		}

		protected virtual void OnDetachedFromWindow()
		{
		}

		internal virtual void DispatchAttachedToWindow()
		{
			if (!_Attached)
			{
				_Attached = true;
				OnAttachedToWindow();
			}
		}

		public virtual View FindViewById(int id)
		{
			return Id == id ? this : null;
		}

		public T FindViewById<T>(int id) where T : View
		{
			return FindViewById(id) as T;
		}

		public View FindViewWithTag(Java.Lang.Object tag)
		{
			return Descendants().FirstOrDefault(v => v.Tag != null && v.Tag.Equals(tag));
		}

		// This view and every view below it, in drawing order.
		public IEnumerable<View> Descendants()
		{
			yield return this;
			ViewGroup group = this as ViewGroup;
			if (group != null)
			{
				foreach (View child in group.Children.ToList())
				{
					foreach (View view in child.Descendants())
					{
						yield return view;
					}
				}
			}
		}

		/// <summary>
		/// No focus search is made, whereas Android returns the nearest focusable view in that
		/// direction.
		/// </summary>
		public virtual View FocusSearch(FocusSearchDirection direction)
		{
			return null;
		}

		/// <summary>
		/// Always succeeds without checking whether the view can take focus, and the view that held
		/// focus is not told it lost it, unlike Android.
		/// </summary>
		public bool RequestFocus()
		{
			SetFocus(true);
			return true;
		}

		public virtual void ClearFocus()
		{
			SetFocus(false);
		}

		// Gives or takes the focus, raising FocusChange.
		public void SetFocus(bool hasFocus)
		{
			if (FocusChange != null)
			{
				FocusChange(this, new View.FocusChangeEventArgs(true, hasFocus));
			}
			if (OnFocusChangeListener != null)
			{
				OnFocusChangeListener.OnFocusChange(this, hasFocus);
			}
		}

		public bool PerformClick()
		{
			if (Click == null)
			{
				return false;
			}
			Click(this, EventArgs.Empty);
			return true;
		}

		// Delivers a touch as Android does: Touch handlers or the touch listener first, then OnTouchEvent.
		public virtual bool DispatchTouchEvent(MotionEvent e)
		{
			if (Touch != null)
			{
				View.TouchEventArgs args = new View.TouchEventArgs(true, e);
				Touch(this, args);
				if (args.Handled)
				{
					return true;
				}
			}
			if (_TouchListener != null && _TouchListener.OnTouch(this, e))
			{
				return true;
			}
			return OnTouchEvent(e);
		}

		public virtual bool OnTouchEvent(MotionEvent e)
		{
			if (Click == null || !Enabled)
			{
				return false;
			}
			// An Up alone performs the click, with no Down before it and no check that it falls
			// inside the view, both of which Android requires.
			if (e.Action == MotionEventActions.Up)
			{
				PerformClick();
			}
			return true;
		}

		public interface IOnTouchListener
		{
			bool OnTouch(View v, MotionEvent e);
		}

		public interface IOnFocusChangeListener
		{
			void OnFocusChange(View v, bool hasFocus);
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(bool handled, MotionEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public MotionEvent Event { get; }
		}

		public class KeyEventArgs : EventArgs
		{
			public KeyEventArgs(bool handled, KeyEvent e)
			{
				Handled = handled;
				Event = e;
			}

			public bool Handled { get; set; }

			public KeyEvent Event { get; }
		}

		public class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs(bool handled, bool hasFocus)
			{
				Handled = handled;
				HasFocus = hasFocus;
			}

			public bool Handled { get; set; }

			public bool HasFocus { get; }
		}
	}

	public abstract class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		public int ChildCount
		{
			get { return Children.Count; }
		}

		public View GetChildAt(int index)
		{
			return index >= 0 && index < Children.Count ? Children[index] : null;
		}

		public virtual void AddView(View child)
		{
			AddView(child, -1);
		}

		public virtual void AddView(View child, int index)
		{
			// A child that already has a parent is moved here, whereas Android throws
			// IllegalStateException instead.
			if (child.Parent != null)
			{
				child.Parent.RemoveView(child);
			}
			child.Parent = this;
			// An index past the end appends, whereas Android throws IndexOutOfBoundsException.
			if (index < 0 || index > Children.Count)
			{
				Children.Add(child);
			}
			else
			{
				Children.Insert(index, child);
			}
		}

		public virtual void AddView(View child, ViewGroup.LayoutParams layoutParams)
		{
			child.LayoutParameters = layoutParams;
			AddView(child);
		}

		public virtual void RemoveView(View view)
		{
			if (Children.Remove(view))
			{
				view.Parent = null;
			}
		}

		public virtual void RemoveAllViews()
		{
			foreach (View child in Children)
			{
				child.Parent = null;
			}
			Children.Clear();
		}

		public override View FindViewById(int id)
		{
			return Descendants().FirstOrDefault(v => v.Id == id);
		}

		// Draws the children unless the canvas records one view at a time.
		protected override void DispatchDraw(Canvas canvas)
		{
			if (canvas.DrawsChildren)
			{
				foreach (View child in Children.ToList())
				{
					child.Draw(canvas);
				}
			}
		}

		protected abstract override void OnLayout(bool changed, int l, int t, int r, int b);

		internal override void DispatchAttachedToWindow()
		{
			base.DispatchAttachedToWindow();
			foreach (View child in Children.ToList())
			{
				child.DispatchAttachedToWindow();
			}
		}

		// Lays the children out one below the other across the full width (LinearLayout, ScrollView).
		protected void StackChildren(int width)
		{
			int y = 0;
			foreach (View child in Children.ToList())
			{
				if (child.Visibility == ViewStates.Gone)
				{
					continue;
				}
				int h = child.MeasureHeight(width);
				child.Layout(0, y, width, y + h);
				y += h;
			}
		}

		public override int MeasureHeight(int width)
		{
			int total = Children.Where(c => c.Visibility != ViewStates.Gone).Sum(c => c.MeasureHeight(width));
			return Math.Max(base.MeasureHeight(width), total);
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int FillParent = -1;
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; set; }

			public int Height { get; set; }
		}
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		string TitleFormatted { get; }
		bool IsEnabled { get; }
		bool IsVisible { get; }
		IMenuItem SetEnabled(bool enabled);
		IMenuItem SetVisible(bool visible);
		IMenuItem SetTitle(string title);
		void SetShowAsAction(ShowAsAction actionEnum);
		IMenuItem SetShowAsActionFlags(ShowAsAction actionEnum);
	}

	public interface IMenu
	{
		int Size();
		IMenuItem GetItem(int index);
		IMenuItem Add(Java.Lang.ICharSequence title);
		IMenuItem Add(int groupId, int itemId, int order, string title);
		void Clear();
	}

	public static class IMenuExtensions
	{
		public static IMenuItem Add(this IMenu menu, string title)
		{
			return menu.Add(new Java.Lang.String(title));
		}
	}

	public class MenuItem : Java.Lang.Object, IMenuItem
	{
		public MenuItem(int itemId, string title)
		{
			ItemId = itemId;
			TitleFormatted = title;
		}

		public int ItemId { get; }
		public string TitleFormatted { get; private set; }
		public bool IsEnabled { get; private set; } = true;
		public bool IsVisible { get; private set; } = true;

		public IMenuItem SetEnabled(bool enabled)
		{
			IsEnabled = enabled;
			return this;
		}

		public IMenuItem SetVisible(bool visible)
		{
			IsVisible = visible;
			return this;
		}

		public IMenuItem SetTitle(string title)
		{
			TitleFormatted = title;
			return this;
		}

		/// <summary>
		/// Ignored, so no action bar shows the item.
		/// </summary>
		public void SetShowAsAction(ShowAsAction actionEnum)
		{
		}

		public IMenuItem SetShowAsActionFlags(ShowAsAction actionEnum)
		{
			return this;
		}

		public override string ToString()
		{
			return TitleFormatted;
		}
	}

	// The options menu of one Activity.
	public class Menu : Java.Lang.Object, IMenu
	{
		public readonly List<MenuItem> Items = new List<MenuItem>();

		public Menu(Context context)
		{
		}

		public int Size()
		{
			return Items.Count;
		}

		public IMenuItem GetItem(int index)
		{
			return Items[index];
		}

		public IMenuItem Add(Java.Lang.ICharSequence title)
		{
			return Add(0, 0, 0, title == null ? "" : title.ToString());
		}

		public IMenuItem Add(int groupId, int itemId, int order, string title)
		{
			MenuItem item = new MenuItem(itemId, title);
			Items.Add(item);
			return item;
		}

		public void Clear()
		{
			Items.Clear();
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		private readonly Context _Context;

		private LayoutInflater(Context context)
		{
			_Context = context;
		}

		public static LayoutInflater From(Context context)
		{
			return new LayoutInflater(context);
		}

		public static LayoutInflater FromContext(Context context)
		{
			return new LayoutInflater(context);
		}

		public virtual View Inflate(int resource, ViewGroup root)
		{
			return Inflate(resource, root, root != null);
		}

		public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
		{
			View view = LayoutBuilder.Build(_Context, resource);
			if (root != null && attachToRoot)
			{
				root.AddView(view);
				return root;
			}
			return view;
		}
	}

	public class Display : Java.Lang.Object
	{
		public virtual int Orientation
		{
			// Rotation is always 0, and the metrics and size below come from the fixed screen,
			// whatever the window.
			get { return 0; }
		}

		public virtual void GetMetrics(DisplayMetrics outMetrics)
		{
			DisplayMetrics fixedMetrics = Resources.System.DisplayMetrics;
			outMetrics.WidthPixels = fixedMetrics.WidthPixels;
			outMetrics.HeightPixels = fixedMetrics.HeightPixels;
			outMetrics.Density = fixedMetrics.Density;
			outMetrics.DensityDpi = fixedMetrics.DensityDpi;
		}

		public virtual void GetSize(Point outSize)
		{
			outSize.X = Device.ScreenWidth;
			outSize.Y = Device.ScreenHeight;
		}
	}

	public interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	public class WindowManager : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display();
	}
}

namespace Android.Views.InputMethods
{
	public enum ImeAction
	{
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6
	}
}
