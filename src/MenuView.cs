/*
 * Main menu screen made of a grid of MenuElement icons above a footer bar, over a background
 * bitmap. MenuScrollView keeps its icons in a list and adds them as child views only when it is
 * attached to a window. It places each icon in a grid cell computed from its index and from the
 * column count, icon size and spacing in InterfaceLayer.VisualElements. MenuView owns one
 * MenuScrollView and one HeaderFooter, forwards Add, Remove, Clear and UpdateBadges to the grid,
 * and splits its height between the grid and the footer.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.OS;
using Android.Graphics;
using Android.Widget;

namespace uk.co.RenbeFen
{
	public class MenuScrollView : ViewGroup
	{

		/// <summary>
		/// The list behind the grid. Add, Remove and Clear change only this list, and the child
		/// views follow it on the next attach to a window.
		/// </summary>
		private List<MenuElement> touchableList;

		public MenuScrollView (Context c) : base(c)
		{
			Initialize ();
		}

		protected override void OnAttachedToWindow ()
		{
			// Rebuilds the children from touchableList, so icons added or removed since the last
			// attach appear or disappear.
			RemoveAllViews();
			foreach(MenuElement e in touchableList)
				AddView(e);
			
			base.OnAttachedToWindow ();
		}
		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			for(int i = 0; i < touchableList.Count; i++)
			{
				Rect iconCoords = CoordsFromIndex(i);
				// The Rect from CoordsFromIndex holds the icon size in its Right and Bottom
				// fields, so they are added to Left and Top to get the icon's edges.
				touchableList[i].Layout(iconCoords.Left, iconCoords.Top, iconCoords.Left + iconCoords.Right, iconCoords.Top + iconCoords.Bottom);
			}	
		}

		private Rect CoordsFromIndex (int index)
		{
			int iconsInARow = InterfaceLayer.VisualElements.GetIconColumnCount;
			
			int iconSize = InterfaceLayer.VisualElements.GetIconPixelsSize + InterfaceLayer.VisualElements.GetIconSpacingSize;
			// Example with 3 columns, 100 px icons and 10 px spacing: each cell is 110 px, so
			// index 4 falls at column 1, row 1 and the icon starts at (120, 120) as a 100 px
			// square.
			int x = index % iconsInARow;
			int y = index / iconsInARow;
			return new Rect(x * iconSize + InterfaceLayer.VisualElements.GetIconSpacingSize, y * iconSize + InterfaceLayer.VisualElements.GetIconSpacingSize, InterfaceLayer.VisualElements.GetIconPixelsSize, InterfaceLayer.VisualElements.GetIconPixelsSize);
		}
		
		private void Initialize()
		{
			touchableList = new List<MenuElement>();
		}
		
		public void Clear()
		{
			touchableList.Clear();
		}
		public MenuElement Add(string name,
		                       int imageResource, 
		                       Action tapAction, 
		                       Action<MenuElementBadge> badgeAction)
		{
			MenuElement newTouchable = 
					new MenuElement(Context, imageResource, tapAction, badgeAction);

			newTouchable.ContentDescription = name;
			touchableList.Add(newTouchable);
			return newTouchable;
		}

		/// <summary>
		/// Removes and returns the first icon with the given image resource, or returns null when
		/// none matches.
		/// </summary>
		public MenuElement Remove(int imageResource)
		{	
			MenuElement element = null;

			foreach(MenuElement e in touchableList)
			{
				if(e.ImageResource == imageResource)
				{
					element = e;
					touchableList.Remove(e);
					break;
				}
			}	
			return element;
		}

		public void UpdateBadges()
		{
			foreach(MenuElement e in touchableList)
			{
				e.UpdateBadge();
			}
		}
	} public class MenuView : ViewGroup 
	{

		private MenuScrollView Menu;
		private HeaderFooter footerView;

		private ImageView BackgroundView;
		private Bitmap background;

		private List<View> adapterList = new List<View>();
		private List<int> ResourceList = new List<int>();
		private List<Action> ActionList = new List<Action>();
		private List<Action<MenuElementBadge>> BadgeUpdateActionList = new List<Action<MenuElementBadge>>();

		public MenuView(Context context) : base(context)
		{ 
			Initialize ();
		}
		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			// Sizes are set only when the bounds change. The grid fills everything above a footer
			// strip whose height comes from Constants.FooterSizeInches, and the footer fills that
			// strip.
			if(changed)
			{
				int menuFooterSize = InterfaceLayer.VisualElements.InchesToPixels(Constants.FooterSizeInches);

				Menu.Layout(l, t, r, b - menuFooterSize);

				footerView.Layout(l, b - menuFooterSize, r, b);

			}
			
		}		

		private void Initialize ()
		{
			BackgroundView = new ImageView(Context);
			
			Menu = new MenuScrollView(Context);
			this.AddView(Menu);
			footerView = new HeaderFooter(Context);
			footerView.Caption = "RenbeFen Lite";
			footerView.Caption2 = InterfaceLayer.SystemUtils.AppVersion;
			this.AddView(footerView);
			

		}
		
		protected override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();
			
			// Any bitmap from an earlier attach is recycled before the menu background is fetched
			// again.
			if(background != null)
				background.Recycle();
			
			background = InterfaceLayer.VisualElements.GetMainMenuBackground();
			BackgroundView.SetImageBitmap(background);
			SetBackgroundDrawable(BackgroundView.Drawable);
		}
		
		protected override void OnDraw (global::Android.Graphics.Canvas canvas)
		{
			//We do nothing here at the moment. Subviews handle their own drawing.
			System.Console.WriteLine ("MenuView: OnDraw Begin"); 
			base.OnDraw (canvas);
			System.Console.WriteLine ("MenuView: OnDraw End"); 
		}
		
		
		~MenuView()
		{
		}

		public void UpdateBadges ()
		{
			Menu.UpdateBadges();
		}
		

		public void Clear ()
		{
			Menu.Clear();
		}
		
		/// <summary>
		/// The name becomes the icon's content description.
		/// </summary>
		public MenuElement Add (string name,
		                        int imageResource, 
		                        Action tapAction, 
		                        Action<MenuElementBadge> badgeAction)
		{
			
			return Menu.Add(name, imageResource, tapAction, badgeAction);
		}
		public void Remove(int imageResource)
		{
			Menu.Remove(imageResource);
		}

		public HeaderFooter FooterView {
			get{return footerView;}
			set{
				// The new footer replaces the old one as a child; the next layout pass places it.
				RemoveView(footerView);
				footerView = value;
				AddView(footerView);
			}
		}

		public string FooterString
		{
			get{ return footerView.Caption; }
			set{ footerView.Caption = value ;}
		}
	}
}
