/*
 * Tests the Productives board and a productive's status card: the board's loading message and
 * department grouping, a refresh during loading, the card's items and linked documents, and the
 * clocking and timesheet password prompts, including wrong passwords and Cancel.
 */
using Xunit;

namespace RenbeFen.Tests
{
	public class ProductiveTests
	{
		[Fact]
		public void TheBoardListsEachProductiveUnderTheirDepartmentWithWhatTheyAreDoing()
		{
			using (App app = new App())
			{
				// Before the wait the board shows only its loading message; after it, the list and
				// the Refresh menu.
				string screen = app.Run("tap Productives");
				Assert.Contains("== Productives ==", screen);
				Assert.Contains("Syncing Data, Please Wait.", screen);

				screen = app.Run("wait");
				Assert.DoesNotContain("Syncing Data", screen);
				Assert.Contains("[Menu: Refresh]", screen);
				Assert.Contains("- John Smith On Strip Stage of Job 72900", screen);
				// Carriage returns are removed so the check sees the name ending its line, with no
				// activity text after it.
				Assert.Contains("- Anne Brown\n", screen.Replace("\r", ""));
				Assert.Contains("- Peter Mills On Break Since", screen);
				Assert.Contains("- Kate Vale Annual Holiday", screen);
				// One section per department, in the server's department order, each above its staff.
				int panel = screen.IndexOf("- Panel"), john = screen.IndexOf("John Smith"), paint = screen.IndexOf("- Paint"), anne = screen.IndexOf("Anne Brown");
				int mechanical = screen.IndexOf("- Mechanical"), peter = screen.IndexOf("Peter Mills"), valet = screen.IndexOf("- Valet"), kate = screen.IndexOf("Kate Vale");
				// The screen is passed as the failure message, so a wrong order prints the whole
				// board.
				Assert.True(panel < john && john < paint && paint < anne && anne < mechanical && mechanical < peter && peter < valet && valet < kate, screen);
			}
		}

		[Fact]
		public void ARefreshTappedWhileTheBoardIsStillLoadingEndsWithTheList()
		{
			using (App app = new App())
			{
				// Refresh tapped before the first load ends must still finish on the list and not
				// leave the loading message up.
				string screen = app.Run("tap Productives", "menu Refresh", "wait");
				Assert.DoesNotContain("Syncing Data", screen);
				Assert.Contains("- John Smith On Strip Stage of Job 72900", screen);
			}
		}

		[Fact]
		public void TappingAnEmployeeOpensTheirStatusCardAndTheirCurrentJobOpensFromIt()
		{
			using (App app = new App())
			{
				// John Smith has no clocking password: the card opens straight away.
				string screen = app.Card("John Smith");
				Assert.Contains("== John Smith ==", screen);
				Assert.Contains("- Department Panel", screen);
				Assert.Contains("- Efficiency 95%", screen);
				Assert.Contains("- Current Activity On Job 72900", screen);
				Assert.Contains("- Stages Strip", screen);
				Assert.Contains("- Time Remaining 2.25", screen);
				// The job's repair-method document (category RM) and its spec (default category) are found by the background load.
				Assert.Contains("- View Repair Methods", screen);
				Assert.Contains("- View Job Spec", screen);
				Assert.Contains("- Change Stage", screen);
				Assert.Contains("- Change Job", screen);
				Assert.Contains("- End Shift", screen);
				Assert.Contains("- Search/Update Jobs", screen);
				Assert.DoesNotContain("Timesheets", screen);

				// The spec goes straight to the viewer; repair methods need a wait and then list
				// the document by its title.
				Assert.Contains("(application/pdf)", app.Run("tap View Job Spec"));
				Assert.Contains("Bumper repair method", app.Run("tap View Repair Methods", "wait"));

				// Back returns to the card, whose Current Activity opens the job with its reg.
				screen = app.Run("back", "tap Current Activity", "wait");
				Assert.Contains("== Job 72900 ==", screen);
				Assert.Contains("AB12CDE", screen);

				// Main Menu on the card unwinds to the launcher.
				screen = app.Run("back", "menu Main Menu");
				Assert.Contains("Productives", screen);
				Assert.Contains("Log In", screen);
			}
		}

		[Fact]
		public void ClockingAndTimesheetPasswordsAreAskedWhenSetAndOnlyTheRightOneLetsYouIn()
		{
			using (App app = new App())
			{
				// A productive with a clocking password gets a prompt before the card opens.
				string screen = app.Run("tap Productives", "wait", "tap Anne Brown");
				Assert.Contains("Enter clocking password", screen);

				// A wrong password shows Incorrect Password, and OK returns to the board, not to
				// the prompt.
				screen = app.Run("type Clocking 9999", "tap OK");
				Assert.Contains("Incorrect Password", screen);
				screen = app.Run("tap OK");
				Assert.Contains("== Productives ==", screen);

				// Cancel on the prompt also returns to the board.
				screen = app.Run("tap Anne Brown", "tap Cancel");
				Assert.Contains("== Productives ==", screen);

				screen = app.Run("tap Anne Brown", "type Clocking 1234", "tap OK", "wait");
				Assert.Contains("== Anne Brown ==", screen);
				Assert.Contains("- Department Paint", screen);
				Assert.Contains("- Clock On", screen);

				// Anne has a timesheet password, so her card offers Timesheets behind it.
				screen = app.Run("tap Timesheets");
				Assert.Contains("Enter timesheet password", screen);
				// The clocking password is refused where the timesheet one is wanted; OK returns
				// to the card.
				screen = app.Run("type Value 1234", "tap OK");
				Assert.Contains("Incorrect Password", screen);
				screen = app.Run("tap OK");
				Assert.Contains("- Timesheets", screen);

				// The right timesheet password opens the date form with its Generate menu.
				screen = app.Run("tap Timesheets", "type Value 5678", "tap OK", "wait");
				Assert.Contains("[Menu: Generate]", screen);
				Assert.Contains("Start Date", screen);

				// John Smith has neither password: no prompt, and no Timesheets item.
				screen = app.Run("back", "back", "tap John Smith", "wait");
				Assert.Contains("== John Smith ==", screen);
				Assert.DoesNotContain("Timesheets", screen);
			}
		}
	}
}
