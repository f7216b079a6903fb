/*
 * Tests the timesheet report behind a card's clocking and timesheet passwords: a live date range
 * from the server, a demo-mode report for a reversed range, and the wrong-password and lost-server
 * paths. Day turns an offset from today into the yyyy-MM-dd text the date fields take; the report
 * shows dates as dd-MMM-yyyy.
 */
using System;
using uk.co.RenbeFen;
using Xunit;

namespace RenbeFen.Tests
{
	public class TimesheetTests
	{
		// Anne Brown's card (clocking password 1234) → Timesheets (timesheet password 5678).
		static string OpenTimesheets(App app)
		{
			app.Card("Anne Brown", "1234");
			return app.Run("tap Timesheets", "type Password 5678", "tap OK", "wait");
		}

		static string Day(int fromToday)
		{
			return DateTime.Today.AddDays(fromToday).ToString("yyyy-MM-dd");
		}

		[Fact]
		public void AProductivesTimesheetForADateRangeShowsTheServersClockRecords()
		{
			using (App app = new App())
			{
				Assert.Contains("Start Date", OpenTimesheets(app));
				// Only the start date is typed, so the end stays today, as the report total's
				// range shows.
				string screen = app.Run("type \"Start Date\" " + Day(-1), "menu Generate", "wait");
				string yesterday = DateTime.Today.AddDays(-1).ToString("dd-MMM-yyyy");
				Assert.Contains(yesterday + " Work Book Start End", screen);
				Assert.Contains("CD34EFG 72901 VW Golf 0.50 9.00 9.50", screen);
				Assert.Contains("Report Total (" + yesterday + " to " + DateTime.Today.ToString("dd-MMM-yyyy") + ")", screen);
				Assert.Contains("Grand Total 0.50", screen);
				// 0.50 revenue hours out of 0.50 worked gives 100.00%.
				Assert.Contains("Revenue Hours 0.50 100.00%", screen);
				Assert.Contains("Productives", app.Run("menu Main Menu", "wait"));
			}
		}

		[Fact]
		public void InDemoModeTheTimesheetIsMadeUpForEachWeekdayOfTheReversedRange()
		{
			using (App app = new App())
			{
				// Demo mode on against the same server: the report is made up without the server's
				// 72901 record.
				App.Configure("127.0.0.1", app.Port, demoMode: true);
				OpenTimesheets(app);
				// End before start: the range is put in order.
				string screen = app.Run("type \"End Date\" " + Day(-6), "menu Generate", "wait");
				Assert.Contains("Report Total (" + DateTime.Today.AddDays(-6).ToString("dd-MMM-yyyy") + " to " + DateTime.Today.ToString("dd-MMM-yyyy") + ")", screen);
				Assert.Contains("DE11 MOA D1001 Ford Focus 2.50 8.00 10.50", screen);
				Assert.DoesNotContain("72901", screen);
				// Five weekdays of 7.75 revenue hours in 8.5 worked.
				Assert.Contains("Grand Total 38.75 42.50", screen);
				Assert.Contains("Revenue Hours 38.75 91.20%", screen);
				// The 3.75 non-revenue hours are the 42.50 worked less the 38.75 revenue.
				Assert.Contains("Authorised Non-Rev 0.00 3.75", screen);
			}
		}

		[Fact]
		public void AWrongTimesheetPasswordOrALostServerClosesTheScreenWithAMessage()
		{
			using (App app = new App())
			{
				app.Card("Anne Brown", "1234");
				string screen = app.Run("tap Timesheets", "type Password 1234", "tap OK", "wait");
				Assert.Contains("Incorrect Password", screen);
				// OK returns to the card and closes the timesheet screen.
				Assert.Contains("Anne Brown", app.Run("tap Ok"));
				Assert.DoesNotContain("Start Date", app.Run("screen"));

				app.Run("tap Timesheets", "type Password 5678", "tap OK", "wait");
				// The server goes away while the timesheet screen is open; Generate shows the
				// error, and OK leaves the date form open.
				App.Configure("127.0.0.1", App.FreePort());
				screen = app.Run("menu Generate", "wait");
				Assert.Contains(Constants.ConnectionFailure, screen);
				Assert.Contains("Start Date", app.Run("tap OK"));
			}
		}
	}
}
