/*
 * Lets the user draw coloured freehand strokes with one finger over a background picture.
 * TouchDrawView stacks an ImageView for the picture under a transparent VertexView, and sizes both
 * to fill itself. It handles its own touch events and stores each stroke as points in a 0..1 range
 * relative to its size, in a VertexStructure owned by the VertexView. The VertexView scales those
 * points back to pixels when it draws. A quick second tap discards the stroke in progress and
 * switches between double zoom and the normal view.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static uk.co.RenbeFen.InterfaceLayer;
using Color = Android.Graphics.Color;

namespace uk.co.RenbeFen
{
    public class TouchDrawView : ViewGroup, View.IOnTouchListener
    {
        public Color CurrentColour { get; set; } = Color.Black;

        /// <summary>
        /// Reads and replaces the stroke store held by the overlay. Returns null if the overlay has
        /// not been created.
        /// </summary>
        public VertexStructure Drawing
        {
            get
            {
                return TouchSurface?.Drawing;
            }
            set
            {
                if (TouchSurface != null)
                    TouchSurface.Drawing = value;
            }
        }
        public bool Reorient
        {
            get {
                return ReorientImage;
            }
        }
        /// <summary>
        /// Shows the bitmap with BackgroundScaleType and copies its pixel width and height into the
        /// drawing. A null photo, image or bitmap leaves the current background unchanged.
        /// </summary>
        public Photo BackgroundImage {

            set {
                var Bounds = VisualElements.GetScreenRect;
                if (value != null && value.Image != null && value.Image.Value != null) {
                    BackgroundSurface.SetScaleType( BackgroundScaleType);

                    Console.WriteLine("Sending image to screen without a rotation");
                    this.BackgroundSurface.SetImageBitmap(value.Image.Value);
                    this.Drawing.Height = value.Image.Value.Height;
                    this.Drawing.Width = value.Image.Value.Width;
                }
            }
        }
        public bool AllowGestures
        {
            get
            {
                return _AllowGestures;
            }
            set
            {
                _AllowGestures = value;

            }
        }


        private bool _AllowGestures = true;
        private ImageView BackgroundSurface;
        /// <summary>
        /// Transparent overlay that holds and paints the strokes. It is added after the background,
        /// so it draws above it.
        /// </summary>
        public VertexView TouchSurface;
        public ImageView.ScaleType BackgroundScaleType = ImageView.ScaleType.CenterInside;
        /// <summary>
        /// Time of the previous finger-down, used to detect a second tap within 250 ms. MinValue
        /// means the first tap never counts as a second tap.
        /// </summary>
        private DateTime LastDownTime = DateTime.MinValue;
        private bool ReorientImage = false;

        public TouchDrawView(Context c, bool allowGestures) : base(c) {
            _AllowGestures = allowGestures;

            TouchSurface = new VertexView(c, this);
            BackgroundSurface = new ImageView(c);
            // Starts the background with a placeholder drawable until BackgroundImage is set.
            BackgroundSurface.SetImageResource(Resource.Drawable.emptyImage);
            AddView(BackgroundSurface);

            AddView(TouchSurface);

            this.SetOnTouchListener(this);


        }

        /// <summary>
        /// Both children fill the whole view. They use local coordinates, so the size is r - l by b
        /// - t.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b) {
            if (BackgroundSurface != null) {
                BackgroundSurface.Layout(0, 0, r - l, b - t);
                BackgroundSurface.Invalidate();
            }
            if (TouchSurface != null) {
                TouchSurface.Layout(0, 0, r - l, b - t);
            }
        }

        public void Undo() {
            TouchSurface.Undo();
        }


        /// <summary>
        /// Counts Down and Move events between redraws. It goes 0, 1, 2, 3, and on the fourth event
        /// (count 3 &gt; 2) both views are invalidated and the count resets.
        /// </summary>
        private int refreshCount = 0;

        public bool OnTouch(View v, MotionEvent e) {
            // Events with more than one finger are not consumed, and they add no points.
            if (e.PointerCount > 1)
                return false;

            if (v == this) {

                // Turns the touch position into a fraction of the view size. For example, x = 400
                // on an 800-pixel-wide view stores 0.5.
                float X = e.GetX() / v.Width;
                float Y = e.GetY() / v.Height;
                bool DataChanged = true;

                // A point equal to the last stored one is skipped so it is not stored twice. Up is
                // still handled so the modified date is always set.
                if (CurrentLine != null && CurrentLine.Path.Count > 0) {
                    if (CurrentLine.Path[CurrentLine.Path.Count - 1].X == X && CurrentLine.Path[CurrentLine.Path.Count - 1].Y == Y) {
                        DataChanged = false;
                    }
                }

                if (DataChanged || e.Action == MotionEventActions.Up) {
                    switch (e.Action) {
                        case MotionEventActions.Down:
                            {
                                // A second Down within 250 ms, with gestures allowed, counts as a
                                // double tap: the stroke in progress is removed and no new stroke
                                // starts.
                                if (LastDownTime.AddMilliseconds(250) > System.DateTime.Now && _AllowGestures) {
                                    if (CurrentLine != null) {
                                        Drawing.Lines.Remove(CurrentLine);
                                        CurrentLine = null;
                                    }
                                    // The view counts as unzoomed only when pivot, scale, rotation
                                    // and position are all at their defaults. In that case it
                                    // zooms 2x about its centre. Any other state is fully reset,
                                    // including position and rotation.
                                    if (this.PivotX == 0f && this.PivotY == 0f && this.ScaleX == 1 && this.ScaleY == 1 && this.Rotation == 0f && this.GetX() == 0f && this.GetY() == 0) {
                                        this.PivotX = this.Width / 2;
                                        this.PivotY = this.Height / 2;
                                        this.ScaleX = 2;
                                        this.ScaleY = 2;
                                    } else {
                                        this.PivotX = 0f;
                                        this.PivotY = 0f;
                                        this.ScaleX = 1;
                                        this.ScaleY = 1;
                                        this.SetX(0f);
                                        this.SetY(0);
                                        this.Rotation = 0f;
                                    }
                                } else {
                                    CurrentLine = new Line();
                                    // Colour channels are stored as 0..1 fractions, such as 255 →
                                    // 1.0. OnDraw multiplies them by 255 again. Alpha is always
                                    // fully opaque here.
                                    CurrentLine.r = CurrentColour.R / 255f;
                                    CurrentLine.g = CurrentColour.G / 255f;
                                    CurrentLine.b = CurrentColour.B / 255f;
                                    CurrentLine.a = 1;
                                    CurrentLine.Path.Add(new InterfaceLayer.Point(X, Y));
                                    Drawing.Lines.Add(CurrentLine);

                                }
                                LastDownTime = DateTime.Now;
                                if (refreshCount > 2) {
                                    this.Invalidate();
                                    TouchSurface.Invalidate();
                                    refreshCount = 0;
                                } else
                                    refreshCount++;
                                Time.Delay(0);
                                break;
                            }
                        case MotionEventActions.Move:
                            {
                                // A Move with no stroke in progress starts one, for example after
                                // a double tap cleared it. The point is added on the next line.
                                if (CurrentLine == null) {
                                    CurrentLine = new Line();
                                    CurrentLine.r = CurrentColour.R / 255f;
                                    CurrentLine.g = CurrentColour.G / 255f;
                                    CurrentLine.b = CurrentColour.B / 255f;
                                    CurrentLine.a = 1;
                                    Drawing.Lines.Add(CurrentLine);
                                }
                                CurrentLine.Path.Add(new InterfaceLayer.Point(X, Y));
                                if (refreshCount > 2) {
                                    this.Invalidate();
                                    TouchSurface.Invalidate();
                                    refreshCount = 0;
                                } else
                                    refreshCount++;
                                Time.Delay(0);
                                break;
                            }
                        case MotionEventActions.Up:
                            {
                                // Marks the drawing as changed when the finger lifts. Lifting does
                                // not end the stroke: the next Down replaces CurrentLine.
                                Drawing.LastModifiedDate = DateTime.Now;
                                break;
                            }

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Passes through to the overlay's CurrentLine. Setting null also removes that stroke from
        /// the drawing and redraws. Setting a stroke only makes it current and does not add it to
        /// Lines.
        /// </summary>
        public Line CurrentLine {
            get {
                Line _CurrentLine = null;
                if (TouchSurface != null) {
                    _CurrentLine = TouchSurface.CurrentLine;
                }
                return _CurrentLine;
            }
            set {
                if (TouchSurface != null && value != null) {
                    TouchSurface.CurrentLine = value;
                } else if (TouchSurface != null && value == null) {
                    TouchSurface.Drawing.Lines.Remove(this.CurrentLine);
                    TouchSurface.CurrentLine = null;
                    this.Invalidate();
                    TouchSurface.Invalidate();
                    Time.Delay(0);
                }
            }
        }
    }

    public class VertexView : View
    {
        private TouchDrawView _Parent;

        public VertexStructure Drawing
        {
            get
            {
                return _Drawing;
            }
            set
            {
                _Drawing = value;
            }
        }

        public Line CurrentLine
        {
            get
            {
                return _CurrentLine;
            }
            set
            {
                _CurrentLine = value;
            }
        }

        private VertexStructure _Drawing;
        private Paint LinePainter1;
        private Line _CurrentLine;

        public VertexView(Context c, TouchDrawView parent) : base(c) {
            _Parent = parent;
            // Fully transparent background, so the ImageView underneath stays visible.
            SetBackgroundColor(Color.Argb(0, 255, 255, 255));
            LinePainter1 = new Paint();
            LinePainter1.AntiAlias = true;
            // Base pen: 10-pixel anti-aliased outline strokes. OnDraw copies it for each line and
            // changes only the colour.
            LinePainter1.StrokeWidth = 10;
            LinePainter1.SetStyle(Paint.Style.Stroke);
            _Drawing = new VertexStructure();
        }

        /// <summary>
        /// Draws every stroke in list order, so later strokes cover earlier ones.
        /// </summary>
        protected override void OnDraw(Canvas canvas) {
            foreach (var l in _Drawing.Lines) {
                if (l.Path.Count > 0) {
                    Paint p = new Paint(this.LinePainter1);
                    p.Color = new Color((int)(l.r * 255), (int)(l.g * 255), (int)(l.b * 255), 255);
                    Path lPath = GetPathFromVertexLine(l);
                    // Sets the final colour, including the stroke's own alpha, and replaces the
                    // opaque colour set just above.
                    p.SetARGB((int)(255 * l.a), (int)(255 * l.r), (int)(255 * l.g), (int)(255 * l.b));
                    canvas.DrawPath(lPath, p);
                }
            }
        }

        /// <summary>
        /// Clears the current-stroke reference directly, not through the parent's setter, so
        /// nothing is removed twice. It then drops the most recently added stroke, which is also
        /// the stroke in progress if there is one. An empty drawing just redraws.
        /// </summary>
        public void Undo() {
            if (CurrentLine != null) {
                CurrentLine = null;
            }
            if (Drawing.Lines.Count > 0) {
                Drawing.Lines.RemoveAt(Drawing.Lines.Count - 1);
            }
            this.Invalidate();
        }

        private Path GetPathFromVertexLine(Line l) {
            Path result = new Path();
            // A stroke needs at least two points to give a path. A single tap with no movement is
            // stored but draws nothing.
            if (l.Path.Count > 1) {
                // Scales stored fractions back to the overlay's current pixel size. For example,
                // (0.5, 0.25) on an 800×600 view becomes (400, 150), so strokes follow the view
                // when it is resized.
                result.MoveTo(l.Path[0].X * Width, l.Path[0].Y * Height);
                for (int i = 1; i < l.Path.Count; i++) {
                    result.LineTo(l.Path[i].X * Width, l.Path[i].Y * Height);
                }
            }
            return result;
        }
    }
}
