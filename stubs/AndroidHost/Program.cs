// The host's part: the command-line entry that loads the app, starts a screen and reads typed commands.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace AndroidHost
{
	public static class Program
	{
		// AndroidHost.exe [--app PATH/RenbeFen.dll] [ACTIVITYNAME]
		public static int Main(string[] args)
		{
			string exeDir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
			// The app's home folder is its private files folder, which it wipes on a first run, so
			// the host runs it again with a home of its own beside the exe.
			string files = Path.Combine(exeDir, "device", "files");
			if (System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) != files)
			{
				Directory.CreateDirectory(files);
				ProcessStartInfo child = new ProcessStartInfo("mono", string.Join(" ", new[] { typeof(Program).Assembly.Location }.Concat(args).Select(a => "\"" + a + "\"")));
				child.UseShellExecute = false;
				child.EnvironmentVariables["HOME"] = files;
				using (Process process = Process.Start(child))
				{
					process.WaitForExit();
					return process.ExitCode;
				}
			}
			string appPath = Path.Combine(exeDir, "RenbeFen.dll");
			string activityName = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--app" && i + 1 < args.Length)
				{
					appPath = args[++i];
				}
				else
				{
					activityName = args[i];
				}
			}
			Host host = new Host(Assembly.LoadFrom(appPath));
			if (activityName == null)
			{
				host.StartLauncher();
			}
			else
			{
				Type type = host.App.GetTypes().FirstOrDefault(t => t.FullName == activityName || t.Name == activityName);
				if (type == null)
				{
					Console.Error.WriteLine("No Activity named " + activityName);
					return 1;
				}
				host.Start(type);
			}
			Console.WriteLine(host.Screen());
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (line.Trim() == "quit")
				{
					break;
				}
				if (line.Trim().Length > 0)
				{
					Console.WriteLine(host.Run(line));
				}
			}
			return 0;
		}
	}
}
