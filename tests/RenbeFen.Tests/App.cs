using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AndroidHost;
using uk.co.RenbeFen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenbeFen.Tests
{
	/// <summary>
	/// The app on a fresh device, started from its launcher, with (unless asked otherwise) a
	/// replacement KeyServer of its own on a free loopback port that Settings points at.
	/// </summary>
	public sealed class App : IDisposable
	{
		public static readonly string Files = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		static readonly string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(App).Assembly.CodeBase).LocalPath), "../../../../.."));

		public readonly Host Host;
		public readonly int Port;
		readonly Process Server;

		public App(bool withServer = true, bool configure = true)
		{
			// The app wipes its files folder on a first run: never let it near a real home folder.
			if (!Files.EndsWith("/renbefen-tests/files"))
			{
				throw new InvalidOperationException("Run the tests with tests.runsettings (HOME " + Files + ")");
			}
			string device = Path.GetDirectoryName(Files);
			if (Directory.Exists(device))
			{
				Directory.Delete(device, true);
			}
			Directory.CreateDirectory(Files);

			if (withServer)
			{
				Port = FreePort();
				Server = StartServer(Port);
			}
			Host = new Host(typeof(MainMenuIcon).Assembly);
			Host.StartLauncher();
			if (configure)
			{
				Configure("127.0.0.1", withServer ? Port : FreePort());
			}
		}

		/// <summary>
		/// What Settings saves: the server's address, plain HTTP, demo mode off.
		/// </summary>
		public static void Configure(string address, int port, bool demoMode = false)
		{
			InterfaceLayer.SystemSettings.SetString("serveraddress", address);
			InterfaceLayer.SystemSettings.SetString("serverport", port.ToString());
			InterfaceLayer.SystemSettings.SetBool("serverrequiresencryption", false);
			InterfaceLayer.SystemSettings.SetBool("demomode", demoMode);
			InterfaceLayer.SystemSettings.CommitPreferences();
			ConfigMetaData.Preferences = ConfigMetaData.Preferences;
		}

		/// <summary>
		/// Runs typed commands, as a person at the host would, and returns the last screen.
		/// </summary>
		public string Run(params string[] commands)
		{
			string screen = Host.Screen();
			foreach (string command in commands)
			{
				screen = Host.Run(command);
			}
			return screen;
		}

		/// <summary>
		/// Logs in through the launcher's "Log In" tile.
		/// </summary>
		public string LogIn(string user, string password)
		{
			return Run("tap Log In", "type \"User Name\" " + user, "type Password " + password, "tap Login", "wait");
		}

		/// <summary>
		/// From the launcher to a productive's status card, giving the clocking password if asked.
		/// </summary>
		public string Card(string employee, string password = null)
		{
			Run("tap Productives", "wait", "tap " + employee);
			if (password != null)
			{
				Run("type Clocking " + password, "tap OK");
			}
			return Run("wait");
		}

		/// <summary>
		/// From a productive's card: Search/Update Jobs, a search field, then the job's row.
		/// </summary>
		public string Find(string field, string text, string jobNo)
		{
			return Run("tap Search/Update Jobs", "wait", "type \"" + field + "\" " + text, "wait", "tap " + jobNo, "wait");
		}

		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		static Process StartServer(int port)
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "stubs/KeyServer/bin/Debug/net48/KeyServer.exe") + "\" " + port);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			Process server = Process.Start(start);
			string line = server.StandardOutput.ReadLine();
			Assert.True(line != null && line.Contains("listening"), "KeyServer did not start: " + start.Arguments);
			return server;
		}

		public void Dispose()
		{
			if (Server != null)
			{
				Server.Kill();
				Server.WaitForExit();
				Server.Dispose();
			}
		}
	}
}
