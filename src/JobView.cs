/*
 * Shows one job as a list of sections built from a KeyServerJob and, when one is supplied, an
 * employee. It also lets the user toggle the job's finished, ready and valeted flags, or open the
 * images, parts and supplementary screens. OnCreate rebuilds the job and employee from XML intent
 * extras, and OnAttachedToWindow and RefreshList build Root through GenerateMenuNew and bind it
 * with a new DialogAdapter. Each toggle handler flips a flag on Job and sends it with SetFRV; on a
 * null reply it flips the flag back and shows the network error alert. A FirstUser result from any
 * child screen closes this screen with the same result, so the request for the main menu passes up
 * the stack.
 */
using System;
using System.Drawing;
using Android.Dialog;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Threading.Tasks;
using System.Threading;
using Android.Net;
using Android.Util;
using Android.Content;
using Color = Android.Graphics.Color;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// Phone Screen Displaying Job Details and Actions
    /// </summary>
    [Activity(Label = "JobView", ScreenOrientation = Android.Content.PM.ScreenOrientation.Sensor, 
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class JobView : DialogActivity
    {
        /// <summary>
        /// Current job; every menu builder and handler dereferences it, so the intent needs a
        /// non-empty "job" extra. RefreshList replaces it, and the toggle handlers change it in
        /// place.
        /// </summary>
        KeyServerJob Job;
        /// <summary>
        /// Employee whose permissions drive the action buttons; null when the intent has no
        /// "employee" extra, in which case details stays null and the finish and ready handlers
        /// build an employee from ConfigMetaData.EmployeeID instead.
        /// </summary>
        EmployeeListEmployee Employee;
        /// <summary>
        /// Stages for Job, fetched again by each menu build and again in JobFinishCheckStub so the
        /// finish checks see current data.
        /// </summary>
        IOSStageList jobStages;

        /// <summary>
        /// Both menu items are kept so OnOptionsItemSelected can match the clicked item by
        /// reference.
        /// </summary>
        IMenuItem RefreshButton;
        IMenuItem MainMenuButton;

        /// <summary>
        /// Set to true only when the intent carries no employee.
        /// </summary>
        bool AllowSelectDepartments;

        // Activity Result Identification Constants
        const int ACTIVITY_NONE = -1;
        /// <summary>
        /// Request codes passed to StartActivityForResult; OnActivityResult acts only on the result
        /// code and does not branch on these.
        /// </summary>
        const int ACTIVITY_PHONECONFIRM = 0;
        const int ACTIVITY_PHONE = 1;
        const int ACTIVITY_PHONESTAGE2 = 2;
        const int ACTIVITY_PHONESTAGE3 = 3;
        const int ACTIVITY_PHONESTAGE4 = 4;
        const int ACTIVITY_EDIT = 5;
        const int ACTIVITY_STAGES = 6;
        const int ACTIVITY_CLOCKON = 7;
        const int ACTIVITY_IMAGES = 8;
        const int ACTIVITY_SUPP = 9;

        /// <summary>
        /// Read from the "allowclocking" extra, false when absent.
        /// </summary>
        bool AllowClocking;

        /// <summary>
        /// Set just before the dial intent starts and cleared in OnRestart, so the post-call step
        /// runs once per call.
        /// </summary>
        bool PlacingACall;
        /// <summary>
        /// Cleared only by the VIP check in OnAttachedToWindow or by returning from any child
        /// screen.
        /// </summary>
        bool VIPPopupDone;
        /// <summary>
        /// Number chosen by the home, work or mobile handler; shown in the confirm prompt and
        /// dialled by CallCustomerStub.
        /// </summary>
        string LastPhoneNumber = string.Empty;

        /// <summary>
        /// Set after a successful finish toggle.
        /// </summary>
        bool ReturnWithUpdate;


        // ========================================================================
        // Activity Control Methods
        // ========================================================================

        /// <summary>
        /// Create the JobView
        /// Extracts Job and Employee (if it exists) from Intent
        /// </summary>
        /// <param name="bundle"></param>
        protected override void OnCreate(Bundle bundle)
        {
            // Deserialise the Job
            string xml = Intent.GetStringExtra("job");
            // A missing or empty extra leaves Job null, and the title line in OnAttachedToWindow
            // would then throw.
            if (!string.IsNullOrEmpty(xml))
            {
                Job = new KeyServerJob(xml, true);
            }

            xml = Intent.GetStringExtra("employee");
            if (!string.IsNullOrEmpty(xml))
            {
                // Only a non-empty extra produces an employee; otherwise the else branch runs.
                Employee = new EmployeeListEmployee(xml);
            }
            else
            {
                // Department selection is allowed only when no employee was supplied.
                AllowSelectDepartments = true;
            }

            AllowClocking = Intent.GetBooleanExtra("allowclocking", false);
            // The fields above are filled before the base activity is created.
            base.OnCreate(bundle);

            // HomeAsUp shows the up arrow. Its click reaches OnOptionsItemSelected as an item that
            // matches neither stored button, so it falls to the cancel branch.
            ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
            
        }

        public override void OnAttachedToWindow()
        {
            // Root must be built before the adapter is created over it. The same two steps are
            // repeated after every refresh or toggle.
            GenerateMenuNew();
            ListView.Adapter = new DialogAdapter(this, Root, ListView);
            // The title uses the same "Job " + JobNo text as the root element.
            Title = "Job " + this.Job.JobNo;

            base.OnAttachedToWindow();


            // VIPPopupDone becomes true unless all three hold: the job has a VIP warning, the user
            // is logged in with WorkshopControl, and the popup was not already done. When all
            // three hold, the flag is left unchanged.
            if (!(Job.VIPWarning != string.Empty && ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl)
                && !VIPPopupDone))
            {
                VIPPopupDone = true;
            }
        }

        // ========================================================================
        // Create Actionbar Menu Methods
        // ========================================================================

        /// <summary>
        /// Create the Actionbar
        /// Always Display the Refresh Button and the Main Menu Button
        /// </summary>
        /// <param name="menu"></param>
        /// <returns></returns>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Always together with WithText keeps both buttons on the action bar with their labels
            // instead of in the overflow menu.
            RefreshButton = menu.Add("Refresh");
            RefreshButton.SetShowAsActionFlags(ShowAsAction.Always | ShowAsAction.WithText);
            MainMenuButton = menu.Add("Main Menu");
            MainMenuButton.SetShowAsActionFlags(ShowAsAction.Always | ShowAsAction.WithText);

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Actionbar Button Has Been Clicked
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Items are compared by reference against those stored in OnCreateOptionsMenu.
            if (item == RefreshButton)
            {
                // The returned task is not awaited, so the handler returns at once while the
                // download and rebuild carry on.
                RefreshList();
            }
            else if (item == MainMenuButton)
            {
                // FirstUser tells the caller to return to the main menu; OnActivityResult passes
                // the same code further up.
                SetResult(Result.FirstUser);
                this.Finish();
            }
            else // back button
            {
                // Any other item, including the up arrow, ends the screen as cancelled.
                SetResult(Result.Canceled);
                this.Finish();
            }

            return base.OnOptionsItemSelected(item);
        }

        // ========================================================================
        // Create Local Action Methods
        // ========================================================================
        public async Task<bool> RefreshList()
        {
            // The alert needs its Context set before Show.
            WorkingAlert pleaseWait = new WorkingAlert();
            pleaseWait.Context = this;
            await pleaseWait.Show("Downloading Job, Please Wait", null);

            // The download runs off the UI thread while the wait alert is showing. A null
            // result is treated as a network failure, and the current Job is kept.
            KeyServerJob newjob = await Task.Run(() => KeyServerJob.GetKeyServerJob(Job.JobNo));

            // Only a non-null download replaces the job.
            if (newjob != null)
            {
                Job = newjob;
                // The wait alert is hidden before the rebuild so the new list is visible.
                await pleaseWait.Hide();

                // Root is rebuilt from the new Job, and a new adapter is needed for the list to
                // show it.
                GenerateMenuNew();
                ListView.Adapter = new DialogAdapter(this, Root, ListView);
            }
            else
            {
                await pleaseWait.Hide();

                // The network error is shown as a one-button YesNoAlert with "OK" as its only
                // choice.
                Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                yesNoIntent.PutExtra("yes", "OK");
                yesNoIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                StartActivity(yesNoIntent);
            }

            // Returns true whether or not the download succeeded.
            return true;
        }

        /// <summary>
        /// An Activity has completed and needs to have the result processed
        /// If the Main Menu was requested, the JobView exits passing the same result back
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="resultCode"></param>
        /// <param name="data"></param>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A FirstUser result from any child, whatever the request code, closes this screen
            // too.
            if (resultCode == Result.FirstUser)
            {
                // Main Menu Requested, regardless of wherever user is
                SetResult(Result.FirstUser);
                this.Finish();
            }

            // Returning from any child screen marks the VIP popup as done.
            VIPPopupDone = true;
            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Create the JobView Main Menu
        /// </summary>
        /// <returns></returns>
        private bool GenerateMenuNew()
        {
            // A new root is built on every call and assigned to Root at the end. Its sections are
            // added in this order: VIP message, notes, customer, vehicle, actions, and
            // supplementary requests.
            RootElement jobBase = new RootElement("Job " + this.Job.JobNo);
            Section section = new Section();
            // details stays null without an employee and is passed as null to the Should checks
            // below.
            EmployeeDetails details = null;
            if (Employee != null)
            {
                details = Employee.GetEmployeeDetails();
            }
            // Stages are fetched again so ShouldShowFinished judges the current job.
            jobStages = Job.GetIOSJobStages();

            // The section variable is reused: each section is added to jobBase before the next one
            // is assigned.
            if (Job.ShouldShowVIPWarning)
            {
                section = InterfaceLayer.Section.NewSection("VIP Message", null);

                StyledMultilineElement element;
                element = new StyledMultilineElement("", Job.VIPWarning);
                element.TextColor = Color.Red;
                section.Add(element);
                jobBase.Add(section);
            }

            if (Job.ShouldShowNotes || Job.ShouldShowSpecialNotes)
            {
                section = InterfaceLayer.Section.NewSection("Job Notes", null);

                // Special notes come before the plain notes when both are shown.
                if (Job.ShouldShowSpecialNotes)
                {
                    section.Add(new StyledMultilineElement(Job.SpecialNotes));
                }
                if (Job.ShouldShowNotes)
                {
                    section.Add(new StyledMultilineElement(Job.Notes));
                }

                jobBase.Add(section);
            }


            // JOB INFO
            section = InterfaceLayer.Section.NewSection("Customer Information", null);
            TextElement Activity = null;

            // When FVRIC is to be shown, it replaces the plain status and is drawn in red.
            if (Job.ShouldShowFVRIC)
            {
                section.Add(new TextElement("Status", Job.FVRIC) { ValueColor = Color.Red });
            }
            else
            {
                section.Add(new TextElement("Status", Job.Status));
            }

            section.Add(Activity = new TextElement("Due In", Job.DueInDateString));
            if (Job.ShouldShowDueOutDate)
            {
                section.Add(new TextElement("Due Out", Job.DueOutDateString));
            }

            if (Job.ShouldShowWorkshopCompletionDate)
            {
                // The deadline shows date and time in day/month/year order; the tax and MOT dates
                // below show the date only.
                section.Add(new TextElement("Workshop Deadlne", Job.WorkshopCompletionDate.ToString("dd/MM/yyyy HH:mm")));
            }

            section.Add(new TextElement("Advisor", Job.Advisor));
            section.Add(new TextElement("Estimator", Job.EstimatorName));
            section.Add(new TextElement("Key Tag No", Job.KeyTag));

            jobBase.Add(section);

            // JOB INFO
            section = InterfaceLayer.Section.NewSection("Vehicle Details", null);
            section.Add(new TextElement("Make", Job.VehicleMake));
            section.Add(new TextElement("Model", Job.VehicleModel));
            section.Add(new TextElement("Reg No", Job.VehicleRegNo));
            section.Add(new TextElement("VIN No", Job.VehicleVIN));
            section.Add(new TextElement("Paint Code", Job.ColourCode));

            if (Job.ShouldShowPartsLocation)
            {
                section.Add(new TextElement("Parts Location", Job.PartsLocation));
            }

            if (Job.ShouldShowTaxExpiryDate)
            {
                section.Add(new TextElement("Tax Due", Job.TaxExpiryDate.ToString("dd/MM/yyyy")));
            }

            if (Job.ShouldShowMOTDueDate)
            {
                section.Add(new TextElement("MOT Due", Job.MOTDueDate.ToString("dd/MM/yyyy")));
            }

            jobBase.Add(section);


            // Actions section
            section = InterfaceLayer.Section.NewSection("Actions", null);
            new ActionElement("Not Used, here for preventing a nullexception", null);

            if (Job.ShouldShowImageMenu)
            {
                section.Add(new ActionElement("Images", new EventHandler(JobPhotosStub)));
            }

            if (Job.ShouldShowParts)
            {
                section.Add(new ActionElement("Parts", new EventHandler(JobPartsStub)));
            }


            // The button label follows the current flag. For example, a job with JobComplete true
            // offers "Set as Not Finished", and one with JobComplete false offers "Set as
            // Finished".
            if (Job.ShouldShowFinished(jobStages, details))
            {
                section.Add(new ActionElement(Job.JobComplete ? "Set as Not Finished" : "Set as Finished", new EventHandler(JobFinishCheckStub)));
            }

            // Same pattern as finish: Ready true gives "Set as Not Ready".
            if (Job.ShouldShowReady(details))
            {
                section.Add(new ActionElement(Job.Ready ? "Set as Not Ready" : "Set as Ready", new EventHandler(JobReadyCheckStub)));
            }


            if (Job.ShouldShowValeted(details))
            {
                section.Add(new ActionElement(Job.Valeted ? "Set as Not Valeted" : "Set as Valeted", new EventHandler(JobValetedStub)));
            }

            jobBase.Add(section);


            // details stays null when no employee was passed in (the logged-in user's job list).
            if (details != null && details.ShouldShowSuppSection(Job))
            {
                section = InterfaceLayer.Section.NewSection("Supplementary Requests", null);
                // Do not display this for non-invoice jobs
                if (Job.IsNonRev == false)
                {
                    section.Add(new ActionElement("Supplementary Status", new EventHandler(SuppStatusStub)));
                }
                jobBase.Add(section);
            }

            // Callers create a new DialogAdapter over Root after this returns.
            Root = jobBase;
            // Always returns true.
            return true;
        }

        // ========================================================================
        // Create Local UI Event Wrapper Methods (Usually for the Dialog interaction)
        // ========================================================================


        private bool GenerateMenu()
        {
            // Builds the same layout as GenerateMenuNew, but works out each section's visibility
            // inline from job fields and ConfigMetaData permissions rather than the job's Should
            // checks.
            Section section;

            RootElement jobBase = new RootElement("Job " + this.Job.JobNo);
            EmployeeDetails details = null;
            if (Employee != null)
            {
                details = Employee.GetEmployeeDetails();
            }
            jobStages = Job.GetIOSJobStages();

            // The VIP section needs a non-empty warning and a logged-in user with WorkshopControl.
            if (this.Job.VIPWarning != string.Empty && ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl))
            {
                section = InterfaceLayer.Section.NewSection("VIP Message", null);

                StyledMultilineElement element;
                element = new StyledMultilineElement("", this.Job.VIPWarning);
                element.TextColor = Color.Red;
                section.Add(element);
                jobBase.Add(section);
            }


            // Notes are built when either note is non-empty, but the section is added only under
            // the login check below.
            if (!String.IsNullOrEmpty(Job.Notes) || !String.IsNullOrEmpty(Job.SpecialNotes))
            {
                section = InterfaceLayer.Section.NewSection("Job Notes", null);
                StyledMultilineElement element = null;

                if (!String.IsNullOrEmpty(Job.SpecialNotes))
                {
                    element = new StyledMultilineElement(Job.SpecialNotes);
                    section.Add(element);
                }
                if (!String.IsNullOrEmpty(Job.Notes))
                {
                    element = new StyledMultilineElement(Job.Notes);
                    section.Add(element);
                }

                // Only show the Notes if logged in as an employee
                if (ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl))
                {
                    jobBase.Add(section);
                }
            }

            // JOB INFO
            section = InterfaceLayer.Section.NewSection("Customer Information", null);
            TextElement Activity = null;

            // Builds a status from a letter or three spaces per flag. For example, finished and
            // ready only gives "F" + "   " + " R" + "   ": F, four spaces, R, three spaces.
            // Collected adds " C" but nothing when false.
            if (Job.JobComplete || Job.Valeted || Job.Ready || Job.IsInvoiced || Job.Collected)
            {
                string FRVIC = string.Empty;
                if (this.Job.JobComplete)
                    FRVIC = "F";
                else
                    FRVIC = "   ";
                if (this.Job.Valeted)
                    FRVIC = FRVIC + " V";
                else
                    FRVIC = FRVIC + "   ";
                if (this.Job.Ready)
                    FRVIC = FRVIC + " R";
                else
                    FRVIC = FRVIC + "   ";
                if (this.Job.IsInvoiced)
                    FRVIC = FRVIC + " I";
                else
                    FRVIC = FRVIC + "   ";
                if (this.Job.Collected)
                    FRVIC = FRVIC + " C";
                section.Add(new TextElement("Status", FRVIC) { ValueColor = Color.Red });
            }
            else
            {
                section.Add(new TextElement("Status", Job.Status));
            }
            section.Add(Activity = new TextElement("Due In", Job.DueInDateString));
            // Unlike GenerateMenuNew, the due-out date and workshop deadline are always shown
            // here.
            section.Add(new TextElement("Due Out", Job.DueOutDateString));
            section.Add(new TextElement("Workshop Deadlne", Job.WorkshopCompletionDate.ToString("dd/MM/yyyy HH:mm")));
            section.Add(new TextElement("Estimator", Job.EstimatorName));
            section.Add(new TextElement("Key Tag No", Job.KeyTag));

            jobBase.Add(section);

            // JOB INFO
            section = InterfaceLayer.Section.NewSection("Vehicle Details", null);
            section.Add(new TextElement("Make", Job.VehicleMake));
            section.Add(new TextElement("Model", Job.VehicleModel));
            section.Add(new TextElement("Reg No", Job.VehicleRegNo));
            section.Add(new TextElement("VIN No", Job.VehicleVIN));
            section.Add(new TextElement("Paint Code", Job.ColourCode));
            // DateTime.MinValue marks an unset date, so only later dates are shown.
            if (Job.TaxExpiryDate > DateTime.MinValue)
                section.Add(new TextElement("Tax Due", Job.TaxExpiryDate.ToString("dd/MM/yyyy")));
            if (Job.MOTDueDate > DateTime.MinValue)
                section.Add(new TextElement("MOT Due", Job.MOTDueDate.ToString("dd/MM/yyyy")));
            
            jobBase.Add(section);


            // Actions section
            ActionElement actionElement;

            section = InterfaceLayer.Section.NewSection("Actions", null);
            actionElement = new ActionElement("Not Used, here for preventing a nullexception",null);

            decimal temp;

            // Images are always offered here.
            section.Add(new ActionElement("Images", new EventHandler(JobPhotosStub)));

            // Parts is offered only when the first character of JobNo parses as a number. For
            // example, "12345" gets Parts, but "A123" does not.
            if (Decimal.TryParse(Job.JobNo.Substring(0, 1), out temp))
            {
                section.Add(new ActionElement("Parts", new EventHandler(JobPartsStub)));
            }

            // Without stages the job counts as not finishable.
            bool canFinish     = false;
            if (jobStages != null)
            {
                canFinish      = jobStages.IsFinishable;
            }


            // The button can appear for finishable jobs, or for finished jobs so they can be
            // unfinished.
            if (canFinish || Job.JobComplete)
            {
                // Invoiced or currently active jobs never get the finish button.
                if (!Job.IsInvoiced && !Job.CurrentlyActive)
                {
                    string jobFinishText = "Set as Finished";

                    if (Job.JobComplete)
                    {
                        jobFinishText = "Set as Not Finished";
                    }

                    actionElement = new ActionElement(jobFinishText, new EventHandler(this.JobFinishCheckStub));

                    bool canAction = false;
                    if (details != null)
                    {
                        canAction = details.CanFinishBool;
                    } 
                    
                    // WorkshopControl users always get the button. Others need CanFinishBool and
                    // only get the "Set as Finished" direction, so they cannot undo a finish.
                    if (ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) || 
                        (canAction && jobFinishText == "Set as Finished"))
                    {
                        section.Add(actionElement);
                    }
                }
            }

            // Gives allowance for jobs which are complete and already ready to be cleared to not be ready
            if (Job.JobComplete || (Job.JobComplete == false && Job.Ready))
            {
                string ready = "Set as Ready";
                if (Job.Ready)
                {
                    ready = "Set as Not Ready";
                }

                actionElement = new ActionElement(ready, new EventHandler(JobReadyCheckStub));

                bool canAction = false;
                if (details != null)
                {
                    canAction = details.CanReadyBool;
                } 

                // Same rule as finish: users without WorkshopControl can only set Ready, not clear
                // it.
                if (ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) || 
                    (canAction && ready == "Set as Ready"))
                {
                    section.Add(actionElement);
                }
            }

            // The valeted button exists only when valet and QC are configured as separate steps.
            if (ConfigMetaData.SeparateValetAndQC)
            {
                if (Job.JobComplete || (Job.JobComplete == false && Job.Valeted && ConfigMetaData.SeparateValetAndQC))
                {
                    string valeted = "Set as Valeted";
                    if (Job.Valeted)
                    {
                        valeted = "Set as Not Valeted";
                    }

                    actionElement = new ActionElement(valeted, new EventHandler(JobValetedStub));

                    bool canAction = false;
                    if (details != null)
                    {
                        canAction = details.CanValetBool;
                    } 

                    if (ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) ||
                        (canAction && valeted == "Set as Valeted"))
                    {
                        section.Add(actionElement);
                    }
                }
            }
            jobBase.Add(section);

            // Supp Status section
            bool canSupp = false;
            if (details != null)
            {
                // Only the exact value "Y" grants the supplementary right.
                canSupp = details.CanSupp == "Y";
            }

            // I can supp or I can do whatever I want
            if (canSupp || ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl))
            {
                // Invoiced jobs never show supplementary requests.
                if (!Job.IsInvoiced)
                {
                    section = InterfaceLayer.Section.NewSection("Supplementary Requests", null);
                    // Do not display this for non-invoice jobs
                    if (Job.IsNonRev == false)
                    {
                        section.Add(actionElement = new ActionElement("Supplementary Status", new EventHandler(SuppStatusStub)));
                    }
                    jobBase.Add(section);
                }
            }

            Root = jobBase;
            return true;
        }

        /// <summary>
        /// Asks the user to confirm the number in LastPhoneNumber before dialling, using
        /// ACTIVITY_PHONECONFIRM as the request code.
        /// </summary>
        private void CallCustomerConfirmStub()
        {
            Intent yesnoIntent = new Intent(this, typeof(YesNoAlert));
            yesnoIntent.PutExtra("message", "Call " + LastPhoneNumber + "?");
            yesnoIntent.PutExtra("yes", "Call");
            yesnoIntent.PutExtra("no", "Cancel");
            StartActivityForResult(yesnoIntent, ACTIVITY_PHONECONFIRM);

        }

        private void CallCustomerStub()
        {
            // ActionCall dials at once rather than opening the dialler, which on Android needs the
            // CALL_PHONE permission.
            Intent callintent = new Intent(Intent.ActionCall, Android.Net.Uri.Parse(string.Format("tel:{0}", LastPhoneNumber)));
            // The flag is set before the call starts so OnRestart can tell that the user is
            // returning from the call.
            PlacingACall = true;
            StartActivityForResult(callintent, ACTIVITY_PHONE);
        }

        private void CallCustomerListenerCallBack(bool completedSuccessfully)
        {

        }

        private void CallCustomerHomeStub(object o, EventArgs e)
        {
            // Each number handler stores its number and then shows the same confirm prompt.
            LastPhoneNumber = Job.CustomerPhoneHome;
            CallCustomerConfirmStub();
        }

        private void CallCustomerWorkStub(object o, EventArgs e)
        {
            LastPhoneNumber = Job.CustomerPhoneWork;
            CallCustomerConfirmStub();
        }

        private void CallCustomerMobileStub(object o, EventArgs e)
        {
            LastPhoneNumber = Job.CustomerPhoneMobile;
            CallCustomerConfirmStub();

        }

        private void TelephoneCallBackStub(Intent data)
        {
            // A missing "value" extra counts as false, so nothing is dialled.
            bool res = data.GetBooleanExtra("value", false);

            if (res)
            {
                // A true value always dials the mobile number.
                LastPhoneNumber = Job.CustomerPhoneMobile;
                CallCustomerStub();
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();

            if (PlacingACall)
            {
                // The flag is cleared before the callback so a later restart does not repeat it.
                PlacingACall = false;
                TelephoneCallBackStage2Stub();
            }
        }

        private void TelephoneCallBackStage2Stub(Intent data = null)
        {
        }

        private void TelephoneCallBackStage3Stub(Result data)
        {
        }

        private void TelephoneCallBackStage4Stub(bool result, string data)
        {
        }

        private void JobPhotosStub(object o, EventArgs e)
        {
            Intent jphotomenuintent = new Intent(this, typeof(JobPhotoMenu));
            // The job is passed as XML; the employee is added only when one exists.
            jphotomenuintent.PutExtra("job", Job.ToXML("", false, false, false));
            if (this.Employee != null)
            {
                jphotomenuintent.PutExtra("employee", this.Employee.ToXML(""));
            }
            this.StartActivityForResult(jphotomenuintent, ACTIVITY_IMAGES);
        }

        private void JobPhotoCallBackV2()
        {
        }

        // This method is never being called
        private void JobPhotoUploadImagesCallBackV2()
        {
            System.Console.WriteLine("JobPhotoUploadImagesCallBackV2");
            // UploadImages runs on a new background thread and is not waited for.
            new System.Threading.Thread(new System.Threading.ThreadStart(MainMenuIcon.UploadImages)).Start();
        }

        private void JobPhotoCallBack()
        {
        }

        private void JobFinishCheckStub(object o, EventArgs e)
        {
            // Stages are fetched again so the finishable check uses current data.
            jobStages = Job.GetIOSJobStages();

            if (jobStages.IsFinishable)
            {
                EmployeeListEmployee user = Employee;
                if (user == null)
                {
                    // Without a supplied employee, the update is made as the configured employee
                    // ID.
                    user = new EmployeeListEmployee();
                    user.ID = ConfigMetaData.EmployeeID;
                }

                // The flag is flipped before SetFRV so the update carries the new value. A null
                // reply flips it back, so Job again matches the server.
                Job.JobComplete = !Job.JobComplete;

                if (Job.SetFRV(user) != null)
                {
                    Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                    yesNoIntent.PutExtra("yes", "OK");
                    yesNoIntent.PutExtra("message", "Job Details Updated");
                    StartActivity(yesNoIntent);

                    if (!Job.JobComplete) // If job is being set as not complete, download an unmodified copy of the job
                    {
                        // The fresh copy is downloaded synchronously inside the click handler
                        // before the menu is rebuilt.
                        Job.CopyKeyServerJob(KeyServerJob.GetKeyServerJob(Job.JobNo), true);
                    }

                    // Records that the job was changed on the server.
                    ReturnWithUpdate = true;
                    GenerateMenuNew();
                    // The menu is rebuilt so the button label shows the new state.
                    ListAdapter = new DialogAdapter(this, Root, ListView);
                }
                else
                {
                    // Restores the flag after the failed update.
                    Job.JobComplete = !Job.JobComplete;

                    Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                    yesNoIntent.PutExtra("yes", "OK");
                    yesNoIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                    StartActivity(yesNoIntent);
                }
            }
            else
            {
                Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                yesNoIntent.PutExtra("yes", "OK");
                // Shown when the stages are not finishable.
                yesNoIntent.PutExtra("message", Constants.CantFinish);
                StartActivity(yesNoIntent);
            }
        }

        private void JobReadyCheckStub(object o, EventArgs e)
        {
            // Unlike finishing, no stage check is made before toggling Ready.
            EmployeeListEmployee user = Employee;
            if (user == null)
            {
                user = new EmployeeListEmployee();
                user.ID = ConfigMetaData.EmployeeID;
            }

            // Flipped before SetFRV; restored in the else branch on a null reply.
            Job.Ready = !Job.Ready;

            if (Job.SetFRV(user) != null)
            {
                Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                yesNoIntent.PutExtra("yes", "OK");
                yesNoIntent.PutExtra("message", "Job Details Updated");
                StartActivity(yesNoIntent);

                // If job is being set as not ready, download an unmodified copy of the job
                // This copy will have the correct activity status and will allow for
                // starting the activity from the workshop clocking screen
                if (!Job.Ready)
                {
                    Job.CopyKeyServerJob(KeyServerJob.GetKeyServerJob(Job.JobNo), true);
                }

                GenerateMenuNew();
                ListAdapter = new DialogAdapter(this, Root, ListView);
            }
            else
            {
                Job.Ready = !Job.Ready;

                Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                yesNoIntent.PutExtra("yes", "OK");
                yesNoIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                StartActivity(yesNoIntent);
            }
        }

        private void JobValetedStub(object o, EventArgs e)
        {
            // Valeting always acts as the logged-in user, built from the configured user name and
            // employee name; the supplied Employee is ignored.
            EmployeeListEmployee user = new EmployeeListEmployee();

            user.ID = ConfigMetaData.UserName;
            user.Name = ConfigMetaData.EmployeeName;

            // Flipped before SetFRV; restored in the else branch on a null reply.
            Job.Valeted = !Job.Valeted;

            if (Job.SetFRV(user) != null)
            {
                Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                yesNoIntent.PutExtra("yes", "OK");
                yesNoIntent.PutExtra("message", "Job Details Updated");
                StartActivity(yesNoIntent);

                // If job is being set as not valeted, download an unmodified copy of the job
                // This copy will have the correct activity status and will allow for
                // starting the activity from the workshop clocking screen
                if (!Job.Valeted)
                {
                    Job.CopyKeyServerJob(KeyServerJob.GetKeyServerJob(Job.JobNo), true);
                }

                GenerateMenuNew();
                ListAdapter = new DialogAdapter(this, Root, ListView);
            }
            else
            {
                Job.Valeted = !Job.Valeted;

                Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                yesNoIntent.PutExtra("yes", "OK");
                yesNoIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                StartActivity(yesNoIntent);
            }
        }

        private void JobPartsStub(object o, EventArgs e)
        {

            Intent proInfoIntent = new Intent(this, typeof(JobParts));
            proInfoIntent.PutExtra("job", Job.ToXML("", false, false, false));
            // A negative request code such as ACTIVITY_NONE (-1) means Android delivers no result
            // back, so the parts screen cannot pass FirstUser up.
            this.StartActivityForResult(proInfoIntent, ACTIVITY_NONE);

        }

        private void SuppStatusStub(object o, EventArgs e)
        {
            // The employee is added only when present; the job is always passed as XML.
            Intent proSuppIntent = new Intent(this, typeof(ProductiveSuppStatus));
            if (this.Employee != null)
            {
                proSuppIntent.PutExtra("employee", this.Employee.ToXML(""));
            }
            proSuppIntent.PutExtra("job", Job.ToXML("", false, false, false));
            this.StartActivityForResult(proSuppIntent, ACTIVITY_SUPP);
        }

        private void SyncViewJob(object o, EventArgs e)
        {

        }
    }
}
