/*
 * Draws a one-line bar on a gray background, with Caption on the left and Caption2 on the right,
 * both in white bold text sized from the view's height. Setting either caption invalidates the
 * view, so the next Draw shows the new text.
 */
using Android.Graphics;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace uk.co.RenbeFen
{
    public class HeaderFooter : View
    {
        Paint backgroundPainter;
        Paint textPainter;
        string _Caption = string.Empty;
        string _Caption2 = string.Empty;

        public HeaderFooter(Context context) : base(context)
        {
            Initialize();
        }

        void Initialize()
        {
            backgroundPainter = new Paint();
            backgroundPainter.Color = Color.Red;
            backgroundPainter.SetStyle(Paint.Style.FillAndStroke);
            backgroundPainter.Alpha = 1;

            textPainter = new Paint();
            textPainter.Color = Color.White;
            textPainter.SetStyle(Paint.Style.FillAndStroke);
            textPainter.AntiAlias = true;
            textPainter.FakeBoldText = true;
            SetBackgroundColor(Color.Gray);
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);
            // Text fills nearly the full height. For Height 40 the size is 34, both baselines sit
            // at 32, and the left caption starts at x 10 (Height/4 uses integer division).
            textPainter.TextSize = Height - 6;
            canvas.DrawText(Caption, (int)(Height/4), (Height * 0.8f), textPainter);
            // Caption2 is right-aligned by subtracting its measured width. For Width 300, Height
            // 40 and a 60-pixel caption, it starts at x 230.
            canvas.DrawText(Caption2, Width-(int)(Height/4) - (int)textPainter.MeasureText(Caption2), (Height * 0.8f), textPainter);
        }

        public string Caption
        { 
            get { return _Caption; }
            set { _Caption = value; Invalidate(); }
        }
        public string Caption2
        {
            get { return _Caption2; }
            set { _Caption2 = value; Invalidate(); }
        }
    }
}
