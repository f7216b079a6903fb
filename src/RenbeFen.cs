/*
 * Supplies the Android screens and helpers of a job-clocking app. An application class logs
 * unhandled exceptions to the shared upload status and uploads that log. One activity lists a
 * job's stages or departments as tappable rows and passes the selection to the ProcessNClock
 * activity. The selection path runs from a row view's click, to the row element's Caption, to the
 * activity's UpdateControls, which turns the Clock On item on or off; on Clock On, every row
 * becomes a "Y", "N" or "H" entry in an intent extra. A second activity runs connection
 * diagnostics on a background thread and appends one result row per step, and the file ends with
 * console logging overloads and image accessors.
 */
using System;
using System.Threading;

using Android.App;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Graphics;
using Android.Content;
using Android.Widget;
using Android.Media;
using Android.Views.InputMethods;
using Android.Net;
using Android.Runtime;

using Android.Dialog;

using uk.co.RenbeFen;

namespace uk.co.RenbeFen
{
    #region Application
    /// <summary>
    /// Registers this class as the process's Application, so its OnCreate runs before any activity
    /// and the exception handlers are in place for every screen.
    /// </summary>
    [Application]
    class UnhandledExceptionApplication : Application
    {
        /// <summary>
        /// Set by OnActivityCreated and by the CurrentActivity setter; no other member here changes
        /// it.
        /// </summary>
        Android.App.Activity _CurrentActivity;
        /// <summary>
        /// The (IntPtr, JniHandleOwnership) constructor lets the Xamarin runtime build the managed
        /// peer around the Java object that Android creates.
        /// </summary>
        public UnhandledExceptionApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // Removing each handler before adding it keeps it attached once if OnCreate runs again
            // on this instance; removing a handler that is not attached does nothing.
            AndroidEnvironment.UnhandledExceptionRaiser -= UnhandledExceptionRaiser;
            AppDomain.CurrentDomain.UnhandledException -= this.UnhandledException;

            AndroidEnvironment.UnhandledExceptionRaiser += UnhandledExceptionRaiser;
            AppDomain.CurrentDomain.UnhandledException += this.UnhandledException;
        }

        public Android.App.Activity CurrentActivity
        {
            get { return _CurrentActivity; }
            set { _CurrentActivity = value; }
        }
		
        /// <summary>
        /// Builds the log text from the exception's full ToString, then walks the InnerException
        /// chain and adds one line per inner exception with only its Message. For A wrapping B
        /// wrapping C, the text is A.ToString() + "\nInnerExceptions:\nB.Message\nC.Message". The
        /// message is added to LastUploadStatus and the log is uploaded at once; e.Handled is not
        /// changed, so the runtime's normal handling still follows.
        /// </summary>
        private void UnhandledExceptionRaiser (object sender, RaiseThrowableEventArgs e)
		{
            String Message = e.Exception.ToString();
            if (e.Exception.InnerException != null)
            {
                Message += "\nInnerExceptions:";
                Exception NextInner = e.Exception.InnerException;
                while(NextInner != null)
                {
                    Message += "\n" + NextInner.Message;
                    NextInner = NextInner.InnerException;
                }
            }
            ConfigMetaData.LastUploadStatus.AddMessage("UnhandledExceptionRaiser: " + Message, "", 2);
            ConfigMetaData.LastUploadStatus.UploadLogToKeyserver();
        }

        /// <summary>
        /// Adds a message only when the args are RaiseThrowableEventArgs, using the same chain walk
        /// as UnhandledExceptionRaiser; with any other args it uploads the log as it already
        /// stands.
        /// </summary>
        private void UnhandledException(object sender, EventArgs ea)
		{
            if (ea is RaiseThrowableEventArgs)
            {
                RaiseThrowableEventArgs e = (RaiseThrowableEventArgs)ea;
                String Message = e.Exception.ToString();
                if (e.Exception.InnerException != null)
                {
                    Message += "\nInnerExceptions:";
                    Exception NextInner = e.Exception.InnerException;
                    while (NextInner != null)
                    {
                        Message += "\n" + NextInner.Message;
                        NextInner = NextInner.InnerException;
                    }
                }
                ConfigMetaData.LastUploadStatus.AddMessage("UnhandledExceptionRaiser: " + Message, "", 2);
            }
            ConfigMetaData.LastUploadStatus.UploadLogToKeyserver();
        }

        /// <summary>
        /// The only lifecycle method here that does anything: it records the activity in
        /// _CurrentActivity. The other four have empty bodies.
        /// </summary>
        public void OnActivityCreated(Android.App.Activity activity, Android.OS.Bundle savedInstanceState)
        {
            _CurrentActivity = activity;
        }

        public void OnActivityDestroyed(Android.App.Activity activity)
        {

        }

        public void OnActivityPaused(Android.App.Activity activity)
        {

        }

        public void OnActivityResumed(Android.App.Activity activity)
        {

        }

        public void OnActivitySaveInstanceState(Android.App.Activity activity, Android.OS.Bundle outState)
        {

        }
    }
    #endregion

    #region ClockOnSelectDepartments screen
    /// <summary>
    /// Listing Orientation and ScreenSize in ConfigurationChanges means rotation does not recreate
    /// the activity, so OnCreate does not run again and the Job and Employee parsed from the intent
    /// are kept.
    /// </summary>
    [Activity(Label = "JobClockSelectDepartments2", ScreenOrientation = Android.Content.PM.ScreenOrientation.Sensor, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class JobClockSelectDepartments2 : DialogActivity
    {
        /// <summary>
        /// Comes either from the "employee" extra or, when that extra is empty, from
        /// "employeedetails"; in that case only ID is filled, copied from EmployeeName.
        /// </summary>
        EmployeeListEmployee Employee = null;
        EmployeeDetails EmployeeDets = null;
        KeyServerJob Job = null;

        /// <summary>
        /// The single section of stage rows. GenerateMenu fills it, and UpdateControls and
        /// ProcessNClockAction read it; it stays null if GenerateMenu takes a failure branch.
        /// </summary>
        Section section = null;
        Android.Views.IMenuItem ClockOnButton;

        protected override void OnCreate(Bundle bundle)
        {
            // The extras are read before base.OnCreate. The "employee" extra takes precedence, and
            // "employeedetails" is read only when "employee" is null or empty.
            String employeeDetailsXML = this.Intent.GetStringExtra("job");
            if (!string.IsNullOrEmpty(employeeDetailsXML))
            {
                Job = new KeyServerJob(employeeDetailsXML, true, false, false);
            }
            employeeDetailsXML = this.Intent.GetStringExtra("employee");
            if (!string.IsNullOrEmpty(employeeDetailsXML))
            {
                Employee = new EmployeeListEmployee(employeeDetailsXML);
            }
            else
            {
                employeeDetailsXML = this.Intent.GetStringExtra("employeedetails");
                if (!string.IsNullOrEmpty(employeeDetailsXML))
                {
                    EmployeeDets = new EmployeeDetails(employeeDetailsXML);
                    Employee = new EmployeeListEmployee();
                    Employee.ID = EmployeeDets.EmployeeName;
                }
            }
            base.OnCreate(bundle);

            ActionBar.DisplayOptions = Android.App.ActionBarDisplayOptions.ShowTitle | Android.App.ActionBarDisplayOptions.HomeAsUp;

        }

        /// <summary>
        /// The row list is built when the window is attached, not in OnCreate. The title depends on
        /// Job.IsNonRev: non-rev jobs choose a department, the others choose a stage.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            GenerateMenu();

            if (Job.IsNonRev)
            {
                Title = "Job " + Job.JobNo + " Select Department";
            }
            else
            {
                Title = "Job " + Job.JobNo + "  Select Stage";
            }

            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Result.FirstUser from a child activity closes this screen and passes FirstUser up.
        /// Request code 1 is the ProcessNClock launch in ProcessNClockAction, and a Result.Ok from
        /// it also ends this screen with FirstUser, so the caller sees FirstUser in both cases.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (resultCode == Result.FirstUser)
            {
                SetResult(Result.FirstUser);
                this.Finish();
            }
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == 1 && resultCode == Result.Ok)
            {
                SetResult(Result.FirstUser);
                FinishAction();
            }
        }

        /// <summary>
        /// The item is added in every case, and UpdateControls then sets its enabled state from the
        /// rows that are already checked.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            ClockOnButton = menu.Add("Clock On");
            ClockOnButton.SetShowAsAction(Android.Views.ShowAsAction.Always | Android.Views.ShowAsAction.WithText);

            UpdateControls();
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Every item other than Clock On, such as the home arrow enabled by HomeAsUp, cancels and
        /// closes the screen.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == ClockOnButton)
            {
                SetResult(Result.Ok);
                ProcessNClockAction();
            }
            else
            {
                SetResult(Result.Canceled);
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Sends one string per section element, at the same index as its row, to ProcessNClock
        /// under "categories". For three stage rows (selected, selectable but not selected, not
        /// selectable), the array is ["Y","N","H"]. An element that is not a SelectStagesCell2
        /// leaves a null slot.
        /// </summary>
        public void ProcessNClockAction()
        {
            String[] outFine = new String[section.Elements.Count];
            for (int ctr = 0; ctr < section.Elements.Count; ctr++)
            {
                if (section.Elements[ctr] is SelectStagesCell2)
                {
                    SelectStagesCell2 element = (SelectStagesCell2)section.Elements[ctr];

                    if (element.CurrentStage.Selectable)
                    {  
                        {
                            if (element.CurrentStage.Selected)
                            {
                                outFine[ctr] = "Y";
                            }
                            else
                            {
                                outFine[ctr] = "N";
                            }
                        }
                    }
                    else
                    {
                        outFine[ctr] = "H"; //hidden
                    }
                }
            }

            // Employee and Job are sent as XML, and request code 1 links the reply to the check in
            // OnActivityResult.
            Intent next = new Intent(this, typeof(ProcessNClock));
            next.PutExtra("employee", Employee.ToXML(""));
            next.PutExtra("job", Job.ToXML("", false, false, false));
            next.PutExtra("categories", outFine);

            StartActivityForResult(next, 1);
        }

        void FinishAction()
        {
            Finish();
        }

        /// <summary>
        /// Reuses Root, cleared, or creates it; then fetches the job's stage list and the
        /// employee's stage data and merges the second into the first. If the stage list, the stage
        /// data or the CanClock permission is null, the screen shows a YesNoAlert with the last
        /// network error and finishes instead of building rows.
        /// </summary>
        private bool GenerateMenu()
        {
            if (Root == null)
            {
                Root = new RootElement("");
            }
            else
            {
                Root.Clear();
            }

            IOSStageList stages = Job.GetIOSJobStages();
            if (stages != null)
            {
                StageList stageList = Job.GetJobStages(Employee);
                if (stageList != null)
                {
                    stages.MergeStageData(stageList);

                    String permission = "";
                    String outres = "";
                    String msg = "";
                    // CanClock returns the permission code and writes a message and an out result;
                    // the out result becomes the second argument of the section created below.
                    permission = Employee.CanClock(this.Employee.CurrentActivity, Job, out msg, out outres);

                    if (permission != null)
                    {
                        // The test is case-sensitive, so only the exact lower-case phrase is
                        // replaced by the shorter "No Time Remaining" text.
                        if (outres.Contains("no time remaining"))
                        {
                            outres = "No Time Remaining";
                        }

                        section = InterfaceLayer.Section.NewSection(stages.Prompt, outres);
                        // Any non-null permission other than "Y" disables every stage unless
                        // someone is logged in and holds the WorkshopControl permission.
                        if (permission != "Y")
                        {
                            if (!ConfigMetaData.LoggedIn || !ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl))
                            {
                                stages.DisableAllStages();
                            }
                        }
                        foreach (IOSStage stage in stages.Stages)
                        {
                            // "N" also marks each stage not selectable, whatever the login, so its
                            // row draws washed out and takes no taps.
                            if (permission == "N")
                            {
                                stage.Selectable = false;
                            }
                            // Each cell holds the IOSStage from the merged list, so a toggle in a
                            // row changes the same object that ProcessNClockAction reads later.
                            SelectStagesCell2 cell = new SelectStagesCell2(stage, UpdateControls);
                            section.Add(cell);
                        }

                        Root.Add(section);
                    }
                    else
                    {
                        Intent next = new Intent(this, typeof(YesNoAlert));
                        next.PutExtra("yes", "OK");
                        next.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                        this.StartActivity(next);
                        this.Finish();
                    }
                }
                else
                {
                    Intent next = new Intent(this, typeof(YesNoAlert));
                    next.PutExtra("yes", "OK");
                    next.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                    this.StartActivity(next);
                    this.Finish();
                }
            }
            else
            {
                Intent next = new Intent(this, typeof(YesNoAlert));
                next.PutExtra("yes", "OK");
                next.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                this.StartActivity(next);
                this.Finish();
            }
            // Runs on every path, failures included, so the list is bound to Root, which stays
            // empty when no section was added.
            ListAdapter = new DialogAdapter(this, Root, ListView);
            return true;
        }

        /// <summary>
        /// A row counts as chosen when its Caption is "Checked", which SelectStagesCell2 sets
        /// whenever its stage becomes selected. Clock On is enabled only when at least one row is
        /// chosen.
        /// </summary>
        private void UpdateControls()
        {
            bool StagesChosen = false;
            if (section != null)
            {
                foreach (Element element in section)
                {
                    if (element.Caption == "Checked")
                    {
                        StagesChosen = true;
                    }
                }
            }
            ClockOnButton.SetEnabled(StagesChosen);
        }
    }
    #endregion

    #region table cell
    /// <summary>
    /// A list element for one IOSStage. Its Caption holds the selection state, "Checked" or empty,
    /// so the screen can scan the selection without reading the stages. Selection changes come from
    /// the view built in GetView, and UpdateAction reports them to the screen.
    /// </summary>
    class SelectStagesCell2 : Element
    {
        public IOSStage CurrentStage { get; set; }
        public System.Action UpdateAction { get; set; }
        
        /// <summary>
        /// Makes later Dispose calls skip the cleanup.
        /// </summary>
        bool disposed = false;

        public SelectStagesCell2(IOSStage inputStage, System.Action updateAction) : base("")
        {
            CurrentStage = inputStage;
            if (CurrentStage.Selected)
            {
                Caption = "Checked";
            }

            UpdateAction = updateAction;
        }

        /// <summary>
        /// Drops the stage and the callback into the activity so the element no longer holds them,
        /// then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed == false && disposing)
            {
                CurrentStage = null;
                UpdateAction = null;
                base.Dispose(disposing);
            }
            disposed = true;
        }

        protected override void JavaFinalize()
        {
            base.JavaFinalize();
        }

        /// <summary>
        /// Draws one stage row: the stage name on the left, remaining time and a status line
        /// right-aligned on the right, and a checkbox image for selectable stages. A tap toggles
        /// the stage's Selected flag.
        /// </summary>
        class SelectStagesView2 : View
        {
            public IOSStage CurrentStage { get; set; }
            public System.Action<bool> UpdateAction { get; set; }

            /// <summary>
            /// textPainter1 draws the stage name and the checkbox bitmap; textPainter2 is bold and
            /// right-aligned for the two lines on the right.
            /// </summary>
            Paint textPainter1;
            Paint textPainter2;

            bool Tapped = false;

            public SelectStagesView2(Context c, IOSStage inputStage, System.Action<bool> updateAction) : base(c)
            {
                CurrentStage = inputStage;
                ContentDescription = inputStage.StageName;
                UpdateAction = updateAction;
                Initialize();
            }

            void Initialize()
            {
                // The minimum height comes from a size in inches converted to pixels, so rows keep
                // about the same physical height on different screen densities.
                SetMinimumHeight((int)InterfaceLayer.VisualElements.InchesToPixels(Constants.StandardCellHeightInches));

                textPainter1 = new Paint();
                textPainter1.AntiAlias = true;
                

                
                textPainter2 = new Paint();
                textPainter2.AntiAlias = true;
                textPainter2.FakeBoldText = true;
                textPainter2.TextAlign = Android.Graphics.Paint.Align.Right;

                

                // The click handler is attached only for selectable stages, so taps on other rows
                // do nothing.
                if (CurrentStage.Selectable)
                {
                    Click += new EventHandler(ClickedStub);
                }
            }

            /// <summary>
            /// Removing a new EventHandler for the same method on the same object detaches the one
            /// added in Initialize, because delegate equality compares target and method.
            /// </summary>
            protected override void JavaFinalize()
            {
                textPainter1 = null;
                textPainter2 = null;
                if (CurrentStage.Selectable)
                {
                    Click -= new EventHandler(ClickedStub);
                }
                CurrentStage = null;
                UpdateAction = null;
                base.JavaFinalize();
            }

            /// <summary>
            /// Toggles the shared stage's Selected flag and reports the new value to the cell,
            /// which updates its Caption and asks the screen to recheck Clock On. Invalidate then
            /// redraws the row with the other checkbox image.
            /// </summary>
            private void ClickedStub(object o, EventArgs e)
            {
                CurrentStage.Selected = !CurrentStage.Selected;
                UpdateAction(CurrentStage.Selected);
                Invalidate();
            }
          
            /// <summary>
            /// All sizes scale with the row height. At a height of 100 px, the name is drawn at
            /// size 40 from x = 120 and baseline 60, which leaves room for the checkbox square from
            /// 20 to 80. The two detail lines are drawn at size 25 with baselines 40 and 80,
            /// right-aligned at Right - 20.
            /// </summary>
            public override void Draw(Canvas canvas)
            {
                textPainter1.TextSize = Height * 0.4f;
                textPainter2.TextSize = Height * 0.25f;

                if (Tapped)
                {
                    SetBackgroundColor(Color.Blue);
                    textPainter1.Color = Color.White;
                    textPainter2.Color = Color.White;
                }
                else
                {

                    float[] rowColour;

                    if (CurrentStage.Selectable)
                    {
                        rowColour = CurrentStage.StageColor;

                        textPainter1.Color = Color.Black;
                        textPainter2.Color = Color.Black;
                    }
                    else
                    {
                        rowColour = CurrentStage.WashedOutStageColor;

                        textPainter1.Color = Color.Gray;
                        textPainter2.Color = Color.Gray;
                    }

                    // Stage colours are RGB fractions from 0 to 1. Pure white is drawn as grey
                    // (192,192,192). Any other colour is scaled to 0–255 with truncation, so (1,
                    // 0.5, 0) becomes (255, 127, 0).
                    if (rowColour[0] == 1.0f && rowColour[1] == 1.0f && rowColour[2] == 1.0f)
                    {
                        SetBackgroundColor(new global::Android.Graphics.Color((int)(rowColour[0] * 192), (int)(rowColour[1] * 192), (int)(rowColour[2] * 192), 255));
                    }
                    else
                    {
                        SetBackgroundColor(new global::Android.Graphics.Color((int)(rowColour[0] * 255), (int)(rowColour[1] * 255), (int)(rowColour[2] * 255), 255));
                    }
                }

                // The base draw paints the background set above before the text and bitmap are
                // drawn over it.
                base.Draw(canvas);

                canvas.DrawText(CurrentStage.StageName, Height + (Height * 0.2f), Height * 0.6f, textPainter1);
                canvas.DrawText("Time Remaining: " + CurrentStage.RemainingHours.ToString("0.00"), Right - (Height * 0.2f), Height * 0.4f, textPainter2);
                canvas.DrawText(GetStatusMessage(), Right - (Height * 0.2f), Height * 0.8f, textPainter2);

                if (CurrentStage.Selectable)
                {
                    // Decoded on every draw. The selected image comes from a numeric resource id
                    // and the unselected one from BlankJ, and both are scaled into the square from
                    // 0.2 to 0.8 of the height.
                    Bitmap imp = null;

                    if (CurrentStage.Selected)
                    {
                        imp = BitmapFactory.DecodeResource(this.Resources, 2131165295);
                    }
                    else
                    {
                        imp = BitmapFactory.DecodeResource(this.Resources, Resource.Drawable.BlankJ);
                    }

                    RectF boxr = new RectF();
                    boxr.Left = Height * 0.2f;
                    boxr.Top = Height * 0.2f;
                    boxr.Right = Height * 0.8f;
                    boxr.Bottom = Height * 0.8f;

                    canvas.DrawBitmap(imp, null, boxr, textPainter1);
                }
            }

            /// <summary>
            /// "C" gives "Complete.", followed by " Last worked: AB" when initials "AB" exist. "A"
            /// always gives "Active: " plus the initials, even when they are empty. Any other
            /// status shows "Last work by: " only when initials exist, and otherwise returns an
            /// empty string, so the line stays blank.
            /// </summary>
            private String GetStatusMessage()
            {
                String input = String.Empty;
                if (CurrentStage.Status == "C")
                {
                    input = "Complete.";
                    if (CurrentStage.LastOperatorInitials != "")
                    {
                        input = input + " Last worked: " + CurrentStage.LastOperatorInitials;
                    }
                }
                else if (CurrentStage.Status == "A")
                {
                    input = "Active: " + CurrentStage.LastOperatorInitials;
                }
                else if (CurrentStage.LastOperatorInitials != "")
                {
                    input = "Last work by: " + CurrentStage.LastOperatorInitials;
                }
                return input;
            }
        }


        /// <summary>
        /// A recycled convertView is reused only when it is a SelectStagesView2; its stage and
        /// callback are then replaced so it shows and updates this element's stage.
        /// </summary>
        public override View GetView(Context context, View convertView, ViewGroup parent)
        {
            SelectStagesView2 view = null;
            if ((convertView != null) && (convertView is SelectStagesView2))
            {
                view = (SelectStagesView2)convertView;
            }
                
            if (view == null)
            {
                view = new SelectStagesView2(parent.Context, CurrentStage, new System.Action<bool>(ViewUpdatedStub));
            }
            else
            {
                view.CurrentStage = CurrentStage;
                view.UpdateAction = new System.Action<bool>(ViewUpdatedStub);
            }
            return view;
        }


        /// <summary>
        /// Mirrors the view's new selection into Caption, which UpdateControls scans, then calls
        /// the screen's callback if one is still set.
        /// </summary>
        private void ViewUpdatedStub(bool input)
        {
            if (input)
            {
                Caption = "Checked";
            }
            else
            {
                Caption = "";
            }

            if (UpdateAction != null)
            {
                UpdateAction();
            }
        }
    }

    #endregion

    #region Connection Test
    /// <summary>
    /// Runs diagnostics in a fixed order (Wi-Fi, server identity, server validity, licence,
    /// document server) and appends one result row to Results for each step.
    /// </summary>
    [Activity(Label = "Connection Test", ScreenOrientation = Android.Content.PM.ScreenOrientation.Sensor, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ConnectionTest : DialogActivity
    {
        /// <summary>
        /// Both sections are created at field initialisation. OnCreate adds the Start action to
        /// Actions, and GenerateMenu places Actions above Results in Root.
        /// </summary>
        Section Results = InterfaceLayer.Section.NewSection("Results", null);
        Section Actions = InterfaceLayer.Section.NewSection("Actions", null);

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ActionBar.DisplayOptions = Android.App.ActionBarDisplayOptions.ShowTitle | Android.App.ActionBarDisplayOptions.HomeAsUp;

            Root = new RootElement("Kwyjibo");
           
            Actions.Add(new ActionElement("Start", RunConnectionTest));

        }

        /// <summary>
        /// ConnectionTestRunning makes a second tap during a run start a thread that returns at the
        /// first check. ConnectedToWifi is set by the run and decides which branch follows.
        /// </summary>
        bool ConnectionTestRunning = false;
        bool ConnectedToWifi = false;
        private Thread ConnectionTestThread = null;

        public override void OnAttachedToWindow()
        {
            GenerateMenu();
            base.OnAttachedToWindow();
        }

        /// <summary>
        /// Any item, such as the home arrow, cancels and closes the screen.
        /// </summary>
        public override bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            SetResult(Result.Canceled);
            this.Finish();
            return true;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Called on each attach; clearing Root first keeps the two sections from being added
        /// twice.
        /// </summary>
        private bool GenerateMenu()
        {
            Root.Clear();
            Root.Add(Actions);
            Root.Add(Results);
            return true;
        }

        /// <summary>
        /// Each tap starts a new thread; IsBackground keeps it from holding the process open when
        /// the app ends.
        /// </summary>
        private void RunConnectionTest(object o, EventArgs e)
        {
            ConnectionTestThread = new Thread(new ThreadStart(RunConnectionTestStub));
            ConnectionTestThread.IsBackground = true;
            ConnectionTestThread.Start();
        }

        /// <summary>
        /// Calls ReloadData after each added row so the rows appear one by one while the slower
        /// network calls run.
        /// </summary>
        private void RunConnectionTestStub()
        {
            if (!ConnectionTestRunning)
            {
                ConnectionTestRunning = true;
                ConnectivityManager manager = (ConnectivityManager)GetSystemService(ConnectivityService);

                // Only a Wi-Fi connection counts; without one, the test stops after two error
                // rows.
                if (manager.GetNetworkInfo(ConnectivityType.Wifi).GetState() == NetworkInfo.State.Connected)
                {
                    ConnectedToWifi = true;
                }

                Results.Clear();
                ReloadData();

                {
                    JobNotesTableCell cell = new JobNotesTableCell("Start", "M", "Current Server: " + ConfigMetaData.URL);
                    Results.Add(cell);
                    ReloadData();

                    cell = new JobNotesTableCell("001", "M", "starting reachability test..");
                    Results.Add(cell);
                    ReloadData();

                    if (ConnectedToWifi == false)
                    {
                        cell = new JobNotesTableCell("101", "C", "ERROR: This device is not connected to any Wi-Fi connection.");
                        Results.Add(cell);
                        ReloadData();
                        cell = new JobNotesTableCell("102", "C", "please connect it to a wireless access point that provides access to your server");
                        Results.Add(cell);
                        ReloadData();
                    }
                    else if (ConnectedToWifi == true)
                    {
                        cell = new JobNotesTableCell("103", "M", "Checking identity of server...");
                        Results.Add(cell);
                        ReloadData();
                        
                        // Rows with type "C" report errors and rows with type "M" report
                        // information. A failed identity check shows the network error when one
                        // was recorded, and otherwise reports that the host reached is not the
                        // expected server. The test then carries on to the validity check either
                        // way.
                        if (KeyServerInterface.CheckServerResponse())
                        {
                            cell = new JobNotesTableCell("103", "M", "Server host reached is ELROMEX KeyServer");
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(InterfaceLayer.SystemSettings.NetworkError))
                            {
                                cell = new JobNotesTableCell("103", "C", "An error happened when checking the identity of the server:\r\n" + InterfaceLayer.SystemSettings.NetworkError + "\r\nCheck that the server address is correct, this might also happen randomly because of Wi-Fi issues etc try retrying the test\r\n");
                            }
                            else
                            {
                                cell = new JobNotesTableCell("103", "C", "A server host was reached but it was NOT an ELROMEX KeyServer\r\nCheck the server address is correct\r\nIs the Wi-fi network allowing connections to the ELROMEX Server?\r\n");
                            }
                        }
                        Results.Add(cell);
                        ReloadData();
                        
                        cell = new JobNotesTableCell("103", "M", "Testing server connection...");
                        Results.Add(cell);
                        ReloadData();
                        
                        ServerDescriptor inData = null;
                        // The try has no catch. If ServerValid throws, the finally block still
                        // runs with inData null, adds the failure row, and the exception then
                        // leaves the thread.
                        try
                        {
                            inData = ServerDescriptor.ServerValid();
                        }
                        finally
                        {
                            if (inData != null)
                            {
                                // The server time is written as zero-padded day/month/year
                                // hours:minutes:seconds, followed by one Y/N line for each server
                                // option.
                                string Details = "SUCCESS: Connection to server established\r\n";
                                Details += "Server Time: " + inData.Day.ToString("00") + "/";
                                Details += inData.Month.ToString("00") + "/" + inData.Year.ToString("0000");
                                Details += " " + inData.Hours.ToString("00") + ":" + inData.Mins.ToString("00");
                                Details += ":" + inData.Secs.ToString("00") + "\r\n";

                                if (inData.PhotoFunctions)
                                {
                                    Details += "Document Server: Should be Present.\r\n";
                                }
                                else
                                {
                                    Details += "Document Server: Should Not be Present.\r\n";
                                }

                                if (inData.Load)
                                {
                                    Details += "Load: Y\r\n";
                                }
                                else
                                {
                                    Details += "Load: N\r\n";
                                }

                                if (inData.SeparateValetAndQC)
                                {
                                    Details += "Allow Valet: Y\r\n";
                                }
                                else
                                {
                                    Details += "Allow Valet: N\r\n";
                                }
                                
                                // Only a message other than string.Empty is shown.
                                if (inData.ErrorMessage != string.Empty)
                                {
                                    Details += "Server Message: " + inData.ErrorMessage;
                                }
                                cell = new JobNotesTableCell("103", "M", Details);

                                Results.Add(cell);
                                ReloadData();

                                // The licence and document server tests run only after ServerValid
                                // has succeeded, and the document test takes the expected presence
                                // from the server's PhotoFunctions flag.
                                LicenceTestStub();

                                DocServerStub(inData.PhotoFunctions);
                            }
                            else
                            {
                                // Known network error constants are replaced by longer advice; any
                                // other error text is shown as it is.
                                String inDataString = InterfaceLayer.SystemSettings.NetworkError;

                                if (inDataString == Constants.ConnectionError)
                                {
                                    inDataString = "No Response from server, is this IP address running a server on the correct port?";
                                }

                                if (inDataString == Constants.ConnectionFailure)
                                {
                                    inDataString = "No Response from server.\r\nPossible Solutions:\r\nIs this IP address running a server on the correct port?\r\nIs The IP Address Correct?\r\nIs this device connected to the correct WiFi Network?";
                                }

                                if (inDataString == Constants.TimeoutError)
                                {
                                    inDataString = "Server responded and then didnt give RenbeFen the requested information in a timely manner.\r\nPossible solutions:\r\nIs the server heavily loaded?\r\nIs the IP Address and Port Number correct?\r\nIs the device connected to the correct Wi-Fi?";
                                }

                                if (inDataString == Constants.ServerNotReadyError)
                                {
                                    inDataString = "Server responded but is 'not ready', is likely in the process of starting up or shutting down.";
                                }

                                cell = new JobNotesTableCell("ERROR", "C", "Server Valid call failed, returned message:\r\n" + inDataString);
                                Results.Add(cell);
                                ReloadData();
                            }
                        }
                    }
                    else
                    {
                        cell = new JobNotesTableCell("ERROR:", "C", "The Wifi network we are connected to indicates the host is not available");
                        Results.Add(cell);
                        ReloadData();
                    }

                    System.Console.WriteLine("Connection Test Ended");
                    ConnectionTestRunning = false;
                }
            }
        }

        /// <summary>
        /// Treats any non-null job list from the server, for the fixed arguments used here, as
        /// proof that the server is licensed; null shows the recorded network error.
        /// </summary>
        private void LicenceTestStub()
        {
            JobNotesTableCell cell = new JobNotesTableCell("105", "M", "Testing RenbeFen Licence on Server...");
            Results.Add(cell);
            ReloadData();
            if (KeyServerJobList.GetJobsList(31415927, "-2") != null)
            {
                cell = new JobNotesTableCell("105", "M", "SUCCESS. Server is Licenced For RenbeFen.");
                Results.Add(cell);
                ReloadData();
            }
            else
            {
                cell = new JobNotesTableCell("105", "C", "ERROR. Server call failed with error\n" + InterfaceLayer.SystemSettings.NetworkError);
                Results.Add(cell);
                ReloadData();
            }
        }

        /// <summary>
        /// Compares the document server status text with what ServerValid said to expect, ignoring
        /// case through ToLower. When the server is expected, any "not" in the text is a mismatch,
        /// so "Not Installed" gives a "C" row. When it is not expected, only text containing "not
        /// installed" counts as a match. A null result gives an error row with the network error.
        /// </summary>
        private void DocServerStub(bool DocServerShouldBePresent)
        {
            JobNotesTableCell cell = new JobNotesTableCell("105", "M", "Testing Document Server");
            // No ReloadData here, so this row first appears with the next reload.
            Results.Add(cell);
            String Details = String.Empty;
            String rowType = "M";

            if (DocServerShouldBePresent)
            {
                Details = "Document Server Should be Available.\r\n";
            }
            else
            {
                Details = "Document Server Should Not be Available.\r\n";
            }
            
            String retval = ImageServerConfig.TestDocServer();
            if (retval != null)
            {
                Details = Details + "Document Server Test: " + retval + "\r\n";
                if (DocServerShouldBePresent)
                {
                    if (retval.ToLower().Contains("not"))
                    {
                        Details += "ERROR: Document Server Status Mismatch";
                        rowType = "C";
                    }
                    else
                    {
                        Details += "SUCCESS: Document Server Status Match";
                    }
                }
                else
                {
                    if (retval.ToLower().Contains("not installed"))
                    {
                        Details += "SUCCESS: Document Server Status Match";
                    }
                    else
                    {
                        Details += "ERROR: Document Server Status Mismatch";
                        rowType = "C";
                    }
                }
                cell = new JobNotesTableCell("105", rowType, Details);

                Results.Add(cell);
                ReloadData();
            }
            else
            {
                cell = new JobNotesTableCell("105", "C", "ERROR while testing Doc Server: \r\n" + InterfaceLayer.SystemSettings.NetworkError);
                Results.Add(cell);
                ReloadData();
            }
        }
    }

    #endregion

    #region Debug output to Android logger
    /// <summary>
    /// Writes labelled values to the console as "Title: value". The rectangle overloads print
    /// position then size, and the RectF overload prints Left, Top, Width() and Height() in the
    /// same order.
    /// </summary>
    public class Debug
    {
        public static void Output(string input)
        {
            System.Console.WriteLine(input);
        }

        public static void Output(string Title, string Value)
        {
            Output(Title + ": " + Value);
        }

        public static void Output(string Title, float Value)
        {
            Output(Title + ": " + Value.ToString());
        }

        public static void Output(string Title, System.Drawing.RectangleF Value)
        {
            Output(Title + ": " + Value.X.ToString() + ", " + Value.Y.ToString() + ", " + Value.Width.ToString() + ", " + Value.Height.ToString());
        }

        public static void Output(string Title, System.Drawing.Rectangle Value)
        {
            Output(Title + ": " + Value.X.ToString() + ", " + Value.Y.ToString() + ", " + Value.Width.ToString() + ", " + Value.Height.ToString());
        }

        public static void Output(string Title, Android.Graphics.RectF Value)
        {
            Output(Title + ": " + Value.Left.ToString() + ", " + Value.Top.ToString() + ", " + Value.Width().ToString() + ", " + Value.Height().ToString());
        }

        public static void Output(string Title, System.Drawing.SizeF Value)
        {
            Output(Title + ": " + Value.Width.ToString() + ", " + Value.Height.ToString());
        }

        public static void Output(string Title, System.Drawing.Size Value)
        {
            Output(Title + ": " + Value.Width.ToString() + ", " + Value.Height.ToString());
        }

        public static void Output(string Title, System.Drawing.PointF Value)
        {
            Output(Title + ": " + Value.X.ToString() + ", " + Value.Y.ToString());
        }

        public static void Output(string Title, System.Drawing.Point Value)
        {
            Output(Title + ": " + Value.X.ToString() + ", " + Value.Y.ToString());
        }
        

        /// <summary>
        /// Passes Title + ": " as the title to the two-string overload, which adds a second
        /// separator, so the output reads "Title: : value".
        /// </summary>
        public static void Output (string Title, System.IntPtr Value)
        {
            Output(Title + ": " , Value.ToString());
        }
    }
    #endregion

    /// <summary>
    /// Each getter builds a new image wrapper on every access. Some use named Resource.Drawable ids
    /// and others numeric ids.
    /// </summary>
    public class ImageStore
    {
        public static InterfaceLayer.Image Hedgehog { get { return new InterfaceLayer.Image(2131165329); } }
        public static InterfaceLayer.Image ELROMEX { get { return new InterfaceLayer.Image(Resource.Drawable.Elromex); } }
        public static InterfaceLayer.BuiltInImage FuelLevelEmpty { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.FuelLevelEmptyJ); } }
        public static InterfaceLayer.BuiltInImage FuelLevelFull { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.FuelLevelFullJ); } }
        public static InterfaceLayer.BuiltInImage FuelBackground { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.FuelBorderJ); } }
        public static InterfaceLayer.BuiltInImage SpannerIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.SpannerIconJ); } }
        public static InterfaceLayer.BuiltInImage SpannerIconPink { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.SpannerIconPinkJ); } }
        public static InterfaceLayer.BuiltInImage SpannerIconRed { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.SpannerIconRedJ); } }
        public static InterfaceLayer.BuiltInImage SpannerIconAmber { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.SpannerIconAmberJ); } }
        public static InterfaceLayer.BuiltInImage HolidayIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.HolidayIcon); } }
        public static InterfaceLayer.BuiltInImage SicknessIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.SicknessIcon); } }
        public static InterfaceLayer.BuiltInImage TrainingIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.TrainingIcon); } }
        public static InterfaceLayer.BuiltInImage AbsenceIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.AbsenceIcon); } }

        public static InterfaceLayer.BuiltInImage CourtesyCarIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.CourtesyCarIconJ); } }
        public static InterfaceLayer.BuiltInImage GreenCarIcon { get { return new InterfaceLayer.BuiltInImage(2131165292); } }
        public static InterfaceLayer.BuiltInImage RedCarIcon { get { return new InterfaceLayer.BuiltInImage(2131165293); } }
        public static InterfaceLayer.BuiltInImage OnSiteIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.OnSiteIcon); } }
        
        /// <summary>
        /// Uses the same numeric resource id as the selected checkbox bitmap drawn in
        /// SelectStagesView2.Draw.
        /// </summary>
        public static InterfaceLayer.BuiltInImage CheckYes { get { return new InterfaceLayer.BuiltInImage(2131165295); }}
        public static InterfaceLayer.BuiltInImage CheckNo { get { return new InterfaceLayer.BuiltInImage(2131165294); } }
        public static InterfaceLayer.BuiltInImage BlankIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.BlankJ); } }
        public static InterfaceLayer.BuiltInImage IconPadLock { get { return new InterfaceLayer.BuiltInImage(2131165336); } }
        public static InterfaceLayer.BuiltInImage LunchIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.LunchIconJ); } }
        public static InterfaceLayer.BuiltInImage BreakIcon { get { return new InterfaceLayer.BuiltInImage(Resource.Drawable.BreakIconJ); } }
    }
}
