/*
 * Exercises the job screens end to end through the App harness, which scripts taps, typing, menus
 * and waits and returns the rendered screen text for assertions. One test instead calls
 * KeyServerJobList.FilterBy directly with no server. Most tests start from a productive's card
 * opened with app.Card and reach a job by search or by the card's current activity. ConfigMetaData
 * flags are static and shared across tests, so a test that sets one puts it back in a finally
 * block.
 */
using System;
using System.Linq;
using uk.co.RenbeFen;
using Xunit;

namespace RenbeFen.Tests
{
	public class JobTests
	{
		[Fact]
		public void AJobFoundByKeyTagFromAProductivesCardOpensItsJobCard()
		{
			using (App app = new App())
			{
				app.Card("John Smith");
				// The key tag search ignores case, so lower-case k14 finds tag K14; job 72900 (tag
				// K12) is left out because all of k14 must match.
				string list = app.Run("tap Search/Update Jobs", "wait", "type \"Key Tag\" k14", "wait");
				Assert.Contains("Job 72901 Tag K14 CD34EFG VW Golf", list);
				Assert.DoesNotContain("72900", list);

				string card = app.Run("tap 72901", "wait");
				Assert.Contains("== Job 72901 ==", card);
				Assert.Contains("Reg No CD34EFG", card);
				Assert.Contains("Key Tag No K14", card);
			}
		}

		[Fact]
		public void SetFinishedReadyAndValetedShowWhenTheJobIsOpenedAgain()
		{
			using (App app = new App())
			{
				// What the server's licence check would set for this workshop.
				ConfigMetaData.SeparateValetAndQC = true;
				try
				{
					// Admin login makes the status toggles appear; the reg fragment ef56 finds job
					// 72902, which starts finished, ready and not valeted.
					app.LogIn("admin", "admin");
					app.Card("John Smith");
					string card = app.Find("Reg No", "ef56", "72902");
					Assert.Contains("Set as Not Finished", card);
					Assert.Contains("Set as Not Ready", card);
					Assert.Contains("Set as Valeted", card);

					// Each toggle answers with a Job Details Updated dialog that must be closed
					// with OK before the next toggle can be tapped.
					Assert.Contains("Job Details Updated", app.Run("tap Set as Valeted", "wait"));
					Assert.Contains("Job Details Updated", app.Run("tap OK", "tap Set as Not Ready", "wait"));
					Assert.Contains("Job Details Updated", app.Run("tap OK", "tap Set as Not Finished", "wait"));

					// Leaving the job and finding it again from the card shows that the three
					// changes were kept and not only drawn on the open screen.
					card = app.Run("tap OK", "back");
					Assert.Contains("== John Smith ==", card);
					card = app.Find("Job No", "72902", "72902");
					Assert.Contains("Set as Finished", card);
					Assert.Contains("Set as Not Valeted", card);
					// Neither finished nor ready: the ready toggle would only show "Set as Not Ready" had the change been lost.
					Assert.DoesNotContain("Not Ready", card);
				}
				finally
				{
					ConfigMetaData.SeparateValetAndQC = false;
				}
			}
		}

		[Fact]
		public void TheJobCardsPartsAreListedByType()
		{
			using (App app = new App())
			{
				app.Card("John Smith");
				// Current Activity on the card opens the productive's current job, 72900.
				Assert.Contains("== Job 72900 ==", app.Run("tap Current Activity", "wait"));
				string parts = app.Run("tap Parts", "wait");
				Assert.Contains("== Job 72900  Parts ==", parts);
				// Each line type is a section: Paint holds the lacquer, Parts the bumper and the wing on order.
				Assert.True(parts.IndexOf("- Paint") < parts.IndexOf("Lacquer Store LQ-9 2"));
				Assert.True(parts.IndexOf("- Parts") < parts.IndexOf("Front bumper Bin A1 FB-123 1"));
				Assert.Contains("Wing On Order WG-77 1", parts);
				// The door seal line must stay off the listing.
				Assert.DoesNotContain("Door seal", parts);
			}
		}

		[Fact]
		public void TheJobListFilterAppliesTheTypeLoginDueDateCollectedAndTextRules()
		{
			// withServer: false, because the filter runs on an in-memory list and makes no server
			// call.
			using (App app = new App(withServer: false))
			{
				KeyServerJobList all = new KeyServerJobList();
				// Six jobs cover the rules: due two days ago, due today, due tomorrow, due
				// tomorrow with ClockOnEarly, collected five days ago, and NR1 with no key tag or
				// reg.
				all.Add(new KeyServerJob { JobNo = "72900", KeyTag = "K12", VehicleRegNo = "AB12CDE", DueInDate = DateTime.Today.AddDays(-2) });
				all.Add(new KeyServerJob { JobNo = "72901", KeyTag = "K14", VehicleRegNo = "CD34EFG", DueInDate = DateTime.Today });
				all.Add(new KeyServerJob { JobNo = "73000", KeyTag = "K30", VehicleRegNo = "XY11ZZZ", DueInDate = DateTime.Today.AddDays(1) });
				all.Add(new KeyServerJob { JobNo = "73001", KeyTag = "K31", VehicleRegNo = "XY22ZZZ", DueInDate = DateTime.Today.AddDays(1), ClockOnEarly = true });
				all.Add(new KeyServerJob { JobNo = "72902", KeyTag = "K20", VehicleRegNo = "EF56GHI", DueInDate = DateTime.Today.AddDays(-5), Collected = true });
				all.Add(new KeyServerJob { JobNo = "NR1", DueInDate = DateTime.Today });
				EmployeeListEmployee revOnly = new EmployeeListEmployee { ID = "JS" };
				EmployeeListEmployee nonRev = new EmployeeListEmployee { ID = "PM", CanNonRev = true };
				Func<KeyServerJobList, string> nos = list => string.Join(",", list.Select(j => j.JobNo));

				// Type 0 keeps all six in list order, type 2 drops only NR1, and type 1 with no
				// employee while logged out keeps nothing.
				Assert.Equal("72900,72901,73000,73001,72902,NR1", nos(all.FilterBy(0, "", "")));
				Assert.Equal("72900,72901,73000,73001,72902", nos(all.FilterBy(2, "", "")));
				Assert.Equal("", nos(all.FilterBy(1, "", "")));
				// Type 1 keeps jobs due today or earlier, plus 73001 because of ClockOnEarly, and
				// drops the collected 72902; NR1 also needs an employee with CanNonRev.
				Assert.Equal("72900,72901,73001", nos(all.FilterBy(1, "", "", revOnly)));
				Assert.Equal("72900,72901,73001,NR1", nos(all.FilterBy(1, "", "", nonRev)));

				// Text rules match part of the named field, ignoring case: k1 finds K12 and K14,
				// cd34 finds one reg, and 729 finds the three 729xx job numbers.
				Assert.Equal("72900,72901", nos(all.FilterBy(0, "KeyTag", "k1")));
				Assert.Equal("72901", nos(all.FilterBy(0, "RegNo", "cd34")));
				Assert.Equal("72900,72901,72902", nos(all.FilterBy(0, "JobNo", "729")));

				// Logged in, type 1 with no employee behaves like the CanNonRev employee and keeps
				// NR1.
				ConfigMetaData.LoggedIn = true;
				try
				{
					Assert.Equal("72900,72901,73001,NR1", nos(all.FilterBy(1, "", "")));
					// Rules stack: type 1 for the rev-only employee leaves 72900, 72901 and 73001,
					// and the reg text XY then leaves only 73001.
					Assert.Equal("73001", nos(all.FilterBy(1, "RegNo", "XY", revOnly)));
				}
				finally
				{
					ConfigMetaData.LoggedIn = false;
				}
			}
		}

		[Fact]
		public void StatusChangesAreRefusedWhileATechnicianIsActiveOnTheJob()
		{
			using (App app = new App())
			{
				app.LogIn("admin", "admin");
				app.Card("John Smith");
				Assert.Contains("Set as Not Finished", app.Find("Job No", "72902", "72902"));

				// Anne Brown clocks on to the job (from another device) while the card is open.
				NClockRecord clock = new NClockRecord { EmployeeID = "AB", OnJobNumber = "72902", Stage = "1", Warned = "Y", SQL = "reason=Rework" };
				// The clock-on goes straight through KeyServerInterface and not the UI, so the
				// open card still shows the job's old state.
				Assert.Contains("now clocked onto 72902", KeyServerInterface.NClock(clock).Output);

				// Both toggles are refused while someone is clocked on: finishing gets
				// Constants.CantFinish and ready gets the active-technician message.
				Assert.Contains(Constants.CantFinish, app.Run("tap Set as Not Finished", "wait"));
				Assert.Contains("Cannot set the job status whilst a technician is still active on it.", app.Run("tap OK", "tap Set as Not Ready", "wait"));

				string card = app.Run("tap OK");
				Assert.Contains("Set as Not Ready", card);
				// Reading the job back from the server shows it is still complete and ready, so
				// neither refused change was saved.
				KeyServerJob job = KeyServerJob.GetKeyServerJob("72902");
				Assert.True(job.JobComplete && job.Ready);
			}
		}

		[Fact]
		public void TheJobSpecIconOfARowHandsTheJobsSpecToTheViewerOrSaysThereIsNone()
		{
			using (App app = new App())
			{
				app.Card("John Smith");
				// Searching 729 by job number lists jobs 72900 and 72901, each row with its own
				// spec icon.
				app.Run("tap Search/Update Jobs", "wait", "type \"Job No\" 729", "wait");
				// Job 72900 has a spec, which goes to the viewer as a PDF; 72901 has none, so a
				// message shows instead.
				Assert.Contains("/ARC_AiDE_JobSpec.pdf (application/pdf)", app.Run("icon 72900", "wait"));
				Assert.Contains("Job Spec Not Found.", app.Run("icon 72901", "wait"));
			}
		}

		[Fact]
		public void AStoppedServerGivesTheJobCardAndSearchANetworkErrorInsteadOfACrash()
		{
			using (App app = new App())
			{
				app.Card("John Smith");
				app.Run("tap Current Activity", "wait");
				// The server stops: nothing answers at the address Settings holds any more.
				App.Configure("127.0.0.1", App.FreePort());

				// Refresh on the open job card now fails with the connection message, and OK
				// leaves the card as it was.
				string screen = app.Run("menu Refresh", "wait");
				Assert.Contains(Constants.ConnectionFailure, screen);
				Assert.Contains("== Job 72900 ==", app.Run("tap OK"));

				// Search fails the same way, and OK lands on the productive's card, not on the
				// search screen.
				screen = app.Run("back", "tap Search/Update Jobs", "wait");
				Assert.Contains(Constants.ConnectionFailure, screen);
				Assert.Contains("== John Smith ==", app.Run("tap OK"));
			}
		}
	}
}
