/*
 * Provides a list row whose value is an index into an array of bitmaps; each tap steps the index,
 * and the row draws the caption on the left and the selected image on the right. The element holds
 * Value and hands out a private drawing view through GetView, reusing a recycled view when it has
 * the same type. The view reports each new index through ValueUpdatedAction, which stores it on
 * the element and raises Tapped, so the element's Value stays in step with what the view shows.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Database;

using Android.Dialog;
using Environment = System.Environment;
using LinearLayout = Android.Widget.LinearLayout;
using Paint = Android.Graphics.Paint;
using Rect = Android.Graphics.Rect;
using RectF = Android.Graphics.RectF;

namespace uk.co.RenbeFen
{
    public class IconListElement : Element
    {
        /// <summary>
        /// Raised after each tap, once the new index is already stored in Value.
        /// </summary>
        public EventHandler Tapped;
        public bool ReadOnly;

        public int Value { get; set; }
        public InterfaceLayer.BuiltInImage[] Images { get; set; }

        public IconListElement(string caption, int initialValue = 1) : base(caption)
        {
            Caption = caption;
            Value = initialValue;
            // With the default pair and initial value 1, the row starts on the blank image; a tap
            // moves it to index 0, the check image.
            Images = new InterfaceLayer.BuiltInImage[] { ImageStore.CheckYes, ImageStore.BlankIcon };
        }

        public IconListElement(string caption, int initialValue, InterfaceLayer.BuiltInImage[] images) : base (caption)
        {
            Caption = caption;
            Value = initialValue;
            Images = images;
        }

        public override View GetView(global::Android.Content.Context context, View convertView, ViewGroup parent)
        {
            IconListView itemView = null;

            // A recycled view of any other type is ignored, and a new view is built instead.
            if (convertView != null && convertView is IconListView)
            {
                itemView = (IconListView)convertView;
            }

            if (itemView == null)
            {
                itemView = new IconListView(parent.Context, Caption, Value, Images, ValueUpdated, ReadOnly);
            }
            else
            {
                // A reused view gets every setting of this element, so state left over from the
                // row it last showed is overwritten.
                itemView.Caption = Caption;
                itemView.Value = Value;
                itemView.Images = Images;
                itemView.ValueUpdatedAction = ValueUpdated;
                itemView.ReadOnly = ReadOnly;
            }
            itemView.SoundEffectsEnabled = true;
            return itemView;
        }

        /// <summary>
        /// Called by the view with the new index. Value is written before Tapped is raised, so
        /// handlers read the updated index.
        /// </summary>
        private void ValueUpdated(int value)
        {
            Value = value;
            if (Tapped != null)
            {
                Tapped(this, new EventArgs());
            }
        }

        private class IconListView : View
        {
            public string Caption;
            public int Value;

            public bool ReadOnly { get; set; }
            public InterfaceLayer.BuiltInImage[] Images;
            public Action<int> ValueUpdatedAction;
            public Android.Graphics.Color BackgroundColor = Android.Graphics.Color.Transparent;
            public Android.Graphics.Color CaptionColor = Android.Graphics.Color.Black;
            public Android.Graphics.Color SelectedBackgroundColor = Android.Graphics.Color.Cyan;
            Android.Graphics.Paint textPainter;
            Android.Graphics.Paint linePainter;
            /// <summary>
            /// The last color applied through SetBackgroundColor, so the touch handler repaints
            /// only when the color actually changes.
            /// </summary>
            Android.Graphics.Color lastColorState = Android.Graphics.Color.White;

            public IconListView(Context c, string caption, int value, InterfaceLayer.BuiltInImage[] images, Action<int> valueUpdatedAction, bool readOnly) : base(c)
            {
                Caption = caption;
                ContentDescription = caption;
                Value = value;
                Images = images;
                ValueUpdatedAction = valueUpdatedAction;
                ReadOnly = readOnly;
                Initialize();
            }

            void Initialize()
            {
                this.SetMinimumHeight(InterfaceLayer.VisualElements.InchesToPixels(Constants.StandardCellHeightInches));
                this.SetMinimumWidth(100);

                textPainter = new Android.Graphics.Paint();
                textPainter.Color = Android.Graphics.Color.Black;
                textPainter.SubpixelText = true;
                textPainter.FilterBitmap = true;
                textPainter.Dither = true;
                textPainter.FakeBoldText = true;
                textPainter.SetStyle(Android.Graphics.Paint.Style.FillAndStroke);
                textPainter.AntiAlias = true;

                linePainter = new Android.Graphics.Paint();
                linePainter.Color = Android.Graphics.Color.Gray;
                linePainter.AntiAlias = true;
                
                this.Touch += TouchedStub;
            }
            /// <summary>
            /// Down paints the pressed color, while Up and Cancel restore BackgroundColor. Moves
            /// and other actions leave lastColorState unchanged, so no repaint is requested.
            /// </summary>
            private void TouchedStub(object o, View.TouchEventArgs e)
            {
                Android.Graphics.Color updatedColor = lastColorState;
                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                        updatedColor = SelectedBackgroundColor;
                        break;
                    case MotionEventActions.Up:
                        // Each tap moves the index forward and wraps to 0 past the last image;
                        // a ReadOnly row keeps its value.
                        if (ReadOnly)
                        {
                            updatedColor = BackgroundColor;
                            break;
                        }
                        // With three images and Value 2, the increment gives 3, which is not below
                        // Images.Length, so Value returns to 0.
                        Value++;
                        if (Value >= Images.Length)
                        {
                            Value = 0;
                        }
                        if (ValueUpdatedAction != null)
                        {
                            ValueUpdatedAction(Value);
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
            public override void SetBackgroundColor(Android.Graphics.Color color)
            {
                lastColorState = color;
                base.SetBackgroundColor(color);
            }

            public override void Draw(Canvas canvas)
            {
                base.Draw(canvas);
                base.Draw(canvas);
                // Text size and position scale with the row height. For Height 90 the text is
                // about 31 pixels tall, starts at x 15.3 and sits on a baseline at 54.
                textPainter.TextSize = Height / 2.9f;
                canvas.DrawText(Caption, Height * 0.17f, Height *0.6f, textPainter);
                
                canvas.DrawLine(0, Height, Width, Height, linePainter);
                // Value must be a valid index into Images when drawing. The touch handler keeps it
                // in range after a tap, but the initial value is used as given.
                var imageObject = Images[Value].Value;
                // The image box is 0.8 of the height on each side and ends 0.3 heights from the
                // right edge. For Width 500 and Height 100 it spans x 390 to 470 and y 10 to 90.
                var destination = new RectF(Width - Height * 1.1f,Height * 0.1f,Width - Height * 0.3f,Height * 0.9f);
            
                canvas.DrawBitmap(imageObject, null, destination, textPainter);

            }
        }
    }
}
