/*
 * Checks the launcher at start-up: the defaults written on a first run, a start-up server check
 * with no server, and a start-up check whose licence the test server refuses.
 */
using System.IO;
using uk.co.RenbeFen;
using Xunit;

namespace RenbeFen.Tests
{
	public class MainMenuTests
	{
		[Fact]
		public void FirstRunSeedsDefaultsAndShowsTheMenu()
		{
			using (App app = new App(withServer: false, configure: false))
			{
				string screen = app.Run("screen");
				Assert.Contains("Productives", screen);
				Assert.Contains("Log In", screen);
				Assert.Contains("Settings", screen);
				Assert.DoesNotContain("Jobs", screen);
				Assert.Contains("RenbeFen Lite 1.0", screen);
				Assert.True(ConfigMetaData.DemoMode);
				Assert.Equal("0.0.0.0", InterfaceLayer.SystemSettings.GetString("serveraddress"));
				Assert.True(File.Exists(Path.Combine(App.Files, "configuration.xml")));
			}
		}

		[Fact]
		public void AStoppedServerIsReportedAtStartUpAndTheMenuStillOpens()
		{
			using (App app = new App(withServer: false))
			{
				// StartLauncher runs the start-up server check; with no server its failure dialog
				// covers the menu until OK.
				app.Host.StartLauncher();
				string screen = app.Run("screen");
				Assert.Contains(Constants.ConnectionFailure, screen);
				Assert.Contains("Productives", app.Run("tap OK"));
			}
		}

		[Fact]
		public void TheRefusedLicenceLeavesTheServerSettingsUnsetAndShowsItsMessage()
		{
			using (App app = new App())
			{
				// After the refusal, company name and photo functions stay unset.
				app.Host.StartLauncher();
				Assert.Contains("is not licensed", app.Run("screen"));
				Assert.Equal(string.Empty, ConfigMetaData.CompanyName ?? string.Empty);
				Assert.False(ConfigMetaData.PhotoFunctions);
			}
		}
	}
}
