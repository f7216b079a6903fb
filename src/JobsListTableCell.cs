/*
 * Draws each job as one row in a dialog list and decides what a touch on that row does.
 * JobsListTableCell holds the job, the employee and two callbacks, and it tests the row against
 * search text. GetView hands out a JobsListTableCellView, reusing a recycled one by swapping in
 * this cell's properties. The view paints the row itself, scaling text and layout to its height. A
 * release inside the left square, which is as wide as the row is high, runs the spec action;
 * anywhere else runs the tap action.
 */
using System;
using System.Linq;
 
using Android.App;
using Android.Content;
using Android.Dialog;
using Android.Views;
using Android.Widget;
using uk.co.RenbeFen;
using static uk.co.RenbeFen.InterfaceLayer;
using Color = Android.Graphics.Color;
using Rect = Android.Graphics.Rect;
using Android.Graphics;

namespace uk.co.RenbeFen
{
    public class JobsListTableCell : Element
    {
        public bool AlternateView { get; set; }
        public KeyServerJob Job { get; set; }
        public EmployeeListEmployee SourceEmployee { get; set; }
        public Action<KeyServerJob> TappedAction { get; set; }
        public Action<KeyServerJob> JobSpec { get; set; }
        private bool disposed = false;

        public JobsListTableCell(KeyServerJob inputJob, EmployeeListEmployee sourceEmployee, Action<KeyServerJob> tappedAction, Action<KeyServerJob> jobSpec, bool alternateView = false)
            : base("")
        {
            Job = inputJob;
            SourceEmployee = sourceEmployee;
            TappedAction = tappedAction;
            JobSpec = jobSpec;
            AlternateView = alternateView;
        }

        /// <summary>
        /// The disposed flag is set even on a finalizer-style call. base.Dispose runs only when
        /// disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed) // If you need thread safety, use a lock around these  
            {
                if (disposing)
                {
                    this.Job = null;
                    this.SourceEmployee = null;
                    this.TappedAction = null;
                    this.JobSpec = null;
                    base.Dispose(disposing);
                }
            }
            this.disposed = true;
        }

        /// <summary>
        /// If the text after its first character is all one case, the search ignores case;
        /// otherwise it is case-sensitive. For example, "ab12" gives "b12", which is all lower
        /// case, so it matches a job numbered "AB12". "aBc" gives "Bc", which is mixed, so it needs
        /// an exact match. One-character text always ignores case.
        /// </summary>
        public override bool Matches(string text)
        {
            bool retval;
            if (text.Length == 0)
            {
                retval = true;
            }
            else if ((text.Substring(1) == text.Substring(1).ToLower()) | (text.Substring(1) == text.Substring(1).ToUpper()))
            {
				retval =
					Job.JobNo.ToLower().Contains(text.ToLower()) ||
					Job.VehicleRegNo.ToLower().Contains(text.ToLower()) ||
					Job.VehicleModel.ToLower().Contains(text.ToLower()) ||
					Job.VehicleMake.ToLower().Contains(text.ToLower()) ||
					Job.KeyTag.ToLower().Contains(text.ToLower());
            }
            else
            {
				retval =
					Job.JobNo.Contains(text) ||
					Job.VehicleRegNo.Contains(text) ||
					Job.VehicleModel.Contains(text) ||
					Job.VehicleMake.Contains(text) ||
					Job.KeyTag.Contains(text);
            }
            return retval;
        }


        /// <summary>
        /// Passes a list selection to TappedAction when one is set.
        /// </summary>
        public override void Selected()
        {
            if (TappedAction != null)
            {
                TappedAction.Invoke(this.Job);
            }
        }

        public override View GetView(Context context, View convertView, ViewGroup parent)
        {
            JobsListTableCellView view = null;
            // A recycled view of the right type is reused; any other view is ignored and a new one
            // is built.
            if (convertView != null && convertView is JobsListTableCellView)
            {
                view = convertView as JobsListTableCellView;
            }
            if (view == null)
            {
                view = new JobsListTableCellView(parent.Context, this.Job, this.SourceEmployee, this.TappedAction, this.JobSpec, this.AlternateView);
            }
            else
            {
                view.Job = this.Job;
                view.SourceEmployee = this.SourceEmployee;
                view.TappedAction = TappedAction;
                view.JobSpec = JobSpec;
                view.AlternateView = this.AlternateView;
            }
            view.SoundEffectsEnabled = true;
            // Invalidate makes the reused view repaint with the new job's data.
            view.Invalidate();
            return view;
        }
        private class JobsListTableCellView : View
        {
            /// <summary>
            /// Paints 1 and 4 are bold black text, left- and right-aligned. Paints 2, 5 and 3 are
            /// dim gray text, aligned left, right and centre. Sizes are set in Draw.
            /// </summary>
            private Paint textPainter1, textPainter2, textPainter3, textPainter4, textPainter5, textPainterRed;
            private Paint overduePainter, jobSpecPainter;
            private bool disposed = false;

            public bool AlternateView { get; set; }
            public KeyServerJob Job { get; set; }
            public EmployeeListEmployee SourceEmployee { get; set; }
            public Action<KeyServerJob> TappedAction { get; set; }
            public Action<KeyServerJob> JobSpec { get; set; }
            /// <summary>
            /// TouchedStub returns to this colour when a touch ends. Initialize changes it to
            /// yellow for active jobs.
            /// </summary>
            public Color NormalBackgroundColor = Color.White;
            public Color SelectedBackgroundColor = Color.Cyan;
            /// <summary>
            /// Holds the colour last set, so TouchedStub only calls SetBackgroundColor on a real
            /// change.
            /// </summary>
            private Color lastColorState = Color.White;

            public JobsListTableCellView(Context c, KeyServerJob inputJob, EmployeeListEmployee sourceEmployee, Action<KeyServerJob> tappedAction, Action<KeyServerJob> jobSpec, bool alternateView)
                : base(c)
            {
                this.Job = inputJob;
                this.SourceEmployee = sourceEmployee;
                this.TappedAction = tappedAction;
                this.JobSpec = jobSpec;
                this.AlternateView = alternateView;
                Initialize();
            }

            private void Initialize()
            {
                // Minimum height comes from a size in inches. Draw then scales all text and
                // positions from the actual Height.
                this.SetMinimumHeight(VisualElements.InchesToPixels(Constants.JobCellHeightInches));
                this.SetMinimumWidth(100);

                textPainter1 = new Paint 
				{
					Color = Color.Black,
					SubpixelText = true,
					FilterBitmap = true,
					Dither = true,
					FakeBoldText = true,
					AntiAlias = true
				};
                textPainter1.SetStyle(Paint.Style.FillAndStroke);

                textPainter4 = new Paint
				{
					Color = Color.Black,
					SubpixelText = true,
					FilterBitmap = true,
					Dither = true,
					FakeBoldText = true,
					AntiAlias = true
				};
                textPainter4.SetStyle(Paint.Style.FillAndStroke);
                textPainter4.TextAlign = Paint.Align.Right;

                textPainter2 = new Paint() { Color = Color.DimGray, AntiAlias = true };

				textPainter5 = new Paint() { Color = Color.DimGray, AntiAlias = true, TextAlign = Paint.Align.Right };

                textPainter3 = new Paint() { Color = Color.DimGray, AntiAlias = true, TextAlign = Paint.Align.Center };

                textPainterRed = new Paint() { Color = Color.Red, AntiAlias = true };
                textPainterRed.SetStyle(Paint.Style.FillAndStroke);

                overduePainter = new Paint() { Color = Color.Red, AntiAlias = true };
                overduePainter.SetStyle(Paint.Style.FillAndStroke);

                // An alpha of 160 out of 255 draws the spec icon partly transparent.
                jobSpecPainter = new Paint() { Color = Color.Black, AntiAlias = true, Alpha = 160 };
                if (this.Job.CurrentlyActive)
                {
                    this.SetBackgroundColor(Color.Yellow);
                    NormalBackgroundColor = Color.Yellow;
                }
                this.Touch += TouchedStub;
            }

            protected override void Dispose(bool disposing)
            {
                if (!this.disposed) // If you need thread safety, use a lock around these  
                {
                    if (disposing)
                    {
                        this.textPainter1 = null;
                        this.textPainter2 = null;
                        this.textPainter3 = null;
                        this.textPainter4 = null;
                        this.textPainter5 = null;
                        this.textPainterRed = null;
                        this.jobSpecPainter = null;
                        this.Touch -= TouchedStub;
                        this.TappedAction = null;
                        this.JobSpec = null;
                        Job = null;
                        SourceEmployee = null;
                        base.Dispose(disposing);
                    }
                }
                this.disposed = true;
			}

            /// <summary>
            /// Pressing down highlights the row, and releasing runs an action and restores the
            /// normal colour. RawX is measured in screen pixels. With Height 120, a release at x 80
            /// runs JobSpec and a release at x 300 runs TappedAction. When JobSpec is null, every
            /// release taps.
            /// </summary>
            private void TouchedStub(object o, TouchEventArgs e)
            {
                var newColorState = lastColorState;
                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                        newColorState = SelectedBackgroundColor;
                        break;

                    case MotionEventActions.Up:
                        if (e.Event.RawX > this.Height || JobSpec == null)
                        {
                            TappedAction?.Invoke(this.Job);
                        }
                        else
                        {
                            JobSpec?.Invoke(this.Job);
                        }
                        newColorState = NormalBackgroundColor;
                        break;

					case MotionEventActions.Cancel:
						newColorState = NormalBackgroundColor;
						break;
                }
                if (newColorState != lastColorState)
                    SetBackgroundColor(newColorState);
            }

            /// <summary>
            /// Every background change goes through here so lastColorState stays accurate.
            /// </summary>
            public override void SetBackgroundColor(Color color)
            {
                lastColorState = color;
                base.SetBackgroundColor(color);
            }

			/// <summary>
			/// base.Draw is not called. The background is painted here from Selected, then
			/// CurrentlyActive, then white.
			/// </summary>
			public override void Draw (Canvas canvas)
			{
				Paint backgroundPaint = new Paint ();
				if (this.Selected) {
					backgroundPaint.Color = Color.Cyan;
				} else if (Job.CurrentlyActive) {
					backgroundPaint.Color = Color.Yellow;
				} else {
					backgroundPaint.Color = Color.White;
				}
				backgroundPaint.Alpha = 255;
				canvas.DrawRect (0, 0, this.Right, this.Bottom, backgroundPaint);
				this.DrawingCacheEnabled = false;
				// Draws a one-pixel separator along the bottom of the row.
				canvas.DrawLine (this.Left, this.Height - 1, this.Right, this.Height - 1, textPainter1);

				// Overdue jobs get a red band over the top third, starting at x = 2 × Height. It
				// is shown only to a logged-in user with the WorkshopControl permission.
				if (Job.Overdue && ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains (Constants.Permissions.WorkshopControl)) {
					canvas.DrawRect (this.Height * 2, 0, this.Right, this.Height / 3, overduePainter);
				}

				// Text starts at 1.2 × Height to clear the left square. With Height 120, left is
				// 144, the bold text size is about 26.7, and the gray text size is about 36.4.
				int left = (int)(Height * 1.2f);
				textPainter1.TextSize = this.Height / 4.5f;
				textPainter4.TextSize = this.Height / 4.5f;
				textPainter2.TextSize = this.Height / 3.3f;
				textPainter5.TextSize = this.Height / 3.3f;
				textPainter3.TextSize = this.Height / 3.3f;

				// A second red band starts at x = canvas height and covers the same top third.
				if (Job.Overdue && ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains (Constants.Permissions.WorkshopControl)) {
					Rect redBar = new Rect (canvas.Height, 0, canvas.Width, canvas.Height / 3);
					canvas.DrawRect (redBar, textPainterRed);
				}

				string jobText = "Job " + Job.JobNo;
				if (!string.IsNullOrEmpty (Job.KeyTag.Trim ())) {
					jobText += " Tag " + Job.KeyTag;
				}
				// With Width 720 and Height 120, maxWidth is 540. If the job text plus the
				// registration fit, the registration is right-aligned to end at x 660. Otherwise
				// both go on one line starting at left.
				float jobWidth = textPainter1.MeasureText (jobText) + textPainter1.MeasureText (" " + Job.VehicleRegNo);
				float maxWidth = this.Width - this.Height * 1.5f;
				if (jobWidth > maxWidth) {
					canvas.DrawText (jobText + " " + Job.VehicleRegNo, left, this.Height * 0.25f, textPainter1);
				} else {
					canvas.DrawText (jobText, left, this.Height * 0.25f, textPainter1);
					canvas.DrawText (Job.VehicleRegNo, maxWidth + this.Height, Height * 0.25f, textPainter4);
				}


				// The due date shows only in landscape, and only when the label plus the customer
				// name measure under maxWidth.
				if (VisualElements.IsLandscape && textPainter2.MeasureText ("Due Out: " + Job.DueOutDateString + " " + Job.CustomerName) < maxWidth) {
					canvas.DrawText ("Due Out: " + Job.DueOutDateString, maxWidth + this.Height, Height * 0.6f, textPainter5);
				}
				// Make and model go on the bottom line, with the paint and maxWidth passed to
				// Parse.ToLimitedString.
				canvas.DrawText (Parse.ToLimitedString (Job.VehicleMake + " " + Job.VehicleModel, textPainter2, maxWidth), left, this.Height * 0.9f, textPainter2);

				if (JobSpec != null) {
					// The spec icon fills the Height × Height square at the left, which is the
					// same area TouchedStub treats as a spec tap. The bitmap is decoded again on
					// every draw.
					canvas.DrawBitmap (BitmapFactory.DecodeResource (ConfigMetaData.MainActivity.Resources, uk.co.RenbeFen.Resource.Mipmap.R2541), null, new Rect (0, 0, this.Height, this.Height), jobSpecPainter);
				}

				if (this.AlternateView) {
					// Centred at x = 0.5 × Height, inside the left square. The "#0.00" format
					// shows 1.5 as "1.50" and 0.25 as "0.25".
					canvas.DrawText (Job.LastInitials, this.Height * 0.5f, this.Height * 0.4f, textPainter3);
					canvas.DrawText (Job.TimeRemaining.ToString ("#0.00"), this.Height * 0.5f, this.Height * 0.8f, textPainter3);
				} else {
					BuiltInImage.DrawIcons (canvas, this, Job, textPainter1);
				}

				// The accessory is drawn last, so it sits on top of everything else.
				BuiltInImage.DrawAccessory (this, canvas);
			}
		}
    }
}
