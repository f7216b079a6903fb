/*
 * Lets the user pick a start and end date for an employee and opens TimesheetReport for that
 * range. After the window attaches, an optional timesheet password prompt runs through
 * UIPopupEntryView. The date list is shown only once the password matches or when no check is
 * needed. "Generate" sends the details and the ordered dates to the report, and a Result.FirstUser
 * coming back is passed on so the chain of screens closes.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Android.Dialog;

using static uk.co.RenbeFen.InterfaceLayer;
using RootElement = Android.Dialog.RootElement;

namespace uk.co.RenbeFen
{
    // ********************************************************
	[Activity(Label  = "View Timesheets", ScreenOrientation=ScreenOrientation.Sensor,ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation|Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ViewTimesheets : DialogActivity
    {
        
		/// <summary>
		/// Both dates start at today, so generating without changes reports a single day.
		/// </summary>
		private DateElement		StartDate = new DateElement("Start Date",DateTime.Now.Date);
		private DateElement		EndDate = new DateElement("End Date",DateTime.Now.Date);
		
        private EmployeeListEmployee    Employee;
        private EmployeeDetails			Details;
		private bool					HasCheckedTimesheetPassword;
        private IMenuItem               GenerateButton;
        /// <summary>
        /// Request codes that let OnActivityResult tell the password prompt from the report.
        /// </summary>
        private const int ACTION_TIMESHEETPASSWORD  = 0;
        private const int ACTION_REPORT             = 1;
		
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
			
			ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
			
			// Get Employee
			string employeeXml = Intent.GetStringExtra("employee");	
			if (!string.IsNullOrEmpty(employeeXml))
			{
				Employee = new EmployeeListEmployee(employeeXml);
			}
			
			// Get Details
			string detailsXML = Intent.GetStringExtra("details");	
			if (!string.IsNullOrEmpty(detailsXML))
			{
				Details = new EmployeeDetails(detailsXML);

			}
        }
		
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			GenerateButton = menu.Add("Generate");
				
			GenerateButton.SetShowAsActionFlags (ShowAsAction.Always |ShowAsAction.WithText);
			return base.OnCreateOptionsMenu (menu);
		}
		
		#region Menu
		public override bool OnMenuItemSelected (int featureId, IMenuItem item)
		{
			if (item == GenerateButton)
			{
				// A start later than the end is swapped, so the report always receives the earlier
				// date as "datefrom". Both dates travel as "dd-MMM-yyyy" strings.
				DateTime startDate = (DateTime) StartDate.DateValue;
				DateTime endDate = (DateTime) EndDate.DateValue;
				if (startDate > endDate)
				{
					DateTime holder = endDate;
					endDate = startDate;
					startDate = holder;
				}
				Intent intent = new Intent(this, typeof(TimesheetReport));
				intent.PutExtra("details", Details.ToXML());
				intent.PutExtra("datefrom", startDate.ToString("dd-MMM-yyyy"));
				intent.PutExtra("dateto", endDate.ToString("dd-MMM-yyyy"));
				
				StartActivityForResult (intent, ACTION_REPORT);
			}
			else
			{
				// Any other item, such as Up, closes this screen.
				Finish();
				
			}
			return base.OnMenuItemSelected(featureId, item);
		}
		#endregion
		
		
		#region Activity Results
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			// A FirstUser result from the report is forwarded and this screen closes. The
			// request-code checks below still run.
			if (resultCode == Result.FirstUser)
			{
				SetResult(Result.FirstUser);
				Finish ();
			} 
		
			if (requestCode == ACTION_TIMESHEETPASSWORD)
			{
				
				// Only an OK with a non-empty entry is checked. A wrong password shows an alert
				// and closes the screen, and a cancel closes it. An OK with an empty entry leaves
				// the screen open with no list shown.
				if (resultCode == Android.App.Result.Ok)
				{
					String result = data.GetStringExtra("value");
					if (!string.IsNullOrEmpty(result))
					{
						if (Details.CheckTimesheetPassword (result))
						{
							Show();
						}
						else
						{
							Intent intent = new Intent(this, typeof(YesNoAlert));
							intent.PutExtra("message", "Incorrect Password");
							intent.PutExtra("yes", "Ok");
							
							StartActivity (intent);
							Finish();
						}
					}
					
				}
				else
				{
					Finish ();
				}
			}
		}
		#endregion
		
        public override void OnAttachedToWindow ()
        {
        	base.OnAttachedToWindow ();
			// Prompts for the password before showing anything when the details require it;
			// otherwise the date list is built straight away.
			if ((Details.ShouldCheckTimesheetPassword ()) && (! HasCheckedTimesheetPassword))
			{
				Intent intent = new Intent(this, typeof(UIPopupEntryView));
				intent.PutExtra("message", "Enter timesheet password");
				intent.PutExtra("type", "P");
				intent.PutExtra("ok", "OK");
				intent.PutExtra("cancel", "Cancel");
				StartActivityForResult(intent, ACTION_TIMESHEETPASSWORD);
			}
			else
			{
				Show ();
			}
		}

        private void Show()
        {
		  	GenerateMenu ();
			// The title comes from Employee, which is read from the "employee" extra.
			Title = Employee.Name;
        }
		#region Menu
		
		/// <summary>
		/// Clears and reuses Root, re-adding the same two DateElement instances so the chosen dates
		/// survive a rebuild.
		/// </summary>
		private bool GenerateMenu()
		{
            if (Root == null)
            {
               Root = new RootElement("");
            }
            else
            {
                Root.Clear ();
            }
			
			Android.Dialog.Section section = InterfaceLayer.Section.NewSection ("Dates");
			section.Add (StartDate);
			section.Add (EndDate);
			Root.Add (section);
			return true;
			
		}
		#endregion
    }
}
