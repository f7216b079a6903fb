/*
 * Provides a list row element that draws its own caption, a bottom divider line and an accessory,
 * and runs a tap handler. ActionElement holds the caption, handler and colours, and GetView hands
 * them to an ActionView, either reusing a recycled one or creating a new one. ActionView
 * highlights itself while it is pressed, fires the handler when the finger lifts, and resets its
 * background from BackgroundColor on every draw.
 */
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Dialog;
using static uk.co.RenbeFen.InterfaceLayer;
using Color = Android.Graphics.Color;

namespace uk.co.RenbeFen
{
	public class ActionElement : Element
	{
		public System.EventHandler Tapped;
		public UITableViewCellAccessory Accessory;
		/// <summary>
		/// Defaults to fully transparent white, because alpha is the last constructor argument.
		/// </summary>
		public Color BackgroundColor = new Color (255, 255, 255, 0);
		public Color CaptionColor = Color.Black;

		public ActionElement (String caption, System.EventHandler tapped = null) : base (caption)
		{
			Tapped = tapped;
		}

		protected override void Dispose(Boolean disposing)
		{
			// Cleared before base disposal so the element no longer holds the tap handler or
			// anything that handler captures.
			Tapped = null;
			base.Dispose(disposing);
		}

		public override View GetView (Context context, View convertView, ViewGroup parent)
		{
			ActionView tlv = null;
			// Only an existing ActionView is reused, given this element's caption and tap handler.
			if (convertView != null)
			{
				if (convertView is ActionView)
					tlv = (ActionView)convertView;
			}

			if (tlv == null)
				tlv = new ActionView (parent.Context, Caption, Tapped);
			else
			{
				// A recycled view may still carry another element's caption and handler, so both
				// are overwritten before the colours below are copied.
				tlv.Caption = Caption;
				tlv.TappedAction = Tapped;
			}

			tlv.Accessory = Accessory;
			tlv.BackgroundColor = BackgroundColor;
			tlv.CaptionColor = CaptionColor;

			tlv.SoundEffectsEnabled = true;
			return tlv;
		}
			
		/// <summary>
		/// A tappable row that shows a caption and, when it has an action, an accessory.
		/// </summary>
		public class ActionView : View
		{
			public Color BackgroundColor = Color.Transparent;
			public Color CaptionColor = Color.Black;
			public Color SelectedBackgroundColor = Color.Cyan;
			public UITableViewCellAccessory Accessory;
			public string Caption = String.Empty;

			private Paint textPainter;
			private Paint linePainter;

			public EventHandler TappedAction;
			private Color lastColorState = Color.White;

			public ActionView(Context context, string caption, System.EventHandler tappedAction) : base (context)
			{
				Caption = caption;
				TappedAction = tappedAction;
				Initialize();
			}

			void Initialize()
			{
				SetMinimumHeight(VisualElements.InchesToPixels(Constants.StandardCellHeightInches));
				SetMinimumWidth(100);

				textPainter = new Paint();

				textPainter.Color = Android.Graphics.Color.Black;
				textPainter.SubpixelText = true;
				textPainter.FilterBitmap = true;
				textPainter.Dither = true;
				textPainter.SetStyle(Android.Graphics.Paint.Style.FillAndStroke);
				textPainter.AntiAlias = true;


				linePainter = new Paint();
				linePainter.Color = Android.Graphics.Color.Gray;
				linePainter.AntiAlias = true;

				SoundEffectsEnabled = true;
				// This is the view's only Touch subscription, and JavaFinalize removes it again.
				Touch += TouchedStub;
			}

			protected override void JavaFinalize()
			{
				Caption = null;
				textPainter = null;
				linePainter = null;
				Touch -= TouchedStub;
				base.JavaFinalize();
			}

			void TouchedStub(object o, Android.Views.View.TouchEventArgs e)
			{
				if (TappedAction != null)
				{
					// Starts from the current colour, so Move and any other action leave the
					// background as it is and cause no repaint.
					Color Newcolor = lastColorState;
					switch (e.Event.Action)
					{
					case MotionEventActions.Down:
						Newcolor = SelectedBackgroundColor;
						break;
					case MotionEventActions.Up:
						// The handler runs only when the finger lifts, and before the highlight is
						// cleared; a cancelled gesture never fires it.
						if (TappedAction != null) TappedAction(this, new EventArgs());
						Newcolor = BackgroundColor;
						break;
					case MotionEventActions.Cancel:
						Newcolor = BackgroundColor;
						break;
					}
					if (Newcolor != lastColorState) SetBackgroundColor(Newcolor);
				}
			}

			public override void SetBackgroundColor(Color color)
			{
				// Recording the colour here lets TouchedStub skip repainting when the state has
				// not changed.
				lastColorState = color;
				base.SetBackgroundColor(color);
			}

			public override void Draw(Canvas canvas)
			{
				// Calls the base method directly, so this draw-time reset does not overwrite
				// lastColorState.
				base.SetBackgroundColor(BackgroundColor);
				base.Draw(canvas);
				canvas.DrawLine(Left, Height - 1, Right, Height - 1, linePainter);

				// Layout scales with the row height. For a 90-pixel row the text is 30 pixels
				// high, starts 18 pixels in and sits on a baseline at 63, and the caption is
				// shortened to fit Width minus 45.
				int textoffset = (int)((float)Height * 0.2f);
				textPainter.TextSize = (float)Height / 3f;
				if (Caption != null) canvas.DrawText(Parse.ToLimitedString(Caption, textPainter, (float)Width-((float)Height * 0.5f)), 
					textoffset, (float)Height * 0.7f, textPainter);
				// Whether the accessory is drawn depends on having a handler, not on the Accessory
				// field.
				if (TappedAction != null)
				{
					InterfaceLayer.BuiltInImage.DrawAccessory(this, canvas);
				}
			}
		}
	}
}
