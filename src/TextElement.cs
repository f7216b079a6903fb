/*
 * Provides a list row that draws a bold caption above a smaller value line, with an accessory
 * image on the right when the row is tappable. The element keeps the caption, value, colours and
 * tap handler, and GetView copies all of them onto a nested drawing view, reusing a recycled one
 * of the same type. The view handles its own touch feedback: pressing a tappable row paints
 * SelectedBackgroundColor, and lifting calls the tap handler and restores the row colour.
 */
using System;
using Android.Views;
using Android.Graphics;
using Android.Content.Res;
using Android.Util;
using Android.App;
using Android.Support.V4.View;
using Android.Content;
using Android.Dialog;
using Android.Widget;
using TaskStackBuilder = Android.Support.V4.App.TaskStackBuilder;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// A UI element showing a caption with a value line beneath it.
    /// </summary>
    public class TextElement : Element
    {
        public EventHandler Tapped;
        public UITableViewCellAccessory Accessory;
        public string Value { get; set; }
        public Color BackgroundColor { get { return _BackgroundColor; } 
            set { _BackgroundColor = value; } }
        /// <summary>
        /// The four-argument Color has zero alpha, so the default background is fully transparent.
        /// </summary>
        Color _BackgroundColor = new Color(255, 255, 255, 0);

        public Color CaptionColor = Color.Black;
        public Color ValueColor = Color.Gray;

        public TextElement(string caption, string value = null, EventHandler tapped = null, int layoutId = -1)
            : base(caption, layoutId)
        {
            Value = value;
            Tapped = tapped;
            Value = value;
        }

        public TextElement(string caption, string value, Color backgroundColor, EventHandler tapped = null, int layoutId = -1)
            : base(caption, layoutId)
        {
            Value = value;
            Tapped = tapped;
            Value = value;
            BackgroundColor = backgroundColor;
        }

        ~TextElement()/* finalizer */
        {
        }

        public override View GetView(global::Android.Content.Context context, View convertView, ViewGroup parent)
        {
            TextView textView = null;

            // Within this class, TextView names the nested view rather than
            // Android.Widget.TextView, so only views built by a TextElement are reused.
            if (convertView != null && convertView is TextView)
            {
                textView = (TextView)convertView;
            }

            if (textView == null)
            {
                textView = new TextView(parent.Context, Caption, Value, Tapped);
            }
            else
            {
                textView.Caption = Caption;
                textView.ContentDescription = Caption;
                textView.Value = Value;
                textView.TappedAction = Tapped;
            }
            textView.Accessory = Accessory;
            // Setting the background colour also resets lastColorState, so a recycled view that
            // was left highlighted starts in its normal colour.
            textView.SetBackgroundColor(BackgroundColor);
            textView.BackgroundColor = BackgroundColor;
            textView.CaptionColor = CaptionColor;
            textView.SoundEffectsEnabled = true;
            textView.Value = Value;
            textView.ValueColor = ValueColor;

            textView.Invalidate();

            return textView;
        }

        /// <summary>
        /// The view for a caption and value text line.
        /// </summary>
        public class TextView : View
        {
            public UITableViewCellAccessory Accessory;
            Paint captionPainter;
            Paint valuePainter;
            Paint linePainter;
            public EventHandler TappedAction;
            Paint backgroundPainter;
            public Color BackgroundColor = Color.Transparent;
            public Color CaptionColor = Color.Black;
            public Color ValueColor = Color.Gray;
            public Color SelectedBackgroundColor = Color.Cyan;
            public string Caption = string.Empty;
            public string Value = string.Empty;

            /// <summary>
            /// Holds the colour last applied through SetBackgroundColor. Draw fills the row with
            /// it, so it carries the pressed highlight.
            /// </summary>
            Color lastColorState = Color.White;

            /// <summary>
            /// Initializes a new instance of the <see cref="uk.co.RenbeFen.TextElement.TextView"/> class.
            /// </summary>
            /// <param name="context">Context.</param>
            /// <param name="caption">Caption.</param>
            /// <param name="value">Value.</param>
            /// <param name="tappedAction">Tapped action.</param>
            public TextView(Context context, string caption, string value, EventHandler tappedAction) : base(context)
            {
                Caption = caption;
                Value = value;
                TappedAction = tappedAction;
                Initialize();
            }

            /// <summary>
            /// Initialize this instance.
            /// </summary>
            void Initialize()
            {
                this.SetMinimumHeight(InterfaceLayer.VisualElements.InchesToPixels(Constants.TextElementHeightInches));
                this.SetMinimumWidth(100);

                captionPainter = new Paint();
                // The painter colours set here are only starting values. Draw copies CaptionColor
                // and ValueColor in again on every pass, so changes to those fields show on the
                // next redraw.
                captionPainter.Color = CaptionColor;
                captionPainter.SubpixelText = true;
                captionPainter.FilterBitmap = true;
                captionPainter.Dither = true;
                captionPainter.FakeBoldText = true;
                captionPainter.SetStyle(Paint.Style.FillAndStroke);
                captionPainter.AntiAlias = true;

                valuePainter = new Paint();
                valuePainter.Color = ValueColor;
                valuePainter.SubpixelText = true;
                valuePainter.FilterBitmap = true;
                valuePainter.Dither = true;
                valuePainter.SetStyle(Paint.Style.FillAndStroke);
                valuePainter.AntiAlias = true;

                linePainter = new Paint();
                linePainter.Color = Color.Gray;
                linePainter.AntiAlias = true;

                backgroundPainter = new Paint();
                backgroundPainter.Color = Color.Yellow;

                this.Touch += TouchedStub;
            }

            /// <summary>
            /// Releases the painters and detaches the touch handler.
            /// </summary>
            protected override void JavaFinalize()
            {
                captionPainter = null;
                linePainter = null;
                valuePainter = null;
                Caption = null;
                Value = null;
                this.Touch -= TouchedStub;
                base.JavaFinalize();
            }

            private void TouchedStub(object o, View.TouchEventArgs e)
            {
                // A row without a tap handler gets no highlight and ignores touches entirely.
                if (TappedAction != null)
                {
                    Color updatedColor = lastColorState;
                    switch (e.Event.Action)
                    {
                        // Down highlights, Up fires the handler and then restores BackgroundColor,
                        // and Cancel restores it without firing. Other actions leave the colour as
                        // it is.
                        case MotionEventActions.Down:
                            updatedColor = SelectedBackgroundColor;
                            break;
                        case MotionEventActions.Up:
                            if (TappedAction != null)
                            {
                                TappedAction.Invoke(this, new EventArgs());
                            }
                            updatedColor = BackgroundColor;
                            break;
                        case MotionEventActions.Cancel:
                            updatedColor = BackgroundColor;
                            break;
                    }
                    if (updatedColor != lastColorState)
                    {
                        this.SetBackgroundColor(updatedColor);
                    }
                }
            }

            /// <summary>
            /// Sets the color of the background.
            /// </summary>
            /// <param name="color">Color.</param>
            public override void SetBackgroundColor(Color color)
            {
                // lastColorState is recorded before painting so that Draw fills its rectangle with
                // the same colour, and Invalidate requests that redraw.
                lastColorState = color;
                base.SetBackgroundColor(color);
                backgroundPainter.Color = color;
                this.Invalidate();
            }

            public override void Draw(Canvas canvas)
            {
                valuePainter.Color = ValueColor;
                captionPainter.Color = CaptionColor;

                // The base colour is drawn first and the rectangle in lastColorState covers it, so
                // while the row is pressed the highlight is what shows.
                canvas.DrawColor(BackgroundColor);

                backgroundPainter.Color = lastColorState;
                canvas.DrawRect(0, 0, this.Width, this.Height, backgroundPainter);
                canvas.DrawLine(this.Left, this.Height - 1, this.Right, this.Height - 1, linePainter);

                // Layout scales with height. For Height 70 the margin is 11, the caption text is
                // 20 with baseline 24.5, and the value text is about 23.3 with baseline 52.5. With
                // Width 400, both lines are cut to 365 pixels.
                int leftMargin = (int)(Height * 0.16f);
                captionPainter.TextSize = Height / 3.5f;
                valuePainter.TextSize = Height / 3.0f;
                // InterfaceLayer.Parse.ToLimitedString receives the painter along with the width
                // limit, so the limit is applied at the text size set just above.
                canvas.DrawText(InterfaceLayer.Parse.ToLimitedString(Caption, captionPainter, (Width - Height * 0.5f)), leftMargin, Height * 0.35f, captionPainter);
                canvas.DrawText(InterfaceLayer.Parse.ToLimitedString(Value, valuePainter, (Width-Height*0.5f)), leftMargin, Height * 0.75f, valuePainter);
                // The accessory is drawn only for rows with a tap handler, the same rows that
                // respond to touch.
                if (TappedAction != null)
                {
                    InterfaceLayer.BuiltInImage.DrawAccessory(this, canvas, null);
                }
            }
        }
    }
}
