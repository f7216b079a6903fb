/*
 * Android dialog-list activity for picking a job and starting a supplementary request against it.
 * OnCreate rebuilds the employee and job from XML extras, and GenerateMenu fills Root with a job
 * details section and an actions section. Tapping the job number or "Select Job" opens JobSearch
 * under request code 2; a returned job replaces Job, and the list is rebuilt and given a new
 * adapter. The Parts, Labour and Other actions open JobSuppAdd under request code 1, passing a
 * type letter. Whatever result JobSuppAdd returns is handed back to this activity's caller, and
 * this activity finishes.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Dialog;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// Rotation and screen-size changes are declared here, so the activity is not recreated on
    /// rotation and Employee and Job keep their values.
    /// </summary>
    [Activity(Label = "Supp Request", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class JobSuppMenu : DialogActivity
    {
        public EmployeeListEmployee Employee;
        public KeyServerJob Job;
        TextElement JobNumber, RegNo, TagNo, Make, Model, DueOutDate;
        ActionElement JobNumberSelect;
        IMenuItem MainMenuButton;
        
        protected override void OnCreate(Bundle bundle)
        {
            // Employee stays null when the "employee" extra is missing or empty.
            var employeeXML = Intent.GetStringExtra("employee");
            if (!string.IsNullOrEmpty(employeeXML))
            {
                Employee = new EmployeeListEmployee(employeeXML);
            }

            var jobXML = Intent.GetStringExtra("job");
            if (!string.IsNullOrEmpty(jobXML))
            {
                // When the "job" extra is absent, Job stays null and JobDetails offers only
                // "Select Job".
                Job = new KeyServerJob(jobXML, true);
            }

            base.OnCreate(bundle);

            this.ActionBar.DisplayOptions = Android.App.ActionBarDisplayOptions.HomeAsUp | Android.App.ActionBarDisplayOptions.ShowTitle;
        }

        /// <summary>
        /// On Attached to window from OnCreate, populates view with buttons
        /// </summary>
        public override void OnAttachedToWindow()
        {
            // GenerateMenu clears and refills an existing Root, so attaching again does not
            // duplicate sections.
            GenerateMenu();
            base.OnAttachedToWindow();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The item reference is kept so OnMenuItemSelected can recognise it by identity.
            MainMenuButton = menu.Add("Main Menu");
            MainMenuButton.SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            if (item == MainMenuButton)
            {
                this.SetResult(Result.FirstUser); // return signall to go back to job card
                this.Finish();
            }
            else
            {
                // Any other item, including the up arrow enabled in OnCreate, closes this menu
                // with Canceled.
                this.SetResult(Result.Canceled); // Should close the menu
                this.Finish();
            }
            return base.OnMenuItemSelected(featureId, item);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            switch (requestCode)
            {
                // Request code 1 is JobSuppAdd. Its result code is forwarded unchanged, so a
                // FirstUser from it also reaches this activity's caller.
                case 1:
                    // Child menu returned with child menu called
                    this.SetResult(resultCode);
                    this.Finish();
                    break;
                case 2:
                    // job search returned OK (i.e. not cancelled)
                    if (resultCode == Result.Ok)
                    {
                        // The returned intent is only read on Ok, so a cancelled search leaves Job
                        // and the list unchanged.
                        var jobXML = data.GetStringExtra("job");
                        if (!string.IsNullOrEmpty(jobXML))
                        {
                            Job = new KeyServerJob(jobXML, true);
                            GenerateMenu();
                            // reassign the ListAdapter to the 'new' display 
                            ListAdapter = new DialogAdapter(this, Root, ListView);
                        }
                    }
                    break;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        private Section JobDetails()
        {
            Section Details = InterfaceLayer.Section.NewSection("Job Details");
            if (Job != null)
            {
                // A non-rev job is treated like having no job: only "Select Job" is shown here,
                // and Actions adds no items.
                if (!Job.IsNonRev)
                {
                    JobNumber = new TextElement("Job No", Job.JobNo);
                    JobNumber.Tapped += JobNoTappedStub;
                    Details.Add(JobNumber);
                    RegNo = new TextElement("Reg No", Job.VehicleRegNo);
                    Details.Add(RegNo);
                    TagNo = new TextElement("Key Tag No", Job.KeyTag);
                    Details.Add(TagNo);
                    Make = new TextElement("Make", Job.VehicleMake);
                    Details.Add(Make);
                    Model = new TextElement("Model", Job.VehicleModel);
                    Details.Add(Model);
                    // The date is shown as two-digit day, two-digit month and four-digit year,
                    // separated by slashes.
                    DueOutDate = new TextElement("Due Out", Job.DueOutDate.ToString("dd/MM/yyyy"));
                    Details.Add(DueOutDate);
                }
                else
                {
                    JobNumberSelect = new ActionElement("Select Job", JobNoTappedStub);
                    Details.Add(JobNumberSelect);
                }
            }
            else
            {
                JobNumberSelect = new ActionElement("Select Job", JobNoTappedStub);
                Details.Add(JobNumberSelect);
            }
            return Details;
        }

        private Section Actions()
        {
            Section Details = InterfaceLayer.Section.NewSection("Supplementary Request");

            // With no job, or a non-rev job, the section is still added but holds only its header.
            if (Job != null && !Job.IsNonRev)
            {
                var partSupp = new ActionElement("Parts", PartsTappedStub);
                Details.Add(partSupp);
                var labourSupp = new ActionElement("Labour", LabourTappedStub);
                Details.Add(labourSupp);
                var otherSupp = new ActionElement("Other", OtherTappedStub);
                Details.Add(otherSupp);
            }
            return Details;
        }
        #region Generate Menu
        /// <summary>
        /// Generates the Root element and all child menus
        /// </summary>
        /// <returns>true</returns>
        private bool GenerateMenu()
        {

            // Root is null on the first call; later calls reuse it after clearing.
            if (Root == null)
            {
                Root = new RootElement("");
            }
            else
            {
                Root.Clear();
            }

            Root.Add(JobDetails());
            Root.Add(Actions());

            return true;
        }
        #endregion

        #region event handlers

        private void JobNoTappedStub(object o, EventArgs e)
        {
            Intent jobSearchIntent = new Intent(this, typeof(JobSearch));
            jobSearchIntent.PutExtra("employee", Employee.ToXML(""));
            // The filter enum is passed as an int.
            jobSearchIntent.PutExtra("filtersearch", (int)InterfaceLayer.FilterOptions.All_Active_Jobs);
            jobSearchIntent.PutExtra("allowfinish", true);
            jobSearchIntent.PutExtra("loadjoblocally", false);
            // Request code 2 routes the result to the job-replacement branch of OnActivityResult.
            StartActivityForResult(jobSearchIntent, 2);
        }

        private void PartsTappedStub(object o, EventArgs e)
        {
            StartJobSuppAdd("F");
        }

        private void LabourTappedStub(object o, EventArgs e)
        {
            StartJobSuppAdd("G");
        }

        private void OtherTappedStub(object o, EventArgs e)
        {
            StartJobSuppAdd("H");
        }

        /// <summary>
        /// This is shared by the three action handlers, which differ only in the type letter. Job
        /// is not null here because Actions adds these items only for a loaded job that is not
        /// non-rev.
        /// </summary>
        private void StartJobSuppAdd(string SuppType)
        {
            Intent jobSuppAddIntent = new Intent(this, typeof(JobSuppAdd));
            jobSuppAddIntent.PutExtra("job", Job.ToXML());
            jobSuppAddIntent.PutExtra("employee", Employee.ToXML(""));
            jobSuppAddIntent.PutExtra("supptype", SuppType);
            // Request code 1 makes OnActivityResult forward JobSuppAdd's result and close this
            // menu.
            StartActivityForResult(jobSuppAddIntent, 1);
        }
        #endregion
    }
}
