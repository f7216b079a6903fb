/*
 * Shows the clock-on menu for one employee: a Search Jobs action, up to five previous jobs and up
 * to five allocated jobs, each drawn by ProductiveJobsTableCell. Choosing a listed job, or a job
 * found through JobSearch, opens JobClockSelectDepartments2 with request code 1. An Ok result from
 * it finishes this screen with Ok, and any other result reopens JobSearch. A FirstUser result from
 * any child is passed straight up to this screen's caller. If the history cannot be loaded, the
 * network error alert opens and the screen closes.
 */
using System;
using System.Collections.Generic;
 
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.OS;

using Android.Dialog;

namespace uk.co.RenbeFen {
    /// <summary>
    /// List element for one job in an Android.Dialog section. It holds the job, the tag text and
    /// the callback, and hands them to a custom view in GetView.
    /// </summary>
    public class ProductiveJobsTableCell : Element {
        public UITableViewCellAccessory Accessory;
        /// <summary>
        /// Draws the job row by hand and turns touches into background colour changes and callback
        /// calls.
        /// </summary>
        private class ProductiveJobsTableCellView : View {
            private Android.Graphics.Paint textPainter1;
            private Android.Graphics.Paint textPainter2;
            private Android.Graphics.Paint textPainter3;
            public ProductiveListJob ProductiveJob { get; set; }
            public Action<ProductiveListJob> CallBack { get; set; }
            public string KeyTag { get; set; }
            public Android.Graphics.Color NormalBackgroundColor = Android.Graphics.Color.White;
            public Android.Graphics.Color SelectedBackgroundColor = Android.Graphics.Color.Cyan;
            /// <summary>
            /// The last colour passed to SetBackgroundColor, kept so TouchedStub only repaints when
            /// the colour really changes.
            /// </summary>
            Android.Graphics.Color lastColorState = Android.Graphics.Color.White;


            public ProductiveJobsTableCellView (Context c, ProductiveListJob inputJob, string keyTag, Action<ProductiveListJob> callBack) : base(c) {
                ProductiveJob = inputJob;
                KeyTag = keyTag;
                CallBack = callBack;
                Initialize();
            }


            /// <summary>
            /// The height is Constants.JobCellHeightInches converted to pixels. textPainter1 draws
            /// the bold job number and the divider, textPainter2 the grey description, and
            /// textPainter3 the right-aligned tag. A highlighted job starts green and goes back to
            /// green after a touch.
            /// </summary>
            void Initialize() {
                SetMinimumHeight(InterfaceLayer.VisualElements.InchesToPixels(Constants.JobCellHeightInches));
                SetMinimumWidth(100);
                textPainter1 = new Android.Graphics.Paint();
                textPainter1.Color = Android.Graphics.Color.Black;
                textPainter1.SubpixelText = true;
                textPainter1.FilterBitmap = true;
                textPainter1.Dither = true;
                textPainter1.FakeBoldText = true;
                textPainter1.SetStyle(Android.Graphics.Paint.Style.FillAndStroke);
                textPainter1.AntiAlias = true;
                textPainter2 = new Android.Graphics.Paint();
                textPainter2.Color = Android.Graphics.Color.DimGray;
                textPainter2.AntiAlias = true;
                textPainter3 = new Android.Graphics.Paint();
                textPainter3.Color = Android.Graphics.Color.Black;
                textPainter3.AntiAlias = true;
                textPainter3.TextAlign = Android.Graphics.Paint.Align.Right;
                textPainter3.FakeBoldText = true;
                if (ProductiveJob.Highlight) {
                    SetBackgroundColor(Android.Graphics.Color.Green);
                    NormalBackgroundColor = Android.Graphics.Color.Green;
                }
				// Subscribed here and removed again in Dispose.
				this.Touch += this.TouchedStub;
            }
            
            protected override void Dispose(bool disposing) {
                textPainter1 = null;
                textPainter2 = null;
                textPainter3 = null;
				this.Touch -= this.TouchedStub;
                CallBack = null;
                ProductiveJob = null;
                base.Dispose (disposing);
            }
            
            protected override void JavaFinalize () {
                base.JavaFinalize();
            }

            /// <summary>
            /// Down shows SelectedBackgroundColor. Up runs the callback and restores the normal
            /// colour, and Cancel only restores it. Other actions, such as Move, keep the current
            /// colour.
            /// </summary>
            void TouchedStub(object o, View.TouchEventArgs e) {
                Android.Graphics.Color calculatedColor = this.lastColorState;
                switch (e.Event.Action) {
                     case MotionEventActions.Down:
                        calculatedColor = this.SelectedBackgroundColor;
                        break;
                    case MotionEventActions.Up:
                        if (CallBack != null){
                            CallBack(ProductiveJob);
                        }
                        calculatedColor = this.NormalBackgroundColor;
                        break;
                    case MotionEventActions.Cancel:
                        calculatedColor = this.NormalBackgroundColor;
                        break;
                }
                if (calculatedColor != this.lastColorState) {
                    this.SetBackgroundColor(calculatedColor);
                }
            }

            /// <summary>
            /// Recording the colour here keeps lastColorState right, whichever code sets the
            /// background.
            /// </summary>
            public override void SetBackgroundColor (Android.Graphics.Color color) {
                this.lastColorState = color;
                base.SetBackgroundColor (color);
            }


            /// <summary>
            /// All sizes follow the view height. With Height 100: left padding is 20, the job
            /// number uses 33.3 px text on baseline 40, the description uses about 28.6 px on
            /// baseline 80, and the right-aligned tag ends at Width - 70 on baseline 30.
            /// </summary>
            public override void Draw(Android.Graphics.Canvas canvas) {
                Android.Graphics.Paint bgPaint = new Android.Graphics.Paint();
                // The whole view is painted fully opaque: cyan while selected, green for
                // highlighted jobs, white otherwise.
                if (Selected ) {
                    bgPaint.Color = Android.Graphics.Color.Cyan;
                } else if (ProductiveJob.Highlight) {
                    bgPaint.Color = Android.Graphics.Color.Green;
                } else {
                    bgPaint.Color = Android.Graphics.Color.White;
                };
                bgPaint.Alpha = 255;
                canvas.DrawRect(0,0, Right, Bottom, bgPaint);
                DrawingCacheEnabled = false;
                // A line along the bottom pixel row separates one row from the next.
                canvas.DrawLine(Left, Height - 1, Right, Height - 1 , textPainter1);
                int jobDescriptionleftPaddingLeft = (int) ((float)Height * 0.2f);
                int rightLabelY = Width - (jobDescriptionleftPaddingLeft + Height / 2);
                textPainter1.TextSize = ((float) Height / 3.0f);    
                textPainter2.TextSize = ((float) Height / (float) 3.5f);    
                textPainter3.TextSize = ((float) Height / (float) 3.5f);    
                canvas.DrawText(ProductiveJob.JobNo, (float) jobDescriptionleftPaddingLeft, (float) (Height * 0.4), textPainter1);
                canvas.DrawText(this.KeyTag, (float) rightLabelY, (float) (Height * 0.3), textPainter3);
                canvas.DrawText(ProductiveJob.JobDescription, (float) jobDescriptionleftPaddingLeft, (float) (Height * 0.8), textPainter2);
                InterfaceLayer.BuiltInImage.DrawAccessory(this, canvas, null);
            }

        }


        public ProductiveJobsTableCell(ProductiveListJob inputProductiveJob, string inputKeyTag, Action<ProductiveListJob> callBack) : base("") {
            ProductiveJob = inputProductiveJob;
            KeyTag = inputKeyTag;
            CallBack = callBack;
        }

        public ProductiveListJob ProductiveJob { get; set; }
        public Action<ProductiveListJob> CallBack { get; set; }
        public string KeyTag { get; set; }


        /// <summary>
        /// A recycled view is reused only if it is a ProductiveJobsTableCellView. Its job, tag and
        /// callback are overwritten with this element's values, and Invalidate redraws it with
        /// them.
        /// </summary>
        public override Android.Views.View GetView (Context context, Android.Views.View convertView, ViewGroup parent) {
            ProductiveJobsTableCellView cell = null;
            if (convertView != null && convertView is ProductiveJobsTableCellView) {
                cell = (ProductiveJobsTableCellView)convertView;
            }
            if (cell == null){
                cell = new ProductiveJobsTableCellView(parent.Context, ProductiveJob, this.KeyTag, this.CallBack);
            } else {
                cell.ProductiveJob = ProductiveJob;
                cell.KeyTag = KeyTag;
                cell.CallBack = CallBack;
            }
            cell.SoundEffectsEnabled = true;
            cell.Invalidate();
            return ( cell );
        }
        
        /// <summary>
        /// Selecting the element through the list runs the same callback as a touch on its view.
        /// </summary>
        public override void Selected () {
            if (CallBack != null) {
                CallBack(this.ProductiveJob);
            }
        }
    }

    [Activity (Label = "Productive Clock On", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ProductiveClockOn : DialogActivity {
        /// <summary>
        /// Parsed from XML intent extras and passed on as XML to every child activity, so
        /// GenerateMenu and the launchers need both this and EmployeeDetails.
        /// </summary>
        private EmployeeListEmployee Employee;
        private EmployeeDetails EmployeeDetails;
        private List<ProductiveListJob> JobsAllocated;
        private List<ProductiveListJob> JobsHistory;

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            this.ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
            string xml = this.Intent.GetStringExtra("employee");
            if (! string.IsNullOrEmpty(xml)) {
                this.Employee = new EmployeeListEmployee(xml);
            }
            xml = this.Intent.GetStringExtra("employeedetails");
            if (! string.IsNullOrEmpty(xml)) {
                this.EmployeeDetails = new EmployeeDetails(xml);
            }
        }

        /// <summary>
        /// The menu is built here, not in OnCreate. The title falls back to "Clock On" when no
        /// employee was passed.
        /// </summary>
        public override void OnAttachedToWindow() {
            this.GenerateMenu();
            if (this.Employee != null) {
                this.Title = this.Employee.Name;
            } else {
                this.Title = "Clock On";
            }
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Any menu item, including Home/Up, closes the screen with no result set.
        /// </summary>
        public override bool OnMenuItemSelected(int featureId, IMenuItem item) {
            this.Finish();
            return (true);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
            // FirstUser is tested before the request code, so it wins for every child.
            if (resultCode == Result.FirstUser) {
                this.SetResult(Result.FirstUser);
                this.Finish();
            } else if (requestCode == 1){ // search for another job
                if (resultCode == Result.Ok) {
                    this.SetResult(Result.Ok);
                    this.Finish();
                } else {
                    // start the jobsearch activity
                    Intent activity = new Intent (this, typeof (JobSearch));
                    activity.PutExtra("employee", this.Employee.ToXML());
                    activity.PutExtra("filtersearch", 1);
                    activity.PutExtra("allowfinish", true);
                    activity.PutExtra("loadjoblocally", false);
                    this.StartActivityForResult(activity, 2);
                }
            } else if (requestCode == 2){
                if (resultCode == Result.Ok) {
                    string xmlJob = data.GetStringExtra("job");
                    Intent activity = new Intent (this, typeof (JobClockSelectDepartments2));
                    activity.PutExtra("job", xmlJob);
                    activity.PutExtra("employee", this.Employee.ToXML());
                    activity.PutExtra("employeedetails", this.EmployeeDetails.ToXML());
                    this.StartActivityForResult(activity, 1);
                }
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Returns true after setting Root. It returns false when the history is null, in which
        /// case the error alert opens and the activity finishes.
        /// </summary>
        private bool GenerateMenu() {
            bool returnValue = false;
            RootElement root = new RootElement("Clock On");
            // Actions
            Section sectionActions = InterfaceLayer.Section.NewSection("New Jobs");
            ActionElement actionNew = new ActionElement("Search Jobs", this.NewJobStub);
            sectionActions.Add(actionNew);
            root.Add(sectionActions);
            // History
            this.JobsHistory = this.EmployeeDetails.GetHistory();
            // A null history counts as a network failure. Allocated jobs are loaded only when the
            // history loaded.
            if (this.JobsHistory != null) {                
                if (this.JobsHistory.Count > 0) {
                    Section sectionHistory = InterfaceLayer.Section.NewSection("Previous Jobs");
                    // Only the first history entry is skipped when its JobNo is empty; entries 1
                    // to 4 are added as they are. A history of seven jobs shows entries 0 to 4.
                    if ( this.JobsHistory.Count > 0 && this.JobsHistory[0].JobNo != "") {
                        var historyButton = new ProductiveJobsTableCell(this.JobsHistory[0], this.JobsHistory[0].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionHistory.Add(historyButton);
                    }
                    if ( this.JobsHistory.Count > 1 ) {
                        var historyButton = new ProductiveJobsTableCell(this.JobsHistory[1], this.JobsHistory[1].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionHistory.Add(historyButton);
                    }
                    if ( this.JobsHistory.Count > 2 ) {
                        var historyButton = new ProductiveJobsTableCell(this.JobsHistory[2], this.JobsHistory[2].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionHistory.Add(historyButton);
                    }
                    if ( this.JobsHistory.Count > 3 ) {
                        var historyButton = new ProductiveJobsTableCell(this.JobsHistory[3], this.JobsHistory[3].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionHistory.Add(historyButton);
                    }
                    if ( this.JobsHistory.Count > 4 ) {
                        var historyButton = new ProductiveJobsTableCell(this.JobsHistory[4], this.JobsHistory[4].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionHistory.Add(historyButton);
                    }
                    // The Previous Jobs section is added only when it has at least one row. A
                    // one-entry history with an empty JobNo gives none.
                    if (sectionHistory.Elements.Count > 0) {
                        root.Add(sectionHistory);
                    }
                }
                // Allocated
                this.JobsAllocated = this.Employee.GetAllocated();
                // The Allocated section appears only when there is at least one job, and it shows
                // at most the first five.
                if (this.JobsAllocated != null && this.JobsAllocated.Count > 0 ) {
                    Section sectionAllocated = InterfaceLayer.Section.NewSection("Allocated");
			        if ( this.JobsAllocated.Count > 0 ) {
                        var allocatedButton = new ProductiveJobsTableCell(this.JobsAllocated[0], this.JobsAllocated[0].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionAllocated.Add(allocatedButton);
                    }
                    if ( this.JobsAllocated.Count > 1 ) {
                        var allocatedButton = new ProductiveJobsTableCell(this.JobsAllocated[1], this.JobsAllocated[1].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionAllocated.Add(allocatedButton);
                    }
                    if ( this.JobsAllocated.Count > 2 ) {
                        var allocatedButton = new ProductiveJobsTableCell(this.JobsAllocated[2], this.JobsAllocated[2].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionAllocated.Add(allocatedButton);
                    }
                    if ( this.JobsAllocated.Count > 3 ) {
                        var allocatedButton = new ProductiveJobsTableCell(this.JobsAllocated[3], this.JobsAllocated[3].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionAllocated.Add(allocatedButton);
                    }
                    if ( this.JobsAllocated.Count > 4 ) {
                        var allocatedButton = new ProductiveJobsTableCell(this.JobsAllocated[4], this.JobsAllocated[4].GetTagNoString(), this.SelectedJobStub){ Accessory = UITableViewCellAccessory.DisclosureIndicator};
                        sectionAllocated.Add(allocatedButton);
                    }
                    root.Add(sectionAllocated);
                }
                this.Root = root; 
                returnValue = true;
            } else {
				Intent yesno = new Intent(this, typeof(YesNoAlert));
				yesno.PutExtra("yes", "OK");
				yesno.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
				this.StartActivity(yesno);
				this.Finish();
            }
            return (returnValue);
        }

        /// <summary>
        /// Clocks onto the "onsite" job through ProcessNClock with an empty category list. The
        /// result comes back as request 1.
        /// </summary>
        private void ClockNonProdOnSiteStub() {
            KeyServerJob job = new KeyServerJob();
            job.JobNo = "onsite";
            string [] categories = new string[0];
            Intent activity = new Intent(this, typeof(ProcessNClock));
            activity.PutExtra("employee", this.Employee.ToXML());
            activity.PutExtra("job", job.ToXML());
            activity.PutExtra("categories", categories);
            this.StartActivityForResult(activity, 1);
        }

        private void CallFinished() {
            this.SetResult(Result.Ok);            
            this.Finish();            
        }

		/// <summary>
		/// Opens JobSearch with filtersearch 1 and allowfinish true. The chosen job returns as
		/// request 2.
		/// </summary>
		private void NewJobStub(object o, EventArgs e) {
            Intent activity = new Intent (this, typeof (JobSearch));
            activity.PutExtra("employee", this.Employee.ToXML());
            activity.PutExtra("filtersearch", 1);
            activity.PutExtra("allowfinish", true);
            activity.PutExtra("loadjoblocally", false);
            this.StartActivityForResult(activity, 2);
		}

		/// <summary>
		/// Only the job number of the selected row is passed on, inside a new KeyServerJob.
		/// </summary>
		private void SelectedJobStub(ProductiveListJob selectedJob) {
            KeyServerJob job = new KeyServerJob();
            job.JobNo = selectedJob.JobNo;
            Intent activity = new Intent (this, typeof (JobClockSelectDepartments2));
            activity.PutExtra("job", job.ToXML());
            activity.PutExtra("employee", this.Employee.ToXML());
            activity.PutExtra("employeedetails", this.EmployeeDetails.ToXML());
            this.StartActivityForResult(activity, 1);
		}

		/// <summary>
		/// Event-handler form of the parameterless ClockNonProdOnSiteStub.
		/// </summary>
		private void ClockNonProdOnSiteStub(object o, EventArgs e) {
            this.ClockNonProdOnSiteStub();
		}
	}
}
