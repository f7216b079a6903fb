/*
 * Checks logging in and out through the launcher's Log In dialog against the test server,
 * asserting on both the rendered menu and the static ConfigMetaData login state.
 */
using uk.co.RenbeFen;
using Xunit;

namespace RenbeFen.Tests
{
	public class LoginTests
	{
		[Fact]
		public void LoggingInShowsTheJobsTileAndLoggingOutHidesIt()
		{
			using (App app = new App())
			{
				// A good login adds the Jobs tile and turns Log In into Log Out.
				string menu = app.LogIn("admin", "admin");
				Assert.Contains("Jobs", menu);
				Assert.Contains("Log Out", menu);
				Assert.True(ConfigMetaData.LoggedIn);
				Assert.Equal("admin", ConfigMetaData.UserName);

				string jobs = app.Run("tap Jobs", "wait");
				Assert.Contains("Job 72900 Tag K12", jobs);
				Assert.Contains("Job 72902 Tag K20", jobs);
				// Typing into the Search box narrows the list to the CD34 reg before the row is
				// tapped.
				Assert.Contains("== Job 72901 ==", app.Run("type Search CD34", "tap 72901", "wait"));

				// Two backs leave the job card and the job list and return to the menu.
				menu = app.Run("back", "back", "tap Log Out");
				Assert.DoesNotContain("Jobs", menu);
				Assert.Contains("Log In", menu);
				Assert.False(ConfigMetaData.LoggedIn);
			}
		}

		[Fact]
		public void AWrongPasswordIsRefusedWithTheServersMessageAndStaysLoggedOut()
		{
			using (App app = new App())
			{
				// No user name: the dialog stays for one.
				Assert.Contains("| [User Name: ]", app.Run("tap Log In", "tap Login"));
				app.Run("tap Cancel");
				// The server's refusal text is shown in a dialog; OK returns to the menu, still
				// logged out.
				string screen = app.LogIn("admin", "wrong");
				Assert.Contains("Invalid user name or password", screen);
				string menu = app.Run("tap OK");
				Assert.Contains("Log In", menu);
				Assert.DoesNotContain("Jobs", menu);
				Assert.False(ConfigMetaData.LoggedIn);
			}
		}
	}
}
