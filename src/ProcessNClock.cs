/*
 * Runs one clocking exchange with the server for a single employee and job, and has no layout of
 * its own. OnCreate builds an NClockRecord from the intent's job, employee and categories extras,
 * then either asks for a non-revenue reason or calls StartNClock. StartNClock sends the record,
 * replaces it with the server's reply, and opens an alert or entry popup chosen by the reply's
 * Type. OnActivityResult writes the user's answer back into the same record by request code and
 * calls StartNClock again. The exchange ends once SequenceNumber is "-1", when the activity
 * finishes with Ok, or with FirstUser after the final message.
 */
using System;
 
using Android.Widget;
using Android.Content;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Graphics;
using Android.OS;
using Android.Content.PM;
using Android.Util;
using Android.Text;
using Android.Text.Style;

using Android.Dialog;


namespace uk.co.RenbeFen {
    [Activity (Label = "ProcessNClock", Theme="@style/Theme.Transparent", AlwaysRetainTaskState = true, ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize) ]
    public class ProcessNClock : Activity {
        /// <summary>
        /// Sent to the server and replaced by each reply, so it holds the latest server state
        /// together with the user's answers.
        /// </summary>
        private NClockRecord Value = null;
        private EmployeeListEmployee Employee = null;
        private KeyServerJob Job = null;
        private string [] Categories = null;

		/// <summary>
		/// The employee and job extras are required, because their fields are read below
		/// unconditionally.
		/// </summary>
		protected override void OnCreate(Bundle bundle) {
			base.OnCreate (bundle);
			Value = new NClockRecord();
			
			string xml = Intent.GetStringExtra("job");
			if (! string.IsNullOrEmpty(xml)) {
				Job = new KeyServerJob( xml, true, false, false);
			}

			xml = Intent.GetStringExtra("employee");
			if (! string.IsNullOrEmpty(xml)) {
				Employee = new EmployeeListEmployee( xml );
			}

			// Each category goes into the same index of Value.Stages, so Stages needs at least as
			// many slots as the array has entries.
			Categories = Intent.GetStringArrayExtra("categories");
			for (int n = 0; n < Categories.Length; n++) {
				Value.Stages[n] = Categories[n];
			}

			// These OffJobNumber checks run in order and the later ones win. With StageName "On
			// Site" and ClockedOntoJobNumber "LUNCH" the result is "LUNCH". With "OnSite" it is
			// "OnSite" in the employee's own casing, not "onsite".
			if (Employee.StageName == "On Site") {
				Value.OffJobNumber = "onsite";
			} else {
				Value.OffJobNumber = Employee.ClockedOntoJobNumber;
			}

			if (Employee.ClockedOntoJobNumber == "LUNCH") {
				Value.OffJobNumber = "LUNCH";
			}

			if (Employee.ClockedOntoJobNumber == "BREAK") {
				Value.OffJobNumber = "BREAK";
			}

			if (Employee.ClockedOntoJobNumber.ToLower() == "onsite") {
				Value.OffJobNumber = Employee.ClockedOntoJobNumber;
			}

			// "0" starts a fresh exchange; "-1" is the value StartNClock treats as finished.
			Value.SequenceNumber = "0";
			Value.EmployeeID = Employee.ID;
			Value.OnJobNumber = Job.JobNo;
			// Only a non-revenue job with a real job number asks for a reason first (request 6).
			// Onsite, BREAK and LUNCH go straight to the server.
			if (Job.IsNonRev 
				&& Job.JobNo.ToLower() != "onsite" 
				&& Job.JobNo != "BREAK" 
				&& Job.JobNo != "LUNCH" 
				&& (! string.IsNullOrEmpty(Job.JobNo))) {

                NonRevEnterReason();
			} else {
				StartNClock();
			}
		}

        public override void OnSaveInstanceState(Bundle outState, PersistableBundle outPersistentState) {
            Console.WriteLine("ProcessNClock: OnSaveInstanceState");
            base.OnSaveInstanceState(outState, outPersistentState);
        }

        public override void OnRestoreInstanceState(Bundle savedInstanceState, PersistableBundle persistentState) {
            Console.WriteLine("ProcessNClock: OnRestoreInstanceState");
            base.OnRestoreInstanceState(savedInstanceState, persistentState);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
            base.OnActivityResult(requestCode, resultCode, data);
            switch (requestCode) {
                // Request 7 is the entry popup for a type "S" reply. OK sends Answer "Y" with the
                // entered text in Par; cancel sends "N".
                case 7:
                    if (resultCode == Result.Ok) {
                        Value.Answer = "Y";
                        Value.Par = data.GetStringExtra("value");
                        StartNClock();
                    } else {
                        Value.Answer = "N";
                        StartNClock();
                    }
				break;
                // Request 6 is the non-revenue reason popup. The entered text ends up in Warned.
                // Cancel ends the process with result code 0 before anything is sent.
                case 6:
                    if (resultCode == Result.Ok) {
                        Value.Warned = "y";
                        Value.Warned = data.GetStringExtra("value");
                        StartNClock();
                    } else {
                        ConfigMetaData.LastUploadStatus.AddMessage("NClock: Exited out of clocking process after user clicked the Cancel button on the Non-Revenue reason entry.", "", 1);
                        SetResult(0);
                        Finish();
                    }
                break;
                case 5:
                    SetResult(0);
                    Finish();
                break;
                case 4:
                    if (resultCode == Result.Ok) {
                        Value.Answer = "Y";
                    } else {
                        Value.Answer = "N";
                    }
                    StartNClock();
                break;
                // Request 3 answers a warning from a type "M" reply. "No" sets SequenceNumber to
                // "-1", so the following StartNClock sends nothing and finishes with Ok.
                case 3:
                    if (resultCode == Result.Ok) {
                        Value.Warned = "Y";
                    } else {
                        Value.SequenceNumber = "-1";
                        ConfigMetaData.LastUploadStatus.AddMessage("NClock: Exited out of clocking process after user clicked the No button on the warning.", "", 1);
                    }
                    StartNClock();
                break;
                // Request 2 follows the OK alert shown when OStages equals Stage. SequenceNumber
                // is already "-1" there, so StartNClock finishes.
                case 2:
                    if (data != null) Value.Warned = data.GetStringExtra("value");
                    StartNClock();
                break;
                // Request 1 follows the final message. The employee list is fetched again and the
                // matching entry is copied into Employee before finishing with FirstUser.
                case 1:
                    // refresh with latest employee data                        
                    foreach (EmployeeListEmployee refreshEmployee in
                        KeyServerInterface.GetEmployeeList(true,"0")) {
                        if (refreshEmployee.ID == Employee.ID) {
                            Employee.FromEmployeeListEmployee(refreshEmployee);
                            break;
                        }
                    }
                    SetResult(Result.FirstUser);    
                    Finish();
                break;
                default:
                    StartNClock();
                break;
            }
        }

        /// <summary>
        /// Each call is one round trip: send Value, keep the reply, then open only the popups its
        /// Type calls for. Each popup reports back through OnActivityResult. If none is opened, the
        /// method calls itself and sends the reply straight back, so the server can step through
        /// several sequences without user input.
        /// </summary>
        private void StartNClock() {
            if (Value.SequenceNumber != "-1") {
                NClockRecord request = Value;
                Value = KeyServerInterface.NClock(Value);

                bool doingSomething = false;
                if (Value == null) {
                    ConfigMetaData.LastUploadStatus.AddMessage("NClock: Exited out of clocking process because the user received a message that we don't handle (and assume it's a failure message)." +
                        "\n" + request.Message, "", 1);
                    // exit 
                    Intent yesno = new Intent(this, typeof(YesNoAlert));
                    yesno.PutExtra("yes", "OK");
                    yesno.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                    StartActivityForResult(yesno, 5);
                    Finish();
                } else {
                    // A type "E" reply, or a type "M" reply whose Output is empty or says the user
                    // is now clocked, is final. SequenceNumber becomes "-1", so both "M" branches
                    // below are skipped and the process ends after this OK alert.
                    if (Value.Type == "M" && (Value.Output == "" || Value.Output.ToLower().Contains("now clocked") || Value.Output.ToLower().Contains("for 3.14 hours.")) || (Value.Type  == "E")) {
				        Intent yesno = new Intent(this ,typeof(YesNoAlert));
				        yesno.PutExtra("yes", "OK");
				        yesno.PutExtra("message", Value.Output + "\n" + Value.Message);
				        Value.SequenceNumber = "-1";
                        SetResult(Result.FirstUser);
                        doingSomething = true;
                        StartActivityForResult(yesno, 1);
                    }

                    // A type "M" reply that carries Output is a warning that needs Yes or No
                    // (request 3).
                    if (Value.Output != "" && Value.Type ==
                        "M" && Value.SequenceNumber != "-1") {
                        Intent yesno = new Intent(this , typeof(YesNoAlert));
                        yesno.PutExtra("message", Value.Output);
                        yesno.PutExtra("yes", "Yes");
                        yesno.PutExtra("no", "No");
                        StartActivityForResult(yesno, 3);
                        doingSomething = true;
                    } else if (Value.Type == "M" && Value.OStages == Value.Stage && Value.SequenceNumber != "-1") {
                        Value.SequenceNumber = "-1";
                        Intent yesno = new Intent(this, typeof(YesNoAlert));
                        yesno.PutExtra("yes", "OK");
                        yesno.PutExtra("message", Value.Message + "\n" + Value.Output);
                        StartActivityForResult(yesno, 2);
                        doingSomething = true;
                    }
                    if (Value.Type  == "B") {
                        Intent yesno = new Intent(this , typeof(YesNoAlert));
                        yesno.PutExtra("message", Value.Message);
                        yesno.PutExtra("yes", "Yes");
                        yesno.PutExtra("no", "No");
                        StartActivityForResult(yesno , 4);
                        doingSomething = true;
                    }
                    if (Value.Type  == "S") {
                        Intent entry = new Intent(this, typeof(UIPopupEntryView));
                        entry.PutExtra("message", Value.Message);
                        entry.PutExtra("ok", "Yes");
                        entry.PutExtra("cancel", "No");
                        entry.PutExtra("inputrequired", true);
                        StartActivityForResult(entry, 7);
                        doingSomething = true;
                    }
				    if (! doingSomething ) {
					    StartNClock();
				    }
                }
            } else {
                // Ok is returned here even when the user declined a warning, because that path
                // also sets "-1".
                SetResult(Result.Ok);
                Finish();
            }
        }

        private void NonRevEnterReason()
        {
            Intent nonrev = new Intent(this , typeof(UIPopupEntryView));
            nonrev.PutExtra("message", "Enter Reason");
            nonrev.PutExtra("ok", "OK");
            nonrev.PutExtra("cancel", "Cancel");
            nonrev.PutExtra("inputrequired", true);
            StartActivityForResult(nonrev, 6);
        }
    }
}
