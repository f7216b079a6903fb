/*
 * Horizontal title bar with a title text and optional left and right buttons around it. Each
 * button exists only when a title or an action is given for it, and its click runs that action.
 * OnLayout gives each part its measured text width plus 6 px and shares the bar's width among
 * them.
 */
using System;

using Java.Lang;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Graphics;

using Android.Util;
using Android.Views; 
using Android.Views.InputMethods;

using Android.Database;
using Android.Database.Sqlite;
using Android.Net;

using Android.Hardware;
using Android.Locations;
using Android.Media;
using Android.Graphics.Drawables;
using Android.Dialog;


namespace uk.co.RenbeFen
{
	public class TitleBar : ViewGroup
	{
		public string Title {
			get{return TitleView.Text;}
			set{ TitleView.Text = value; }
		}

		Button LeftButton, RightButton;
		TextView TitleView;

		public TitleBar(Context c, 
		                string title="", 
		                string leftButtonTitle=null, 
		                Action leftButtonAction=null, 
		                string rightButtonTitle=null, 
		                Action rightButtonAction=null) : base(c)
		{
			TitleView = new TextView(Context);
			TitleView.Text = title;
			AddView(TitleView);
			
			// A button is created when either its title or its action is supplied. Without a title
			// it keeps the default button text.
			if(leftButtonTitle != null || leftButtonAction != null)
			{
				LeftButton = new Button(Context);
				AddView(LeftButton);
				if(leftButtonTitle != null) LeftButton.Text = leftButtonTitle;
				if(leftButtonAction != null) LeftButton.Click += delegate {leftButtonAction();};
			}
			if(rightButtonTitle != null || rightButtonAction != null)
			{
				RightButton = new Button(Context);
				AddView(RightButton);
				if(rightButtonTitle != null) RightButton.Text = rightButtonTitle;
				if(rightButtonAction != null) RightButton.Click += delegate{ rightButtonAction();};
			}
		}

		protected override void OnLayout (bool changed, int l, int t, int r, int b)
		{
			int totalWidth = r - l;
			int leftWidth = 0;
			int rightWidth = 0;
			int titleWidth = 0;
			
			if(LeftButton != null)
				leftWidth = (int)LeftButton.Paint.MeasureText (LeftButton.Text) + 6;
			if(RightButton != null)
				rightWidth = (int)RightButton.Paint.MeasureText (RightButton.Text) + 6;
			if(TitleView.Text != null)
				titleWidth = (int)TitleView.Paint.MeasureText ( TitleView.Text) + 6;
			
			// When everything fits, the title takes all the width the buttons leave: in a 300 px
			// bar with buttons of 60 and 80 px, the title gets 160. Otherwise all three shrink in
			// proportion, so 60, 200 and 80 in a 300 px bar become 52, 176 and 70.
			if(leftWidth + titleWidth + rightWidth < totalWidth)
				titleWidth = totalWidth - (leftWidth + rightWidth);
			else
			{
				int max = titleWidth + leftWidth + rightWidth;
				rightWidth = rightWidth * totalWidth / max;
				leftWidth = leftWidth * totalWidth / max;
				titleWidth = titleWidth * totalWidth / max;
			}

			// The buttons take the full bar height at the left and right edges, and the title
			// fills the space between them.
			if(LeftButton != null)
				LeftButton.Layout(0, 0, leftWidth, b - t);
			if(TitleView.Text != null)
				TitleView.Layout(leftWidth, 0, totalWidth - rightWidth, b - t);
			if(RightButton != null)
				RightButton.Layout(totalWidth - rightWidth, 0, totalWidth, b - t);
		}
	}
}
