/*
 * Menu icon view with an optional number badge drawn over one corner. MenuElement holds one
 * ImageView child for the icon, runs its Tapped action on click and dims itself while a finger is
 * down. The MenuElementBadge is never added as a child view. Instead the element positions it in
 * LayoutSubViews and paints it from its own Draw. UpdateBadge passes the badge to its UpdateAction
 * and then requests a redraw.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.Util;

namespace uk.co.RenbeFen
{
	public class MenuElement : ViewGroup
	{
		public bool Selected = false;
		public Action Tapped { get; set;} 
		private int _ImageResource;
		public int ImageResource
		{
			get{ return _ImageResource; }
			// Setting the image again removes the icon view before re-adding it, so the element
			// keeps a single icon child.
			set
			{
				if(IconImage == null)
				{
					IconImage = new ImageView (Context);
				}
				else
				{
					this.RemoveView (IconImage);
				}
				_ImageResource = value;
				IconImage.SetImageResource (value);
				AddView (IconImage);
			}
		}
		private ImageView IconImage;
		private MenuElementBadge _Badge;
		public Action<MenuElementBadge> Badge
		{
			// A null value is ignored. A non-null one discards any existing badge and creates a
			// new one positioned at the top right.
			set
			{
				if(value != null)
				{
					if(_Badge != null)
					{
						this.RemoveView(_Badge);
						this.Touchables.Remove(_Badge);
					}

					_Badge = new MenuElementBadge (Context);

					_Badge.UpdateAction = value;
					_Badge.Position = MenuElementBadge.PositionOnParent.TopRight;
					
					this.Invalidate();

					this.RequestLayout();
					_Badge.RequestLayout();
					
					_Badge.Invalidate();
				}
			}
		}
		/// <summary>
		/// Sets the count directly without running the badge's UpdateAction. Does nothing when
		/// there is no badge.
		/// </summary>
		public void SetBadgeValue(int value)
		{
			if(_Badge != null)
			{
				_Badge.Value = value;
				_Badge.RefreshDrawableState();
				_Badge.Invalidate();
				this.Invalidate();
				_Badge.ForceLayout();
			}
		}

		//CONSTRUCTORS
		public MenuElement (Android.Content.Context context, 
		                    int imageResource, 
		                    Action tapAction, 
		                    Action<MenuElementBadge> badgeAction) : base (context)
		{
			IconImage = new ImageView (Context);
			ImageResource = imageResource;
			Tapped = tapAction;
			if(badgeAction != null)
			Badge = badgeAction;

			Initialize ();
		}
		public MenuElement (Android.Content.Context context) : base (context)
		{
			Initialize ();
		}
		public MenuElement (Android.Content.Context context, IAttributeSet attrs) : base (context, attrs) 
		{
			Initialize ();
		}
		public MenuElement (Android.Content.Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) {
			Initialize ();
		}

		private void Initialize ()
		{
			Click += MenuElementTapped;

			SetWillNotDraw(false);
		}


		//EVENT HANDLERS
		public override bool OnTouchEvent (MotionEvent e)
		{
			// Selected is true only for a Down event, and any later move, up or cancel event
			// clears it. Draw turns it into the 0.7 alpha press effect.
			Selected = e.Action == MotionEventActions.Down;
			Invalidate();
			return base.OnTouchEvent(e);
		}
		private void MenuElementTapped (object o, EventArgs e)
		{
			if(Tapped != null)
				Tapped ();
		}

		public void UpdateBadge()
		{
			if(_Badge != null)
				_Badge.Update();
		}
		//LAYOUT
		protected override void OnLayout (bool changed, int left, int top, int right, int bottom)
		{
			LayoutSubViews(left, top, right, bottom);

		}
		private void LayoutSubViews (int left, int top, int right, int bottom)
		{
			
			// The icon is laid out as a square at the top left whose side is the element's width.
			if(IconImage != null)
			IconImage.Layout(0, 0, right - left, right - left);

			// The badge square takes the element's full height. For a 120 × 120 element in the
			// TopRight position, x is 120 − 120 = 0, so the badge covers the whole element.
			int badgeSize = bottom - top;
			int xPosition = 0;
			int yPosition = 0;

			if(_Badge != null)
			{
				switch (_Badge.Position) {
				case MenuElementBadge.PositionOnParent.TopLeft:
					xPosition = 0;
					yPosition = 0;
					break;

//Default starting position of badge:

				case MenuElementBadge.PositionOnParent.TopRight:
					xPosition = Width - badgeSize;
					yPosition = 0;
					break;

				case MenuElementBadge.PositionOnParent.BottomLeft:
					xPosition = 0;
					yPosition = Height - badgeSize;
					break;

				case MenuElementBadge.PositionOnParent.BottomRight:
					xPosition = Width - badgeSize;
					yPosition = Height - badgeSize;
					break;
				default:
					break;
				}
				
				_Badge.Layout(xPosition, yPosition, xPosition + badgeSize, yPosition + badgeSize);
				_Badge.Invalidate();
			}

			
			Invalidate();
		}
		/// <summary>
		/// The badge is drawn straight onto this element's canvas after the element's own content,
		/// because it is not part of the view hierarchy.
		/// </summary>
		public override void Draw (global::Android.Graphics.Canvas canvas)
		{
			base.Draw (canvas);
			if(Selected)
			{
				Alpha = 0.7f;
			}
			else
			{
				Alpha = 1;
			}
			if(_Badge != null)
			{
				_Badge.Draw(canvas);
			}
			
		}
		protected override void OnDraw (global::Android.Graphics.Canvas canvas)
		{
			if(Selected)
			{
				Alpha = 0.7f;
			}
			else
			{
				Alpha = 1;
			}

			if(_Badge != null)
			{

				if(_Badge.Value != 0 ||
				   _Badge.ShowOnZero)
				{
					_Badge.Invalidate();

					Paint p = new Paint(PaintFlags.AntiAlias){Color = new Color(255, 0, 0, 1)};
					p.SetStyle(Paint.Style.FillAndStroke); 
				}
			}


		}
	}

	/// <summary>
	/// Count label owned and drawn by a MenuElement. Its Position is read by the parent's layout.
	/// </summary>
	public class MenuElementBadge : Android.Views.View
	{
		public Action<MenuElementBadge> UpdateAction { get; set;}

		public bool ShowOnZero = false;

		public enum PositionOnParent
		{
			TopLeft,
			TopRight,
			BottomLeft,
			BottomRight
		}

		private int _Value;
		public int Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				Invalidate();
			}
		}
		public PositionOnParent Position = PositionOnParent.TopRight;

		private Paint backgroundPainter;
		private Paint textPainter;

		public MenuElementBadge(Context context) : base(context)
		{
			
			Initialize ();
		}
		public MenuElementBadge(Context context, IAttributeSet attrs) : base(context, attrs) 
		{
			
			Initialize ();
		}
		public MenuElementBadge (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) 
		{
			
			Initialize ();
		}
		private void Initialize ()
		{
			SetWillNotDraw(false);
			backgroundPainter = new Paint(PaintFlags.AntiAlias);
			backgroundPainter.Color = Color.Red;
			backgroundPainter.SetStyle(Paint.Style.FillAndStroke); 
			
			textPainter = new Paint(PaintFlags.AntiAlias | PaintFlags.FakeBoldText);
			textPainter.Color = Color.Gray;
			textPainter.SetStyle(Paint.Style.FillAndStroke);

		}

		public override void Draw (global::Android.Graphics.Canvas canvas)
		{
			base.Draw (canvas);
			if(Value != 0 || 
			   ShowOnZero)
			{
				// Text size and position scale with the badge height. For a height of 90 the text
				// is 20 px high, with its baseline 37.8 px down and its centre 60% of the way
				// across.
				textPainter.TextSize = Height / 4.5f;

				float textWidth = textPainter.MeasureText(Value.ToString());

				float xPos = ((Right - Left) * 0.6f) - textWidth / 2f;
				float yPos = Height * 0.42f;
				// ShowOnZero lets zero pass the outer check, but only positive values produce
				// text.
				if(Value > 0)
				canvas.DrawText(Value.ToString(), xPos, (float)yPos, textPainter);
			}

			

		}
		/// <summary>
		/// Lets the owner refresh the badge through UpdateAction, then requests a redraw.
		/// </summary>
		public void Update()
		{
			if(UpdateAction != null)
				UpdateAction (this);
			Invalidate();
		}
	}
}
