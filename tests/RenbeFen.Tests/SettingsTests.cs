/*
 * Tests the Settings screen: values saved there being read by a fresh Host, the port swap when
 * encryption is toggled, the connection test with and without a server, and the error log viewer,
 * which fills only when Log To Server is on.
 */
using AndroidHost;
using uk.co.RenbeFen;
using Xunit;

namespace RenbeFen.Tests
{
	public class SettingsTests
	{
		[Fact]
		public void SavedSettingsAreUsedOnTheNextStart()
		{
			// configure: false starts from the seeded defaults, in demo mode.
			using (App app = new App(configure: false))
			{
				string screen = app.Run("tap Settings");
				Assert.Contains("Demo Mode [x]", screen);
				Assert.DoesNotContain("Connection Test", screen);
				// Each tap flips a checkbox: encryption and demo mode start on and end off, and
				// Log To Server ends on.
				app.Run("type IP 127.0.0.1", "type Port " + app.Port, "tap Server Requires Encryption", "tap Demo Mode", "tap Log To Server");
				// Save first asks Delete Remote Data?; No keeps Settings open, and a second Save
				// returns to the menu.
				Assert.Contains("Delete Remote Data?", app.Run("menu Save"));
				Assert.Contains("== Settings ==", app.Run("tap No"));
				Assert.Contains("Productives", app.Run("menu Save"));

				// A new start reads the saved settings: out of demo mode it checks the server there.
				Host next = new Host(typeof(MainMenuIcon).Assembly);
				next.StartLauncher();
				// Out of demo mode, the new start checks the test server, which refuses the
				// licence.
				Assert.Contains("is not licensed", next.Run("wait"));
				screen = next.Run("tap OK");
				screen = next.Run("tap Settings");
				Assert.Contains("[: 127.0.0.1]", screen);
				Assert.Contains("[: " + app.Port + "]", screen);
				Assert.Contains("Server Requires Encryption [ ]", screen);
				Assert.Contains("Demo Mode [ ]", screen);
				Assert.Contains("Log To Server [x]", screen);
				Assert.Contains("Connection Test", screen);
				// The URL is built from the saved values: http because encryption is off, then
				// address, port and /soap/.
				Assert.Equal("http://127.0.0.1:" + app.Port + "/soap/", ConfigMetaData.URL);
			}
		}

		[Fact]
		public void TurningEncryptionOnOrOffSwapsTheStandardPorts()
		{
			using (App app = new App(withServer: false, configure: false))
			{
				// Encryption starts on, so this tap turns it off and the typed 2445 is saved as
				// is.
				app.Run("tap Settings", "type Port 2445", "tap Server Requires Encryption", "menu Save");
				Assert.Equal("2445", ConfigMetaData.ServerPort);
				Assert.False(ConfigMetaData.ServerRequiresEncryption);
				app.Run("tap Settings", "tap Server Requires Encryption", "menu Save");
				// Turning encryption on moves port 2445 to 2446 and the URL to https; turning it
				// off again moves it back to 2445.
				Assert.Equal("2446", ConfigMetaData.ServerPort);
				Assert.StartsWith("https://0.0.0.0:2446/", ConfigMetaData.URL);
				app.Run("tap Settings", "tap Server Requires Encryption", "menu Save");
				Assert.Equal("2445", ConfigMetaData.ServerPort);
			}
		}

		[Fact]
		public void TheConnectionTestReachesTheServerAndReportsTheRefusedLicence()
		{
			using (App app = new App())
			{
				// Against the test server the identity check succeeds, but Server Valid comes back
				// refused with the licence message.
				string screen = app.Run("tap Settings", "tap Connection Test", "tap Start", "wait");
				Assert.Contains("Current Server: http://127.0.0.1:" + app.Port + "/soap/", screen);
				Assert.Contains("Server host reached is ELROMEX KeyServer", screen);
				Assert.Contains("Server Valid call failed, returned message:", screen);
				Assert.Contains("This device (HOST) is not licensed to use Renbe Motors Ltd's KeyServer.", screen);
				// The licence and document server steps run only for a licensed device; the
				// document server itself answers.
				Assert.DoesNotContain("Testing Document Server", screen);
				// Called directly, the document server check succeeds.
				Assert.Equal("Document server OK", ImageServerConfig.TestDocServer());
				Assert.Contains("Connection Test", app.Run("back"));
			}
		}

		[Fact]
		public void TheConnectionTestWithNoServerSaysNothingAnswered()
		{
			using (App app = new App(withServer: false))
			{
				// With no server the identity check fails and the screen asks whether the address
				// is right.
				string screen = app.Run("tap Settings", "tap Connection Test", "tap Start", "wait");
				Assert.Contains("An error happened when checking the identity of the server:", screen);
				Assert.Contains("No Response from server.", screen);
				Assert.Contains("Is The IP Address Correct?", screen);
			}
		}

		[Fact]
		public void TheErrorLogViewerListsTheLoggedNetworkErrors()
		{
			using (App app = new App(withServer: false))
			{
				// Log To Server is turned on, yet View message history only appears once an error
				// has been logged.
				app.Run("tap Settings", "tap Log To Server", "menu Save");
				Assert.DoesNotContain("View message history", app.Run("tap Settings"));
				app.Run("tap Connection Test", "tap Start", "wait", "back", "back");
				string screen = app.Run("tap Settings", "tap View message history");
				Assert.Contains("Error Logs", screen);
				// The failed connection test left a WebException entry from CheckServerResponse.
				Assert.Contains("KeyServerInterface: CheckServerResponse: WebException", screen);
				Assert.Contains("Clear message history", app.Run("back"));
				app.Run("tap Clear message history");
				// Clearing empties the message list held in ConfigMetaData.LastUploadStatus.
				Assert.Empty(ConfigMetaData.LastUploadStatus.MessageList);
			}
		}
	}
}
