/*
 * Lists supplementary requests as SuppStatusCell rows in a single "Active Requests" section. The
 * list is for one job when a "job" extra is passed, and for the employee otherwise. Selecting a
 * row loads that request's job from the server and opens JobView for it. A null list counts as a
 * network error: an alert opens and the screen closes. The Main Menu action finishes with
 * FirstUser, which ProductiveClockOn passes on to its own caller.
 */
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
    [Activity (Label = "ProductiveSuppStatus", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ProductiveSuppStatus : DialogActivity {
        private const int ACTIVITY_JOBVIEW = 1;
        private EmployeeListEmployee Employee;
        private KeyServerJob Job;
        /// <summary>
        /// Set only when the job extra is present. It chooses the title, the data source and the
        /// flag given to each cell.
        /// </summary>
        private bool JobBasedRequest;
        private IMenuItem MainMenuButton;

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            this.ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
            string xml = this.Intent.GetStringExtra("employee");
            if (! string.IsNullOrEmpty(xml)) {
                this.Employee = new EmployeeListEmployee(xml);
            }
            xml = this.Intent.GetStringExtra("job");
            if (! string.IsNullOrEmpty(xml)) {
                JobBasedRequest = true;
                this.Job = new KeyServerJob( xml, true, false, false);
            }

            // The title needs Employee when no job was passed, and Job otherwise.
            if (! this.JobBasedRequest) {
                this.Title = this.Employee.Name + "  Supplementaries";
            } else {
                this.Title = "Job " + this.Job.JobNo + "  Supplementaries";
            }

        }

        public override void OnAttachedToWindow() {
            this.GenerateMenu();
            base.OnAttachedToWindow();
        }

        public override bool OnCreateOptionsMenu(IMenu menu) {
            this.MainMenuButton = menu.Add("Main Menu");
            this.MainMenuButton.SetShowAsActionFlags(ShowAsAction.Always | ShowAsAction.WithText);
            return(base.OnCreateOptionsMenu(menu));
        }

        /// <summary>
        /// Only the Main Menu item sets FirstUser; any other item closes with no result.
        /// </summary>
        public override bool OnMenuItemSelected(int featureId, IMenuItem item) {
            if (item == this.MainMenuButton) {
                this.SetResult(Result.FirstUser);
                this.Finish();
            } else {
                this.Finish();
            }
            return(base.OnMenuItemSelected(featureId, item));            
        }

        public override bool OnOptionsItemSelected(IMenuItem item) {
            this.Finish();
            return (base.OnOptionsItemSelected(item));
        }

        /// <summary>
        /// An empty list leaves Root unset and returns false without closing the screen.
        /// </summary>
        private bool GenerateMenu() {
            bool returnValue = false;
            List<JobSupp> suppsDue = null;
            if (JobBasedRequest) {
                suppsDue = JobSupp.GetSuppJob(this.Job);
            } else {
                suppsDue = this.Employee.GetSupp(); 
            }
            if (suppsDue != null) {
                if ( suppsDue.Count > 0) {
                    Section sectionActions = InterfaceLayer.Section.NewSection("Active Requests");
                    foreach (JobSupp supp in suppsDue ) {
                        // The cell gets !JobBasedRequest, so the flag is true for employee lists
                        // and false for job lists.
                        var suppButton = new SuppStatusCell(supp, ! JobBasedRequest, this.JobSelectedCallBack);
                        sectionActions.Add(suppButton);
                    }
                    this.Root = new RootElement("Supplementaries");
                    this.Root.Add(sectionActions);
                    returnValue = true;
                }    
            } else {
				Intent yesno = new Intent(this , typeof(YesNoAlert));
				yesno.PutExtra("yes", "OK");
				yesno.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
				this.StartActivity(yesno);
				this.Finish();
            }
            return (returnValue);
        }

		/// <summary>
		/// Nothing opens when the job cannot be loaded.
		/// </summary>
		private void JobSelectedCallBack(JobSupp input) {
            KeyServerJob tempJob = KeyServerJob.GetKeyServerJob(input.Job);
            if (tempJob != null) {
                Intent activity = new Intent(this, typeof(JobView));
                activity.PutExtra("job", tempJob.ToXML());
                activity.PutExtra("employee", this.Employee.ToXML());
                this.StartActivityForResult(activity, ProductiveSuppStatus.ACTIVITY_JOBVIEW);
            }
        }
    }
}
