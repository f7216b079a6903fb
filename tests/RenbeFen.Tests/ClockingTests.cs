using uk.co.RenbeFen;
using Xunit;

namespace RenbeFen.Tests
{
	public class ClockingTests
	{
		// Anne Brown's card (clocking password 1234) → Clock On → the stages of the job.
		static string StageList(App app, string job)
		{
			app.Card("Anne Brown", "1234");
			return app.Run("tap Clock On", "tap " + job, "wait");
		}

		/// <summary>
		/// The productives board, opened from the launcher (where a finished clocking returns).
		/// </summary>
		static string Board(App app)
		{
			return app.Run("tap Productives", "wait");
		}

		static bool StripComplete()
		{
			return KeyServerInterface.GetJobStagesFromIOS1_1(new KeyServerJob() { JobNo = "72900" }).Stages[0].Complete;
		}

		[Fact]
		public void ClockingOnAnAllocatedJobRunsTheServersDialogueAndTheBoardShowsTheEmployeeOnIt()
		{
			using (App app = new App())
			{
				app.Card("Anne Brown", "1234");
				string screen = app.Run("tap Clock On", "wait");
				Assert.Contains("- Previous Jobs", screen);
				Assert.Contains("- Allocated", screen);
				Assert.Contains("- 72900 AB12CDE Ford Focus", screen);

				screen = app.Run("tap 72900", "wait");
				Assert.Contains("== Job 72900  Select Stage ==", screen);
				Assert.Contains("Select the stage(s) of job 72900 for Anne Brown", screen);
				Assert.Contains("- Paint Time Remaining: 3.00", screen);
				Assert.Contains("- 3.00 hours remaining on your stages", screen);
				// Paint, allocated to her, comes ticked, so Clock On is offered.
				Assert.Contains("[Menu: Clock On]", screen);

				screen = app.Run("menu Clock On", "wait");
				Assert.Contains("Anne Brown now clocked onto 72900 (Paint)", screen);
				screen = app.Run("tap OK", "wait");
				Assert.Contains("Log In", screen);

				Assert.Contains("- Anne Brown On Paint Stage of Job 72900", Board(app));
			}
		}

		[Fact]
		public void ChangingStageMovesTheEmployeeOntoTheNewStageAndMarksTheOldOneCompleteWhenSaid()
		{
			using (App app = new App())
			{
				app.Card("John Smith");
				string screen = app.Run("tap Change Stage", "wait");
				Assert.Contains("== Job 72900  Select Stage ==", screen);
				Assert.Contains("Active: JS", screen);

				// Strip (his current stage) and Panel (allocated to him) come ticked: untick Strip.
				screen = app.Run("tap Strip", "menu Clock On", "wait");
				Assert.Contains("Is the Strip stage of job 72900 complete?", screen);
				Assert.False(StripComplete());

				screen = app.Run("tap Yes", "wait");
				Assert.Contains("John Smith now clocked onto 72900 (Panel)", screen);
				Assert.Contains("Clocked off 72900 after", screen);
				app.Run("tap OK");

				Assert.Contains("- John Smith On Panel Stage of Job 72900", Board(app));
				Assert.True(StripComplete());
			}
		}

		[Fact]
		public void BreakEndShiftOnSiteLunchAndClockOffJobEachMoveTheEmployeeOnTheBoard()
		{
			using (App app = new App())
			{
				// Server-set switches, as a passed licence check would set them.
				ConfigMetaData.CanClockBreak = true;
				ConfigMetaData.CanClockLunch = true;
				ConfigMetaData.CanClockOnsite = true;

				string screen = app.Card("John Smith");
				Assert.Contains("- Clock On Break", screen);
				Assert.Contains("- Clock On Lunch", screen);
				Assert.DoesNotContain("Clock On Site", screen);

				// Leaving the job asks whether its stage is complete: No keeps it open.
				screen = app.Run("tap Clock On Break", "wait");
				Assert.Contains("Is the Strip stage of job 72900 complete?", screen);
				screen = app.Run("tap No", "wait");
				Assert.Contains("John Smith now clocked onto BREAK", screen);
				app.Run("tap OK");
				Assert.Contains("- John Smith On Break Since", Board(app));
				Assert.False(StripComplete());

				screen = app.Run("tap John Smith", "wait", "tap End Shift");
				Assert.Contains("You should only clock off at lunch or end of shift.", screen);
				screen = app.Run("tap Yes", "wait");
				Assert.Contains("John Smith is now clocked off", screen);
				Assert.Contains("Clocked off BREAK after", screen);
				app.Run("tap OK");
				Assert.Contains("- John Smith\n", Board(app).Replace("\r", ""));

				screen = app.Run("tap John Smith", "wait");
				Assert.DoesNotContain("Clock On Break", screen);
				Assert.DoesNotContain("End Shift", screen);
				screen = app.Run("tap Clock On Site", "wait");
				Assert.Contains("John Smith now clocked onto ONSITE", screen);
				app.Run("tap OK");
				Assert.Contains("- John Smith Onsite Since", Board(app));

				Assert.Contains("- Clock On Job", app.Run("tap John Smith", "wait"));
				screen = app.Run("tap Clock On Lunch", "wait");
				Assert.Contains("John Smith now clocked onto LUNCH", screen);
				app.Run("tap OK");
				Assert.Contains("- John Smith On Lunch Since", Board(app));

				// Non-productive staff on a job clock off it onto site work.
				screen = app.Run("tap Neil Price", "wait", "tap Clock Off Job", "wait", "tap No", "wait");
				Assert.Contains("Neil Price now clocked onto onsite", screen);
				app.Run("tap OK");
				Assert.Contains("- Neil Price Onsite Since", Board(app));
			}
		}

		[Fact]
		public void StagesAreOfferedOnlyOnTheServersYesUnlessAWorkshopControllerIsLoggedIn()
		{
			using (App app = new App())
			{
				// Her Paint stage of 72901 has no time left: the server answers neither Y nor N.
				string screen = StageList(app, "72901");
				Assert.Contains("== Job 72901  Select Stage ==", screen);
				Assert.Contains("- No Time Remaining", screen);
				Assert.DoesNotContain("[Menu: Clock On]", screen);

				// N: a finished job, found by search (backing out of the stages opens it).
				screen = app.Run("back", "type Job 72902", "wait", "tap 72902", "wait");
				Assert.Contains("== Job 72902  Select Stage ==", screen);
				Assert.Contains("- Job 72902 is finished", screen);
				Assert.DoesNotContain("[Menu: Clock On]", screen);

				// A logged-in user without workshop control changes nothing.
				app.Run("back", "back", "back", "back", "back");
				Assert.Contains("Log Out", app.LogIn("abrown", "ab123"));
				Assert.DoesNotContain("[Menu: Clock On]", StageList(app, "72901"));

				// Workshop control overrides the answer that is neither Y nor N.
				app.Run("back", "back", "back", "back", "back", "tap Log Out");
				Assert.Contains("Log Out", app.LogIn("admin", "admin"));
				screen = StageList(app, "72901");
				Assert.Contains("- No Time Remaining", screen);
				Assert.Contains("[Menu: Clock On]", screen);
			}
		}

		[Fact]
		public void AStageWithNoTimeLeftNeedsAReasonAndRefusingOneCancelsTheClocking()
		{
			using (App app = new App())
			{
				app.LogIn("admin", "admin");
				StageList(app, "72901");
				string screen = app.Run("menu Clock On", "wait");
				Assert.Contains("There is no time remaining on Paint. Enter a reason to clock on", screen);

				screen = app.Run("tap No", "wait");
				Assert.Contains("Clocking cancelled", screen);
				Assert.Contains("A reason is needed", screen);
				app.Run("tap OK");
				Assert.Contains("- Anne Brown\n", Board(app).Replace("\r", ""));

				app.Run("back");
				StageList(app, "72901");
				screen = app.Run("menu Clock On", "wait", "type Value Extra blending", "tap Ok", "wait");
				Assert.Contains("Anne Brown now clocked onto 72901 (Paint)", screen);
				app.Run("tap OK");
				Assert.Contains("- Anne Brown On Paint Stage of Job 72901", Board(app));
			}
		}

		[Fact]
		public void AServerWarningMustBeConfirmedAndAnErrorAnswerChangesNothing()
		{
			using (App app = new App())
			{
				// The job is marked ready (as the job card's Ready switch does).
				KeyServerInterface.SetFRV(new KeyServerJob() { JobNo = "72900" }, new EmployeeListEmployee() { ID = "JS" }, false, true, false);

				StageList(app, "72900");
				string screen = app.Run("menu Clock On", "wait");
				Assert.Contains("Job 72900 is marked as ready. Clock on anyway?", screen);
				screen = app.Run("tap No", "wait");
				Assert.Contains("Log In", screen);
				Assert.Contains("- Anne Brown\n", Board(app).Replace("\r", ""));

				app.Run("back");
				StageList(app, "72900");
				screen = app.Run("menu Clock On", "wait", "tap Yes", "wait");
				Assert.Contains("Anne Brown now clocked onto 72900 (Paint)", screen);
				app.Run("tap OK");
				Assert.Contains("- Anne Brown On Paint Stage of Job 72900", Board(app));

				// Clocking John onto the stage he is already on: the server's error answer is shown.
				app.Run("tap John Smith", "wait", "tap Change Stage", "wait");
				screen = app.Run("tap Panel", "menu Clock On", "wait");
				Assert.Contains("Nothing changed", screen);
				Assert.Contains("John Smith is already clocked on to 72900", screen);
				app.Run("tap OK");
				Assert.Contains("- John Smith On Strip Stage of Job 72900", Board(app));
			}
		}

		[Fact]
		public void ClockingWithTheServerStoppedShowsTheNetworkErrorInsteadOfCrashing()
		{
			using (App app = new App())
			{
				Assert.Contains("[Menu: Clock On]", StageList(app, "72900"));

				// The server goes away (nothing listens at its address any more).
				App.Configure("127.0.0.1", App.FreePort());
				string screen = app.Run("menu Clock On", "wait");
				Assert.Contains(Constants.ConnectionFailure, screen);
				screen = app.Run("tap OK", "wait");
				Assert.Contains("== Job 72900  Select Stage ==", screen);
				Assert.DoesNotContain("unhandled", screen);

				// Clock On had already set the screen's result: backing out unwinds to the launcher,
				// and the board now reports the same.
				Assert.Contains("Log In", app.Run("back", "wait"));
				screen = Board(app);
				Assert.Contains(Constants.ConnectionFailure, screen);
				Assert.Contains("== Productives ==", app.Run("tap OK"));
			}
		}
	}
}
