/*
 * Supplies a dialog element that draws a grey header or footer bar with one or more text columns.
 * GetView either builds a new nested SectionHeaderFooterView or pushes the element's fields into a
 * recycled one. The view keeps one Paint per text column, and its alignment is chosen in
 * Initialize. Draw places each column at a fraction of the usable width, on a baseline three
 * quarters of the way down the bar. Text size is three quarters of the view height.
 */
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content;

namespace uk.co.RenbeFen
{
	public class SectionHeaderFooter : Android.Dialog.Element
	{
        public bool _Header = true;
        private string[] _Text;
        private float[] _TextPosition;
        /// <summary>
        /// Starts as an empty array, so the default constructor's view gives every column Left
        /// alignment.
        /// </summary>
        private UITextAlignment[] _TextAlignment = new UITextAlignment[] { };
        private bool _UseFullBounds;


        public SectionHeaderFooter() : base("") { _Text = new string[] { "" }; _TextPosition = new float[] { 0 }; }
        /// <summary>
        /// An empty or null rightString leaves a single text column. The right-hand position and
        /// alignment are still stored but never drawn, because Draw only reads as many texts as
        /// _Text holds.
        /// </summary>
        public SectionHeaderFooter(string leftString, string rightString, bool header = true) : base("")
        {
            if (string.IsNullOrEmpty(rightString))
                _Text = new string[] { leftString };
            else
                _Text = new string[] { leftString, rightString };
            // Positions are fractions of the drawable width. 0 puts the left-aligned text at the
            // left edge, and 1 puts the right-aligned text so it ends at the right edge.
            _TextPosition = new float[] { 0, 1 };
            _Header = header;
            _TextAlignment = new UITextAlignment[] { UITextAlignment.Left, UITextAlignment.Right };
        }
        /// <summary>
        /// text and textPosition are stored as given without copying. Draw reads one position for
        /// the first text, the last position for the last text, and position i for each middle
        /// text, so textPosition needs an entry for every column.
        /// </summary>
        public SectionHeaderFooter(string[] text, float[] textPosition, bool header = true, UITextAlignment[] textAlignment = null, bool useFullBounds = false) : base("")
        {
            _Text = text;
            _TextPosition = textPosition;
            _Header = header;
            if (textAlignment != null)
                _TextAlignment = textAlignment;
            else
                _TextAlignment = new UITextAlignment[] { UITextAlignment.Left, UITextAlignment.Center, UITextAlignment.Right };
            _UseFullBounds = useFullBounds;
        }

		/// <summary>
		/// Recycled views are updated in place. Assigning TextAlignment, after Text, rebuilds the
		/// painters for the current text columns and alignment.
		/// </summary>
		public override View GetView (Context context, View convertView, ViewGroup parent)
		{
			SectionHeaderFooterView cell = null;

			// Only views of this element's own view type are reused. Any other convertView is
			// ignored and a new view is built.
			if (convertView != null && convertView is SectionHeaderFooterView)
				cell = (SectionHeaderFooterView)convertView;
			if (cell == null)
			    cell = new SectionHeaderFooterView (context, _Text, _TextPosition, _Header, _TextAlignment, _UseFullBounds);
            else
            {
                cell.Text = _Text;
                cell.TextPosition = _TextPosition;
                cell.Header = _Header;
                cell.TextAlignment = _TextAlignment;
                cell.UseFullBounds = _UseFullBounds;
            }
			cell.SoundEffectsEnabled = true;

			return cell;
		}
		/// <summary>
		/// Custom View that renders the bar directly onto the canvas; it holds no child widgets.
		/// </summary>
		class SectionHeaderFooterView : View
		{
            private bool _Header = true;
			private string[] _Text;
			private float[] _TextPosition;
            private UITextAlignment[] _TextAlignment = new UITextAlignment[] { UITextAlignment.Left, UITextAlignment.Center, UITextAlignment.Right };
            private InterfaceLayer.Color[] _TextColors = new InterfaceLayer.Color[] { new InterfaceLayer.Color(Color.Black) };
            private InterfaceLayer.Color _BackgroundColor = new InterfaceLayer.Color(Color.Argb(255, 0xa0, 0xa0, 0xa0));
            private bool _UseFullBounds = false;
            /// <summary>
            /// One painter per text column, rebuilt by Initialize whenever TextAlignment is
            /// assigned.
            /// </summary>
            private Paint[] textPainters;
            public SectionHeaderFooterView(Context c, string[] text, float[] textPosition, bool header, UITextAlignment[] textAlignment = null, bool useFullBounds = false) : base (c)
			{
				_Text = text;
				_TextPosition = textPosition;
				_Header = header;
                _TextAlignment = textAlignment;
                _UseFullBounds = useFullBounds;
                // The painter count follows the text count at construction, so Initialize has a
                // slot for every column.
                textPainters = new Paint[_Text.Length];
                Initialize();
			}
			private void Initialize ()
			{
                // The minimum height is a third of the job cell height, converted from inches to
                // pixels.
                SetMinimumHeight(InterfaceLayer.VisualElements.InchesToPixels(Constants.JobCellHeightInches / 3));
				SetMinimumWidth (100);
                
                for (int i = 0; i < textPainters.Length; i++)
                {
                    Paint Painter = new Paint();
                    Painter.Color = Android.Graphics.Color.Black;
                    
                    Painter.Dither = true;
                    Painter.AntiAlias = true;
                    Painter.SubpixelText = true;
                    Painter.FilterBitmap = true;
                    Painter.SetStyle(Paint.Style.FillAndStroke);
                    Painter.FakeBoldText = true;

                    UITextAlignment textAlignment;
                    // Equal-length arrays map one to one. Otherwise the first column takes the
                    // first alignment, the last column takes the last, and middle columns take
                    // their own index while it is below the final entry, else the second-to-last.
                    // With five texts and {Left, Center, Right}, the columns get Left, Center,
                    // Center, Center, Right.
                    if (_TextAlignment.Length == 0)
                        textAlignment = UITextAlignment.Left;
                    else if (_TextAlignment.Length == _Text.Length)
                        textAlignment = _TextAlignment[i];
                    else if (i == 0)
                        textAlignment = _TextAlignment[0];
                    else if (i == (_Text.Length - 1))
                        textAlignment = _TextAlignment[_TextAlignment.Length - 1];
                    else if (i < _TextAlignment.Length - 1)
                        textAlignment = _TextAlignment[i];
                    else
                        textAlignment = _TextAlignment[_TextAlignment.Length - 2];    

                    // An alignment not listed here leaves the Paint default of Left.
                    switch (textAlignment)
                    {
                        case UITextAlignment.Left: Painter.TextAlign = Paint.Align.Left; break;
                        case UITextAlignment.Right: Painter.TextAlign = Paint.Align.Right; break;
                        case UITextAlignment.Center: Painter.TextAlign = Paint.Align.Center; break;
                    }
                    textPainters[i] = Painter;
                }
			}

            protected override void Dispose(bool disposing)
            {
                // Drops the painter references before the base view releases its native peer.
                textPainters = null;
                
                base.Dispose(disposing);
            }

            protected override void JavaFinalize()
            {
                base.JavaFinalize();
            }


			public override void Draw (Canvas canvas)
			{
                // Logs the view's position in its parent on every draw.
                Debug.Output("Current position: " + Left.ToString() + ", " + Top.ToString() + ", " + Right.ToString() + ", " + Bottom.ToString());
                Paint bkdrop = new Paint();
                bkdrop.Color = _BackgroundColor.Value;
                // Fills the whole view with the background colour before any text is drawn.
                canvas.DrawRect(0, 0, Width, Height, bkdrop);
                Rect rPoints;
                // Left and Right are the view's edges within its parent. Without full bounds, 15
                // pixels come off the left and 30 off the right. For example, Left 0 and Right 480
                // give a usable span of 15 to 450, which is 435 pixels wide.
                if (_UseFullBounds)
                    rPoints = new Rect(Left, Height, Right, Bottom - 3);
                else
                    rPoints = new Rect(Left + 15, Height, Right - 30, Bottom - 3);
                // Integer division gives the baseline. A height of 40 gives 40 / 4 * 3 = 30, so
                // text sits on y = 30.
                Rect r = new Rect(rPoints.Left, rPoints.Top / 4 * 3, rPoints.Right, rPoints.Bottom);

                textPainters[0].TextSize = Height * 0.75f;
                // The first column is drawn even when its string is empty. Its x is the left edge
                // plus position times width, so with the span above, position 0.5 gives 15 + 217 =
                // 232.
                canvas.DrawText(_Text[0], r.Left + ((int)(r.Width() * (_TextPosition[0]))), r.Top, textPainters[0]);

                if (_Text.Length > 1)
                {
                    // The last column is skipped when empty and uses the last entry of the
                    // position array, whatever that array's length.
                    if (!string.IsNullOrEmpty(_Text[_Text.Length - 1]))
                    {
                        textPainters[textPainters.Length - 1].TextSize = Height * 0.75f;
                        canvas.DrawText(_Text[_Text.Length - 1], (int)(r.Left + r.Width() * (_TextPosition[_TextPosition.Length - 1])), r.Top, textPainters[textPainters.Length - 1]);
                    }

                    if (_Text.Length > 2)
                    {
                        for (int i = 1; i < _Text.Length - 1; i++)
                        {
                            if (!string.IsNullOrEmpty(_Text[i]))
                            {
                                // Middle columns are measured from the inset span rPoints, not
                                // from r, which gives the same left edge. Only the Left and Top of
                                // this rectangle are used when drawing.
                                Rect rTracking = new Rect((int)(rPoints.Left + rPoints.Width() * (_TextPosition[i])), rPoints.Top / 4 * 3, rPoints.Width() / _Text.Length, rPoints.Bottom);
                                Rect rParkingLot = new Rect(rTracking.Left, rTracking.Top, rTracking.Right, rTracking.Bottom);
                                Paint textPainter;
                                // If Text has been replaced with more columns than there are
                                // painters, middle columns reuse painter 1, or painter 0 when only
                                // one exists.
                                if (textPainters.Length < (i + 1))
                                {
                                    if (textPainters.Length==1)
                                        textPainter = textPainters[0];
                                    else
                                        textPainter = textPainters[1];
                                }
                                else
                                    textPainter = textPainters[i];

                                textPainter.TextSize = Height * 0.75f;
                                    
                                canvas.DrawText(_Text[i], rParkingLot.Left, rParkingLot.Top, textPainter);
                            }
                        }
                    }
                }
			}
            public bool Header {
                get { return _Header; }
                set { _Header = value; }
            }
            public string[] Text
            {
                get { return _Text; }
                set { _Text = value; }
            }
            public float[] TextPosition
            {
                get { return _TextPosition; }
                set { _TextPosition = value; }
            }
            public UITextAlignment[] TextAlignment
            {
                get { return _TextAlignment; }
                // Rebuilds the painters from the current _Text length, so Text must already hold
                // the new columns. Assigning Text or TextPosition alone does not touch the
                // painters.
                set { _TextAlignment = value; textPainters = new Paint[_Text.Length]; Initialize(); }
            }
            public bool UseFullBounds
            {
                get { return _UseFullBounds; }
                set { _UseFullBounds = value; }
            }
		}
	}
}
