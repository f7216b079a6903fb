/*
 * Shows the stages or departments of one job as a checklist for one employee and passes the chosen
 * set to the clock-on screen. OnCreate rebuilds the job and employee from XML extras, and
 * OnAttachedToWindow builds the list through GenerateMenu. Each SelectStagesCell wraps one
 * IOSStage in a custom-drawn SelectStagesView. Tapping a selectable row toggles the stage's
 * Selected flag, mirrors it in the cell's Caption and calls UpdateControls, which enables Clock On
 * while any row is ticked. Clock On encodes every row as Y, N or H and starts ProcessNClock for a
 * result, and that result decides whether this screen closes too.
 */
using System;
using Android.App;
using Android.Content;
using Android.Dialog;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using static uk.co.RenbeFen.InterfaceLayer;
using RootElement = Android.Dialog.RootElement;
using Section = Android.Dialog.Section;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled, so rotating the device keeps
    /// this instance and its ticked stages instead of recreating the activity.
    /// </summary>
    [Activity(Label = "JobClockSelectDepartments", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class JobClockSelectDepartments : DialogActivity
    {
        /// <summary>
        /// Result code 1 lies outside Android's Ok (-1) and Canceled (0), and this screen passes it
        /// up to its own caller. The request code below also has the value 1 but is only ever
        /// compared with requestCode.
        /// </summary>
        private const int ACTION_STANDARDRETURN = 1;
        private const int ACTION_PROCESSNCLOCK = 1;

        /// <summary>
        /// These are filled in OnCreate from extras. The job is read by OnAttachedToWindow,
        /// GenerateMenu and ProcessNClockAction, and the employee by GenerateMenu and
        /// ProcessNClockAction.
        /// </summary>
        EmployeeListEmployee Employee = null;
        EmployeeDetails EmployeeDets = null;
        KeyServerJob Job = null;
        /// <summary>
        /// This is the single section of stage cells built by GenerateMenu, and both UpdateControls
        /// and ProcessNClockAction walk it. It stays null until GenerateMenu gets a non-null
        /// CanClock code.
        /// </summary>
        Section section;
        /// <summary>
        /// Assigned in OnCreateOptionsMenu; UpdateControls writes its enabled state.
        /// </summary>
        IMenuItem ClockOnButton;

        protected override void OnCreate(Bundle bundle)
        {
            // The job arrives as XML in the "job" extra; a missing or empty extra leaves Job null.
            string jobVal = Intent.GetStringExtra("job");
            if (!String.IsNullOrEmpty(jobVal))
                Job = new KeyServerJob(jobVal, true, false, false);

            // The "employeedetails" extra is tried only when "employee" is missing or empty. When
            // both are present, EmployeeDets therefore stays null.
            jobVal = Intent.GetStringExtra("employee");
            if (!String.IsNullOrEmpty(jobVal))
            {
                Employee = new EmployeeListEmployee(jobVal);
            }
            else
            {
                jobVal = Intent.GetStringExtra("employeedetails");
                if (!String.IsNullOrEmpty(jobVal))
                {
                    EmployeeDets = new EmployeeDetails(jobVal);
                    // When only details are given, a blank list entry is created and only its ID
                    // is set, taken from the details' EmployeeName.
                    Employee = new EmployeeListEmployee();
                    Employee.ID = EmployeeDets.EmployeeName;
                }
            }
            base.OnCreate(bundle);
            // HomeAsUp shows the up arrow. Selecting it falls into the non-Clock On branch of
            // OnOptionsItemSelected and cancels.
            ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
        }
        public override void OnAttachedToWindow()
        {
            // The rows come from GenerateMenu in either case. Jobs flagged IsNonRev get a
            // department title and all others a stage title.
            GenerateMenu();
            if (Job.IsNonRev)
                Title = "Job " + Job.JobNo + " Select Department";
            else
                Title = "Job " + Job.JobNo + "  Select Stage";
            base.OnAttachedToWindow();
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A child returning code 1 means the flow is over, so this screen returns 1 as well
            // and closes, passing the signal up the chain.
            if (resultCode == (Result)ACTION_STANDARDRETURN)
            {
                SetResult((Result)ACTION_STANDARDRETURN);
                Finish();
            }
            base.OnActivityResult(requestCode, resultCode, data);
            // An Ok from ProcessNClock is likewise converted into code 1 for this screen's caller
            // before closing.
            if (requestCode == ACTION_PROCESSNCLOCK && resultCode == Result.Ok)
            {
                SetResult((Result)ACTION_STANDARDRETURN);
                FinishAction();
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Clock On always sits in the action bar with its text. UpdateControls, which writes
            // to this item, runs right after it is created, so the button starts enabled only if a
            // stage is already ticked.
            ClockOnButton = menu.Add("Clock On");
            ClockOnButton.SetShowAsAction( ShowAsAction.Always | ShowAsAction.WithText);
            UpdateControls();
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == ClockOnButton)
            {
                // Ok is recorded before ProcessNClock starts. OnActivityResult overwrites it with
                // code 1 when ProcessNClock returns Ok or 1.
                SetResult(Result.Ok);
                ProcessNClockAction();
            }
            else
            {
                // Any other item, including the up arrow, cancels and closes.
                SetResult(Result.Canceled);
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }

        public void ProcessNClockAction()
        {
            // outputData lines up index for index with section.Elements, and any element that is
            // not a SelectStagesCell keeps a null entry. For example, with three stages where the
            // first is ticked, the second is open but unticked and the third cannot be selected,
            // the array is Y, N, H.
            string[] outputData = new string[section.Elements.Count];
            for (int counter = 0; counter < section.Elements.Count; counter++)
            {
                if (section.Elements[counter] is SelectStagesCell)
                {
                    SelectStagesCell element = (SelectStagesCell)section.Elements[counter];
                    if (element.CurrentStage.Selectable)
                    {
                        if (element.CurrentStage.Selected == true)
                        {
                            outputData[counter] = "Y";
                        }
                        else
                        {
                            outputData[counter] = "N";
                        }
                    }
                    else
                    {
                        // H marks a stage that could not be chosen. This covers every stage when
                        // CanClock returned N.
                        outputData[counter] = "H";
                    }
                }
            }
            // ProcessNClock receives the employee and job as XML plus the Y/N/H array, and its
            // result comes back to OnActivityResult under ACTION_PROCESSNCLOCK.
            Intent i = new Intent(this, typeof(ProcessNClock));
            i.PutExtra("employee", Employee.ToXML(""));
            i.PutExtra("job", Job.ToXML("", false, false, false));
            i.PutExtra("categories", outputData);
            StartActivityForResult(i, ACTION_PROCESSNCLOCK);
        }

        private void FinishAction()
        {
            Finish();
        }

        private bool GenerateMenu()
        {
            // An existing Root is emptied and reused, so running this again replaces the rows
            // rather than appending to them.
            if (Root == null)
                Root = new RootElement("");
            else
                Root.Clear();
            // Three things must succeed in turn: the job's stage list, the employee's stages for
            // the job and a non-null CanClock code. A failure at any step shows the network error
            // alert and finishes this screen.
            IOSStageList siStages = Job.GetIOSJobStages();
            if (siStages != null)
            {
                StageList stages = Job.GetJobStages(Employee);
                if (stages != null)
                {
                    // The employee-specific stage data is merged into siStages, and only siStages
                    // is turned into rows below.
                    siStages.MergeStageData(stages);                    
                    string canClock = String.Empty;
                    string canClockMessage = String.Empty;
                    string moveType = string.Empty;
                    // CanClock returns a code and fills moveType and canClockMessage. Only null
                    // counts as failure; N still shows the list, but with every stage locked.
                    canClock = Employee.CanClock(Employee.CurrentActivity, Job, out moveType, out canClockMessage);
                    if (canClock != null)
                    {                        
                        // A message containing "no time remaining" is replaced by the fixed
                        // wording No Time Remaining before being passed, together with the prompt,
                        // to the new section.
                        if (canClockMessage.Contains("no time remaining"))
                            canClockMessage = "No Time Remaining";
                        section = InterfaceLayer.Section.NewSection(siStages.Prompt, canClockMessage);
                        foreach (IOSStage stage in siStages.Stages)
                        {
                            // A locked stage draws greyed with no tickbox, and its click handler
                            // returns early.
                            if (canClock == "N")
                                stage.Selectable = false;
                            // Each cell gets UpdateControls as its callback, so a tick on any row
                            // re-evaluates the Clock On button.
                            SelectStagesCell newElement = new SelectStagesCell(stage, UpdateControls);
                            section.Add(newElement);
                        }
                        Root.Add(section);
                    }
                    else
                    {
                        // CanClock gave no code, so the same network error alert is raised and the
                        // activity finishes.
                        Intent newIntent = new Intent(this, typeof(YesNoAlert));
                        newIntent.PutExtra("yes", "OK");
                        newIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                        StartActivity(newIntent);
                        Finish();
                    }
                }
                else
                {
                    Intent newIntent = new Intent(this, typeof(YesNoAlert));
                    newIntent.PutExtra("yes", "OK");
                    newIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                    StartActivity(newIntent);
                    Finish();
                }
            }
            else
            {
                Intent newIntent = new Intent(this, typeof(YesNoAlert));
                newIntent.PutExtra("yes", "OK");
                newIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                StartActivity(newIntent);
                Finish();
            }
            // The adapter is set on every path, including after Finish, so the list view always
            // has an adapter over Root, empty or not. The method always returns true.
            ListAdapter = new DialogAdapter(this, Root, ListView);
            return true;
        }

        private void UpdateControls()
        {
            bool shouldEnable = false;
            // section is null when no list was built, and in that case the button stays disabled.
            if (section != null)
            {
                foreach (Element element in section)
                {
                    if (element.Caption == "Checked") // SelectStagesCell->SelectStagesView->CurrentStage->Selected==TRUE
                    {
                        shouldEnable = true;
                    }
                }
            }
            ClockOnButton.SetEnabled(shouldEnable);
        }
    }
    /// <summary>
    /// Element for one stage row. Its Caption serves only as a flag, "Checked" when the stage is
    /// selected and empty otherwise, which lets UpdateControls read selection state from the
    /// section without reaching into the views.
    /// </summary>
    class SelectStagesCell : Element
    {
        public IOSStage CurrentStage { get; set; }
        public Action UpdateAction { get; set; }
        public SelectStagesCell(IOSStage inputStage, Action updateAction)
            : base("")
        {
            CurrentStage = inputStage;
            // Stages that are already selected in the data start flagged, so Clock On can be
            // enabled before any tap.
            if (CurrentStage.Selected == true)
                Caption = "Checked";
            UpdateAction = updateAction;
        }
        protected override void Dispose(bool disposing)
        {
            // Clearing the stage and callback drops this cell's hold on the activity's
            // UpdateControls delegate.
            CurrentStage = null;
            UpdateAction = null;
            base.Dispose(disposing);
        }

        protected override void JavaFinalize()
        {
            base.JavaFinalize();
        }

        /// <summary>
        /// The view calls this after a click, passing the new Selected value. The Caption flag is
        /// refreshed first so that UpdateAction, the activity's UpdateControls, sees the current
        /// state.
        /// </summary>
        private void ViewUpdatedStub(bool input)
        {
            if (input == true)
                Caption = "Checked";
            else
                Caption = "";
            if (UpdateAction != null)
                UpdateAction();
        }

        public override View GetView(Context context, View convertView, ViewGroup parent)
        {
            SelectStagesView view = null;
            // A recycled SelectStagesView is rebound to this cell's stage and callback instead of
            // being rebuilt. Any other kind of view is ignored and a new one is created.
            if (convertView is SelectStagesView)
                view = (SelectStagesView)convertView;

            if (view == null)
                view = new SelectStagesView(parent.Context, CurrentStage, ViewUpdatedStub);
            else
            {
                view.CurrentStage = CurrentStage;
                view.UpdateAction = ViewUpdatedStub;
            }
            return view;
        }
        /// <summary>
        /// Custom-drawn row: the background comes from the stage colour, the stage name sits on the
        /// left, remaining time and status are right-aligned, and selectable stages get a tickbox.
        /// </summary>
        class SelectStagesView : View
        {
            public IOSStage CurrentStage { get; set; }
            public Action<bool> UpdateAction { get; set; }
            Android.Graphics.Paint textPainter1;
            Android.Graphics.Paint textPainter2;
            bool Tapped = false;

            public SelectStagesView(Context c, IOSStage inputStage, Action<bool> updateAction)
                : base(c)
            {
                CurrentStage = inputStage;
                ContentDescription = inputStage.StageName;
                UpdateAction = updateAction;
                Initialize();
            }

            private void Initialize()
            {
                SetMinimumHeight(VisualElements.InchesToPixels(Constants.StandardCellHeightInches));
                textPainter1 = new Android.Graphics.Paint();
                textPainter1.AntiAlias = true;
                // textPainter1 draws the stage name and the tickbox. textPainter2 is bold and
                // right-aligned, so the right-hand lines end at the x coordinate passed to
                // DrawText.
                textPainter2 = new Android.Graphics.Paint();
                textPainter2.AntiAlias = true;
                textPainter2.FakeBoldText = true;
                textPainter2.TextAlign = Android.Graphics.Paint.Align.Right;
                // The click handler ignores stages that are not selectable, so greyed rows cannot
                // be toggled.
                Click += ClickedStub;
            }

            protected override void JavaFinalize()
            {
                // Clearing the painters, the Click handler and the callbacks when the Java peer is
                // finalised releases the references to the stage and the cell.
                textPainter1 = null;
                textPainter2 = null;
                Click -= ClickedStub;
                CurrentStage = null;
                UpdateAction = null;
                base.JavaFinalize();
            }
            void ClickedStub(object o, EventArgs e)
            {
                if (CurrentStage.Selectable != true)
                    return;
                // This toggles the shared IOSStage object, so the selection lives in the stage
                // data that the cell and ProcessNClockAction read, not in the view. UpdateAction
                // then runs ViewUpdatedStub, and Invalidate redraws the tickbox.
                CurrentStage.Selected = !CurrentStage.Selected;
                UpdateAction(CurrentStage.Selected);
                Invalidate();
            }

            public override void Draw(Android.Graphics.Canvas canvas)
            {
                // Text sizes follow the row height: in a 100-pixel row the name is drawn at 40 and
                // the right-hand lines at 25.
                textPainter1.TextSize = Height * 0.4f;
                textPainter2.TextSize = Height * 0.25f;

                if (Tapped == true)
                {
                    SetBackgroundColor(Android.Graphics.Color.Blue);
                    textPainter1.Color = Android.Graphics.Color.White;
                    textPainter2.Color = Android.Graphics.Color.White;
                }
                else
                {
                    if (CurrentStage.Selectable == true)
                    {
                        float[] Stagecolor = CurrentStage.StageColor;
                        textPainter1.Color = Android.Graphics.Color.Black;
                        textPainter2.Color = Android.Graphics.Color.Black;
                        // Pure white (1, 1, 1) is scaled by 192 instead of 255, giving a light
                        // grey of 192, 192, 192. Any other colour maps each component from 0 to 1
                        // onto 0 to 255 with truncation, so (1, 0.5, 0) becomes (255, 127, 0).
                        if (Stagecolor[0] == 1 && Stagecolor[1] == 1 && Stagecolor[2] == 1)
                        {
                            SetBackgroundColor(new Android.Graphics.Color((int)(Stagecolor[0] * 192), (int)(Stagecolor[1] * 192), (int)(Stagecolor[2] * 192), 255));
                        }
                        else
                        {
                            SetBackgroundColor(new Android.Graphics.Color((int)(Stagecolor[0] * 255), (int)(Stagecolor[1] * 255), (int)(Stagecolor[2] * 255), 255));
                        }
                    }
                    else
                    {
                        // Locked stages use the washed-out colour with grey text, following the
                        // same white-to-grey rule.
                        float[] Stagecolor = CurrentStage.WashedOutStageColor;
                        textPainter1.Color = Android.Graphics.Color.Gray;
                        textPainter2.Color = Android.Graphics.Color.Gray;
                        if (Stagecolor[0] == 1 && Stagecolor[1] == 1 && Stagecolor[2] == 1)
                        {
                            SetBackgroundColor(new Android.Graphics.Color((int)(Stagecolor[0] * 192), (int)(Stagecolor[1] * 192), (int)(Stagecolor[2] * 192), 255));
                        }
                        else
                        {
                            SetBackgroundColor(new Android.Graphics.Color((int)(Stagecolor[0] * 255), (int)(Stagecolor[1] * 255), (int)(Stagecolor[2] * 255), 255));
                        }
                    }
                }

                // base.Draw paints the background set above before the text and tickbox are drawn
                // on top.
                base.Draw(canvas);
                // The name starts at 1.2 times the height, clear of the tickbox square. Remaining
                // hours use two decimals, so 3.5 shows as 3.50, and the status line sits beneath
                // it at 80 percent of the height.
                canvas.DrawText(CurrentStage.StageName, Height + Height * 0.2f, Height * 0.6f, textPainter1);
                canvas.DrawText("Time Remaining: " + CurrentStage.RemainingHours.ToString("0.00"), Right - Height * 0.2f, Height * 0.4f, textPainter2);
                canvas.DrawText(GetStatusMessage(), Right - Height * 0.2f, Height * 0.8f, textPainter2);

                // Only selectable stages get a tickbox, drawn in the square from 20 to 80 percent
                // of the height. Tickbox1 is the selected image and Tickbox0 the unselected one.
                if (CurrentStage.Selectable == true)
                {
                    Android.Graphics.Bitmap check = null;
                    if (CurrentStage.Selected == true)
                    {
                        check = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.Tickbox1);
                    }
                    else
                    {
                        check = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.Tickbox0);
                    }
                    Android.Graphics.RectF target = new Android.Graphics.RectF(Height * 0.2f, Height * 0.2f, Height * 0.8f, Height * 0.8f);
                    canvas.DrawBitmap(check, null, target, textPainter1);
                }
            }

            /// <summary>
            /// Status C gives Complete., followed by the last initials when there are any, for
            /// example Complete. Last worked: AB. Status A always gives Active: followed by the
            /// initials, even when they are empty. Any other status gives Last work by: with
            /// initials, or an empty string without them.
            /// </summary>
            private string GetStatusMessage()
            {
                string output = string.Empty;
                if (CurrentStage.Status == "C")
                {
                    output = "Complete.";
                    if (CurrentStage.LastOperatorInitials != "")
                    {
                        output += " Last worked: " + CurrentStage.LastOperatorInitials;
                    }
                }
                else if (CurrentStage.Status == "A")
                {
                    output += "Active: " + CurrentStage.LastOperatorInitials;
                }
                else
                {
                    if (CurrentStage.LastOperatorInitials != "")
                    {
                        output += "Last work by: " + CurrentStage.LastOperatorInitials;
                    }
                }

                return output;
            }
        }
    }
}
