/*
 * Shows an employee's productive clocking screen: details, supplementary request links and the
 * clocking actions that fit the employee's current state. OnCreate builds the employee and their
 * details from intent extras, fetching the details when none were passed and closing with a
 * network-error alert if that fails. OnAttachedToWindow either asks for the clocking password
 * first or goes straight to Show, which rebuilds the menu through GenerateMenu. Each action starts
 * another activity with the employee serialised as XML, and OnActivityResult reacts by request
 * code, passing Result.FirstUser back up to this screen's caller.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Dialog;
using System.Threading;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// View productive.
	/// </summary>
	[Activity (Label = "View Productive", ScreenOrientation=ScreenOrientation.Sensor, ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]			
	public class ViewProductive : DialogActivity
	{
		/// <summary>
		/// Request codes passed to StartActivityForResult and matched in OnActivityResult; several
		/// actions share ACTION_CLOCK_ON, so any successful clocking closes this screen with Ok.
		/// </summary>
		private const int ACTION_CLOCKPASSWORD = 0;
		private const int ACTION_CLOCK_ON = 1;
		private const int ACTION_UPDATE_JOB = 3;
		private	const int ACTION_CLOCK_OFF = 4;
		private const int ACTION_TIMESHEETS = 5;
		private const int ACTION_SUPPSTATUS = 6;
		private const int ACTION_NEWSUPP = 7;	
		private const int ACTION_VIEWJOBSPEC = 8;
		private const int ACTION_VIEWREPAIRMETHODS = 9;
		private const int ACTION_VIEWJOB = 10;

		EmployeeListEmployee Employee;
		EmployeeDetails Details;

		PhotoList RepairMethods;
		PhotoList JobSpec;
		/// <summary>
		/// Set once the background image fetch has finished; GenerateMenu starts the fetch while
		/// this is false and offers the image links only after it is true.
		/// </summary>
		bool RepairMethodsProcessed;

		Section EmployeeDetailsSection;
		Section Supplimentaries;
		Section actionsSection;
		/// <summary>
		/// True when details came in through the intent, so the password prompt in
		/// OnAttachedToWindow is skipped.
		/// </summary>
		bool HasCheckedClockPassword;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;

			string s = this.Intent.GetStringExtra("employee");
			if(!string.IsNullOrEmpty(s))
				this.Employee = new EmployeeListEmployee(s);

			s = this.Intent.GetStringExtra("employeedetails");
			if(!string.IsNullOrEmpty(s))
			{
				// Receiving details from the caller counts as the clock password having been
				// checked.
				HasCheckedClockPassword = true;
				this.Details = new EmployeeDetails(s);
			}

			if(Details == null)
			{
				// Without passed-in details they are fetched through the employee; a null result
				// shows the network error alert and finishes this activity.
				Details = this.Employee.GetEmployeeDetails();
				if(Details == null)
				{
					var i = new Intent(this, typeof(YesNoAlert));
					i.PutExtra("yes", "OK");
					i.PutExtra("message", uk.co.RenbeFen.InterfaceLayer.SystemSettings.NetworkError);
					this.StartActivity(i);
					this.Finish();
				}
			}


			if(Details != null)
			{
				this.Employee.AddEmployeeDetails(Details);
			}
		}

		IMenuItem MainMenuButton;

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MainMenuButton = menu.Add("Main Menu");
			MainMenuButton.SetShowAsActionFlags(ShowAsAction.Always | ShowAsAction.WithText);
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnMenuItemSelected(int featureId, IMenuItem item)
		{
			if(item == MainMenuButton)
			{
				// FirstUser is the result this screen sends its caller to go back to the main
				// menu; any other item, such as the home-as-up button, just finishes.
				this.SetResult(Result.FirstUser);
				Finish();
			}
			else
				Finish();

			return base.OnMenuItemSelected(featureId, item);
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			// A FirstUser result from any child is passed on to this screen's caller, and the
			// screen finishes.
			if(resultCode == Result.FirstUser)
			{
				this.SetResult(Result.FirstUser);
				Finish();
			}

			switch(requestCode)
			{
			case ACTION_CLOCKPASSWORD:
				{
					if(resultCode == Result.Ok)
					{
						if(resultCode == Result.Ok)
						{
							string result = data.GetStringExtra("value");
							if(!string.IsNullOrEmpty(result))
							{
								// A correct password shows the menu, and a wrong one shows an
								// alert and closes the screen; an empty value leaves the screen as
								// it is.
								if(Details.CheckClockPassword(result))
								{
									this.Show();
								}
								else
								{
									var i = new Intent(this, typeof(YesNoAlert));
									i.PutExtra("message", "Incorrect Password");
									i.PutExtra("yes", "Ok");
									this.StartActivity(i);
									this.Finish();
								}
							}
						}
					}
					else
					{
						// Cancelling the password prompt closes the screen, since the menu is
						// never shown without the check.
						this.Finish();
					}
				}
				break;

			case ACTION_CLOCK_ON:
				{
					if(resultCode == Result.Ok)
					{
						SetResult(Result.Ok);
						this.Finish();
					}
				}
				break;

			case 2:
				{
					if(resultCode == Result.Ok)
					{
						string result = data.GetStringExtra("value");
						if(!string.IsNullOrEmpty(result))
						{
							// Same flow as the clock password, but checked against the timesheet
							// password.
							if(Details.CheckTimesheetPassword(result))
							{
								this.Show();
							}
							else
							{
								var i = new Intent(this, typeof(YesNoAlert));
								i.PutExtra("message", "Incorrect Password");
								i.PutExtra("yes", "Ok");
								this.StartActivity(i);
								this.Finish();
							}
						}
					}
				}
				break;

			case ACTION_UPDATE_JOB:
				{
					if(resultCode == Result.Ok)
					{
						// The chosen job number opens JobView with clocking disabled; its result
						// comes back under ACTION_VIEWJOB, so only a FirstUser result from it has
						// an effect here.
						string jobNo = data.GetStringExtra("job");

						Intent i = new Intent (this, typeof(JobView));
						i.PutExtra("job", jobNo);
						i.PutExtra("employee", Employee.ToXML(""));
						i.PutExtra("allowclocking", false);
						this.StartActivityForResult(i, ACTION_VIEWJOB);
					}
				}
				break;

			case ACTION_CLOCK_OFF:
				{
					if(resultCode == Result.Ok)
					{
						// The user confirmed the clock-off alert, so the clock-off request itself
						// is started.
						ProductiveEndShiftStage2();
					}
				}
				break;

			}
		}

		public override void OnAttachedToWindow ()
		{
			base.OnAttachedToWindow ();

			// The password prompt returns through ACTION_CLOCKPASSWORD, and the menu is built only
			// after that check succeeds.
			if(Details.ShouldCheckClockPassword() && !HasCheckedClockPassword)
			{
				var i = new Intent(this, typeof(UIPopupEntryView));
				i.PutExtra("message", "Enter clocking password");
				i.PutExtra("type", "P");
				i.PutExtra("cancel", "Cancel");
				this.StartActivityForResult(i, ACTION_CLOCKPASSWORD);
			}
			else
			{
				this.Show();
			}
		}

		void Show()
		{
			GenerateMenu();
			this.Title = Employee.Name;
		}

		bool GenerateMenu()
		{
			// Root is reused and cleared rather than replaced, so a rebuild after the background
			// fetch replaces every section.
			if(Root == null)
				Root = new RootElement("");
			else
				Root.Clear();

			EmployeeDetailsSection = InterfaceLayer.Section.NewSection("Productive Details", null);
			EmployeeDetailsSection.Add(new TextElement("Department", Employee.DepartmentDescription));
			EmployeeDetailsSection.Add(new TextElement("Efficiency", Employee.Efficiency + "%"));

			// When ShouldShowRevJob is set, the section shows job detail rows and, once fetched,
			// links to the job's repair methods and spec; otherwise only the current activity is
			// shown.
			if(Employee.ShouldShowRevJob)
			{
				// Tapping the current activity opens the clocked-on job through
				// CurrentActivityTappedStub.
				EmployeeDetailsSection.Add(new TextElement("Current Activity", Employee.CurrentActivityShort, CurrentActivityTappedStub));
				// Stage names are stored joined by '~', so "Paint~Polish" shows as "Paint &
				// Polish".
				EmployeeDetailsSection.Add(new TextElement("Stages", Employee.StageName.Replace("~", " & ")));

				EmployeeDetailsSection.Add(new TextElement("Since", Employee.StartTimeDecimal));
				EmployeeDetailsSection.Add(new TextElement("Time Remaining", Employee.TimeRemaining.ToString("0.00")));

				// The fetch runs off the UI thread and rebuilds the menu itself when it finds
				// images.
				if(!RepairMethodsProcessed)
					new Thread(GetWorkshopMethods).Start();

				if(RepairMethodsProcessed && RepairMethods.Count > 0)
				{
					EmployeeDetailsSection.Add(new ActionElement("View Repair Methods", ViewRepairMethodsStub));
				}

				if(RepairMethodsProcessed && JobSpec.Count > 0)
				{
					EmployeeDetailsSection.Add(new ActionElement("View Job Spec", ViewJobSpecStub));
				}
			}
			else
			{
				EmployeeDetailsSection.Add(new TextElement("Current Activity", Employee.CurrentActivityShort));
			}

			Root.Add(EmployeeDetailsSection);

			if(Details.ShouldShowSupplementaryRequest)
			{
				Supplimentaries = InterfaceLayer.Section.NewSection("Supplementary Requests", null);
				Supplimentaries.Add(new ActionElement("New Supplementary", NewSuppStub));
				Supplimentaries.Add(new ActionElement("Supplementary Status", SuppStatusStub));

				Root.Add(Supplimentaries);
			}


			actionsSection = InterfaceLayer.Section.NewSection("Actions", null);

			// Only one of these clock-on choices is offered, in this order of priority; a late
			// flag replaces them all with a notice.
			if(Employee.ShouldShowClockOnLate)
			{
				actionsSection.Add(new TextElement("Flagged as Late please see your supervisor", ""));
			}
			else if(Employee.ShouldShowRevJob)
			{
				actionsSection.Add(new ActionElement("Change Stage", ProductiveClockOnStageStub));
				actionsSection.Add(new ActionElement("Change Job", ProductiveClockOnStub));
			}
			else if(Employee.ShouldShowClockOnJob)
			{
				actionsSection.Add(new ActionElement("Clock On Job", ProductiveClockOnStub));
			}
			else
			{
				actionsSection.Add(new ActionElement("Clock On", ProductiveClockOnStub));
			}

			// Clock Off Job appears only for non-productive details while the current activity
			// text contains "On Job".
			if(Details.NonProdBool && Employee.CurrentActivityShort.Contains("On Job"))
				actionsSection.Add(new ActionElement("Clock Off Job", NonProductiveClockOffJobStub));

			if(Employee.ShouldShowNonProductiveClockOnSite)
				actionsSection.Add(new ActionElement("Clock On Site", ClockNonProdOnSiteStub));

			if(Employee.ShouldShowProductiveClockOnSite)
				actionsSection.Add(new ActionElement("Clock On Site", ClockProductiveOnSiteStub));

			if(Employee.ShouldShowClockOnBreak)
				actionsSection.Add(new ActionElement("Clock On Break", ClockProductiveBreakStub));

			if(Employee.ShouldShowClockOnLunch)
				actionsSection.Add(new ActionElement("Clock On Lunch", ClockProductiveLunchStub));

			if(Employee.ShouldShowEndShift)
				actionsSection.Add(new ActionElement("End Shift", ProductiveEndShiftStub));		

			if(Details.ShouldCheckTimesheetPassword())
				actionsSection.Add(new ActionElement("Timesheets", TimesheetsStub));

			// Job search is always offered; ShouldShowUpdateJob only changes its caption.
			actionsSection.Add(new ActionElement(Details.ShouldShowUpdateJob ? "Search/Update Jobs" : "Search Jobs", ProductiveUpdateJobStub));

			Root.Add(actionsSection);

			return true;
		}

		void GetWorkshopMethods()
		{
			// Runs on a worker thread, fetching images for the job the employee is clocked onto.
			KeyServerJob keyServerJob = new KeyServerJob(){JobNo = Employee.ClockedOntoJobNumber};
			RepairMethods = keyServerJob.GetImages(false);
			JobSpec = new PhotoList();
			if(RepairMethods != null)
			{
				string ImageCategory = "";
				string RepairMethodCategory = ConfigMetaData.RepairMethodCategory;
				string JobSpecFile = Constants.JobSpecFileName;
				string master = ConfigMetaData.DefaultImageCategory;

				// cnt advances only when an item is kept, because RemoveAt shifts the next item
				// into the same index. Images in the default category whose file name contains the
				// job spec name, ignoring case, go to JobSpec, and anything not in the repair
				// method category is removed. For example, [spec.pdf in default, a.jpg in repair,
				// b.jpg in other] leaves JobSpec [spec.pdf] and RepairMethods [a.jpg].
				for(int cnt = 0; cnt < RepairMethods.Count; )
				{
					ImageCategory = RepairMethods[cnt].Category;
					if(ImageCategory == master && RepairMethods[cnt].PhotoFileName.ToLower().Contains(JobSpecFile.ToLower()))
					{
						JobSpec.Add(RepairMethods[cnt]);
					}
					if(ImageCategory != RepairMethodCategory)
					{
						RepairMethods.RemoveAt(cnt);
					}
					else
					{
						cnt++;
					}
				}

				// The menu and adapter are rebuilt on the UI thread only when there is something
				// new to link to.
				if(RepairMethods.Count > 0 || JobSpec.Count > 0)
				{
					this.RunOnUiThread(()=>
						{
							GenerateMenu();
							ListAdapter = new DialogAdapter(this, this.Root, ListView);
						});
				}
			}
			// Set after the split so GenerateMenu does not start another fetch.
			RepairMethodsProcessed = true;
		}

		void ViewRepairMethodsStub(object o, EventArgs e)
		{
			var i = new Intent(this, typeof(JobPhotoView));
			var keyServerJob = new KeyServerJob(){JobNo = Employee.ClockedOntoJobNumber};
			i.PutExtra("job", keyServerJob.ToXML("", false, false, false));
			i.PutExtra("photos", RepairMethods.ToXML("", false));
			this.StartActivityForResult(i, ACTION_VIEWREPAIRMETHODS);
		}

		void ViewJobSpecStub(object o, EventArgs e)
		{
			var i = new Intent(this, typeof(ViewIndividualPhoto));
			// Only the first job spec image is shown, even if several matched.
			i.PutExtra("photo", JobSpec[0].ToXML("", false));
			this.StartActivityForResult(i, ACTION_VIEWJOBSPEC);
		}

		void CurrentActivityTappedStub(object o, EventArgs e)
		{
			// The full job is loaded here; a null result shows the network error alert instead.
			var keyServerJob = KeyServerJob.GetKeyServerJob(Employee.ClockedOntoJobNumber);
			if(keyServerJob != null)
			{
				var i = new Intent(this, typeof(JobView));
				i.PutExtra("job", keyServerJob.ToXML("", false, false, false));
				i.PutExtra("employee", Employee.ToXML(""));
				i.PutExtra("allowclocking", false);
				this.StartActivityForResult(i, ACTION_UPDATE_JOB);
			}
			else
			{
				var warning = new Intent(this, typeof(YesNoAlert));
				warning.PutExtra("yes", "OK");
				warning.PutExtra("message", uk.co.RenbeFen.InterfaceLayer.SystemSettings.NetworkError);
				this.StartActivity(warning);
			}
		}

		void NewSuppStub(object o, EventArgs e)
		{
			Intent i = new Intent(this, typeof(JobSuppMenu));
			i.PutExtra("employee", Employee.ToXML(""));
			// The current job is attached only when the employee is clocked onto one and it loads.
			if(!string.IsNullOrEmpty(Employee.ClockedOntoJobNumber))
			{
				KeyServerJob job = KeyServerJob.GetKeyServerJob(Employee.ClockedOntoJobNumber);
				if(job != null)
				{
					i.PutExtra("job", job.ToXML("", false, false, false));
				}
			}
			this.StartActivityForResult(i, ACTION_NEWSUPP);
		}

		void SuppStatusStub(object o, EventArgs e)
		{
			Intent i = new Intent(this, typeof(ProductiveSuppStatus));
			i.PutExtra("employee", Employee.ToXML(""));
			this.StartActivityForResult(i, ACTION_SUPPSTATUS);
		}

		void ProductiveClockOnStageStub(object o, EventArgs e)
		{
			Intent i = new Intent (this, typeof(JobClockSelectDepartments2));
			i.PutExtra("employee", Employee.ToXML(""));
			var keyServerJob = new KeyServerJob(){JobNo = Employee.ClockedOntoJobNumber};
			i.PutExtra("job", keyServerJob.ToXML("", false, false, false));
			this.StartActivityForResult(i, ACTION_CLOCK_ON);
		}

		void ProductiveClockOnStub(object o, EventArgs e)
		{
			Intent i = new Intent(this, typeof(ProductiveClockOn));
			i.PutExtra("employee", Employee.ToXML(""));
			i.PutExtra("employeedetails", Details.ToXML(""));
			this.StartActivityForResult(i, ACTION_CLOCK_ON);
		}

		void ClockProductiveOnSiteStub(object o, EventArgs e)
		{
			// The on-site, break and lunch actions each send ProcessNClock a job whose number is a
			// fixed keyword, with an empty category list.
			KeyServerJob keyServerJob = new KeyServerJob(){JobNo = "ONSITE"};
			Intent i = new Intent(this, typeof(ProcessNClock));
			i.PutExtra("job", keyServerJob.ToXML("", false, false, false));
			i.PutExtra("employee", Employee.ToXML(""));
			i.PutExtra("categories", new string[]{});
			StartActivityForResult(i, ACTION_CLOCK_ON);
		}

		void ClockNonProdOnSiteStub(object o, EventArgs e)
		{
			// The non-productive variant uses the lower-case keyword, unlike the productive one
			// above.
			KeyServerJob keyServerJob = new KeyServerJob(){JobNo = "onsite"};
			Intent i = new Intent(this, typeof(ProcessNClock));
			i.PutExtra("job", keyServerJob.ToXML("", false, false, false));
			i.PutExtra("employee", Employee.ToXML(""));
			i.PutExtra("categories", new string[]{});
			StartActivityForResult(i, ACTION_CLOCK_ON);
		}

		void ClockProductiveBreakStub(object o, EventArgs e)
		{
			KeyServerJob keyServerJob = new KeyServerJob(){JobNo = "BREAK"};
			Intent i = new Intent(this, typeof(ProcessNClock));
			i.PutExtra("job", keyServerJob.ToXML("", false, false, false));
			i.PutExtra("employee", Employee.ToXML(""));
			i.PutExtra("categories", new string[]{});
			StartActivityForResult(i, ACTION_CLOCK_ON);
		}

		void ClockProductiveLunchStub(object o, EventArgs e)
		{
			KeyServerJob keyServerJob = new KeyServerJob(){JobNo = "LUNCH"};
			Intent i = new Intent(this, typeof(ProcessNClock));
			i.PutExtra("job", keyServerJob.ToXML("", false, false, false));
			i.PutExtra("employee", Employee.ToXML(""));
			i.PutExtra("categories", new string[]{});
			StartActivityForResult(i, ACTION_CLOCK_ON);
		}

		void ProductiveEndShiftStub(object o, EventArgs e)
		{
			// Clocking off needs confirmation first; the Ok result under ACTION_CLOCK_OFF leads to
			// ProductiveEndShiftStage2.
			var i = new Intent(this, typeof(YesNoAlert));
			i.PutExtra("yes", "Yes");
			i.PutExtra("no", "No");
			i.PutExtra("message", "You should only clock off at lunch or end of shift.");
			i.PutExtra("title", "Clock Off?");


			this.StartActivityForResult(i, ACTION_CLOCK_OFF);
		}

		void ProductiveEndShiftStage2()
		{
			// A job with no number set is sent to ProcessNClock for the clock-off.
			KeyServerJob job = new KeyServerJob();

			var i = new Intent(this, typeof(ProcessNClock));
			i.PutExtra("job", job.ToXML("", false, false, false));
			i.PutExtra("employee", Employee.ToXML(""));
			i.PutExtra("categories", new string[0]{});
			StartActivityForResult(i, ACTION_CLOCK_ON);
		}

		void NonProductiveClockOffJobStub(object o, EventArgs e)
		{
			KeyServerJob keyServerJob = new KeyServerJob(){JobNo = "onsite"};

			var categories = new string[]{};

			Intent i = new Intent(this, typeof(ProcessNClock));

			i.PutExtra("job", keyServerJob.ToXML("", false, false, false));
			i.PutExtra("employee", Employee.ToXML(""));
			i.PutExtra("categories", categories);
			this.StartActivityForResult(i, ACTION_CLOCK_ON);
		}

		void ProductiveUpdateJobStub(object o, EventArgs e)
		{
			Intent i = new Intent(this, typeof(JobSearch));
			i.PutExtra("employee", Employee.ToXML(""));
			// Search options for JobSearch; a picked job returns under ACTION_UPDATE_JOB and opens
			// JobView.
			i.PutExtra("filtersearch", 1);
			i.PutExtra("allowfinish", true);
			i.PutExtra("loadjoblocally", false);
			this.StartActivityForResult(i, ACTION_UPDATE_JOB);
		}

		void TimesheetsStub(object o, EventArgs e)
		{
			Intent i = new Intent(this, typeof(ViewTimesheets));
			i.PutExtra("employee", Employee.ToXML(""));
			i.PutExtra("details", Details.ToXML(""));
			this.StartActivityForResult(i, ACTION_TIMESHEETS);
		}

		void ActivityFinished()
		{
			this.SetResult(Result.Ok);
			
			Finish();
		}	
	}
}
