/*
 * Android launcher activity that drives the app's start-up and main menu. OnCreate stores the
 * activity and its preferences in ConfigMetaData and builds the configuration. Unless demo mode is
 * on, it then copies the server's descriptor and clock options into the configuration and saves
 * it. Every resume rebuilds the menu. A successful LoginAlert result comes back through
 * OnActivityResult to LogIn, which stores the user's security and employee. The static progress
 * methods use the Navigation set in OnCreate, so the activity must have been created before they
 * are called.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// The launcher: loads the configuration, checks the server, shows the main menu tiles and
	/// runs the upload daemon, whose progress it reports.
	/// </summary>
	[Activity(Label = "RenbeFen", MainLauncher = true, ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class MainMenuIcon : Activity
	{
		/// <summary>
		/// Request codes for StartActivityForResult; OnActivityResult acts only on ACTIVITY_LOGIN,
		/// so results of menu items are ignored.
		/// </summary>
		const int ACTIVITY_MENUITEM = 0;
		const int ACTIVITY_LOGIN = 1;

		/// <summary>
		/// Static so the upload daemon and its progress methods can reach it; it stays null until
		/// OnCreate runs.
		/// </summary>
		public static InterfaceLayer.Navigation Navigation;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Navigation = new InterfaceLayer.Navigation(this);

			ConfigMetaData.MainActivity = this;
			ConfigMetaData.Preferences = GetSharedPreferences(Constants.PreferencesNameHeader, FileCreationMode.Private);
			new ConfigMetaData();

			// In demo mode the server-set settings keep whatever values the configuration loaded.
			if (!ConfigMetaData.DemoMode)
			{
				CheckServer();
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			// Rebuilt on every resume so the Jobs tile and the Log In/Log Out label follow
			// LoggedIn after returning from another screen.
			ShowMenu();
		}

		/// <summary>
		/// Copies the settings that only the server sets. When the server gives nothing (offline,
		/// or the device is not licensed) the settings stay as they are and the reason is shown.
		/// </summary>
		void CheckServer()
		{
			ServerDescriptor server = ServerDescriptor.ServerValid();
			if (server == null)
			{
				ShowMessage("Server", InterfaceLayer.SystemSettings.NetworkError);
				return;
			}

			// The six colours are replaced only when the server supplied a back colour, so a
			// descriptor without colours keeps the saved scheme.
			if (server.BackCol != null)
			{
				ConfigMetaData.BackCol = server.BackCol;
				ConfigMetaData.TextCol = server.TextCol;
				ConfigMetaData.HighCol = server.HighCol;
				ConfigMetaData.ButtonCol = server.ButtonCol;
				ConfigMetaData.TitleCol = server.TitleCol;
				ConfigMetaData.SrvCol = server.SrvCol;
			}
			ConfigMetaData.CompanyName = server.Company;
			ConfigMetaData.PhotoFunctions = server.PhotoFunctions;
			ConfigMetaData.BusinessManager = server.BusinessManager;
			ConfigMetaData.SeparateValetAndQC = server.SeparateValetAndQC;
			ConfigMetaData.ShowWorkshopCompletionDate = server.ShowWorkshopCompletionDate;
			ConfigMetaData.Locations = server.Locations;
			ConfigMetaData.DifferenceBetweenServerAndDeviceTime = server.TimeDifferenceBetweenServerAndDevice;
			ConfigMetaData.LastConfigCheck = DateTime.Now;
			bool canBreak, canLunch, canOnsite;
			// GetClockOptions returns false when the server gave no answer; the previous
			// permissions and LastClockOptionsCheck are then kept, but the configuration is still
			// saved.
			if (KeyServerInterface.GetClockOptions(out canBreak, out canLunch, out canOnsite))
			{
				ConfigMetaData.CanClockBreak = canBreak;
				ConfigMetaData.CanClockLunch = canLunch;
				ConfigMetaData.CanClockOnsite = canOnsite;
				ConfigMetaData.LastClockOptionsCheck = DateTime.Now;
			}
			ConfigMetaData.SaveConfiguration();
		}

		/// <summary>
		/// The tiles are built afresh each time, because a menu shows its tiles only as it attaches.
		/// </summary>
		void ShowMenu()
		{
			MenuView menu = new MenuView(this);
			menu.Add("Productives", Resource.Drawable.SpannerIconJ, () => StartActivityForResult(new Intent(this, typeof(ProductiveStatus)), ACTIVITY_MENUITEM), null);
			if (ConfigMetaData.LoggedIn)
			{
				menu.Add("Jobs", Resource.Drawable.CarGlyphSmall, ShowJobs, null);
			}
			menu.Add(ConfigMetaData.LoggedIn ? "Log Out" : "Log In", Resource.Drawable.IconPadLock, LogInOrOut, null);
			menu.Add("Settings", Resource.Drawable.house, () => StartActivityForResult(new Intent(this, typeof(Settings)), ACTIVITY_MENUITEM), null);
			menu.Add("Unit Testing", Resource.Drawable.Elromex, () => StartActivity(new Intent(this, typeof(UnitTesting))), null);
			SetContentView(menu);
		}

		void ShowJobs()
		{
			// A null list leaves the jobs screen closed and shows the network error instead.
			if (KeyServerJobList.GetJobsList(Constants.NetworkTimeOut, ConfigMetaData.CurrentWorkshopId) == null)
			{
				ShowMessage("Jobs", InterfaceLayer.SystemSettings.NetworkError);
				return;
			}
			Intent intent = new Intent(this, typeof(JobsListAllActiveJobs));
			intent.PutExtra("title", "Jobs");
			intent.PutExtra("loadjoblocally", true);
			intent.PutExtra("showrefreshbutton", true);
			StartActivityForResult(intent, ACTIVITY_MENUITEM);
		}

		void LogInOrOut()
		{
			// Logging out clears the identity, employee and permissions, replacing the permissions
			// with a blank SecurityDescriptor, then saves so the change survives a restart.
			if (ConfigMetaData.LoggedIn)
			{
				ConfigMetaData.LoggedIn = false;
				ConfigMetaData.UserName = string.Empty;
				ConfigMetaData.EmployeeID = string.Empty;
				ConfigMetaData.EmployeeName = string.Empty;
				ConfigMetaData.LoggedOnEmployeeDetails = null;
				ConfigMetaData.Security = new SecurityDescriptor();
				ConfigMetaData.SaveConfiguration();
				ShowMenu();
			}
			else
			{
				Intent intent = new Intent(this, typeof(LoginAlert));
				// After a log out UserName is empty, so the login prompt starts with a blank name.
				intent.PutExtra("username", ConfigMetaData.UserName);
				StartActivityForResult(intent, ACTIVITY_LOGIN);
			}
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			// A cancelled login does nothing here; OnResume still rebuilds the menu.
			if (requestCode == ACTIVITY_LOGIN && resultCode == Result.Ok)
			{
				LogIn(data.GetStringExtra("username"), data.GetStringExtra("password"));
			}
		}

		/// <summary>
		/// The server checks the user name and password; its reply holds the user's permission
		/// flags and name. The employee with that login name gives the employee id.
		/// </summary>
		void LogIn(string userName, string password)
		{
			string reply = KeyServerInterface.ValidateUser(userName, password);
			// ValidateUser gives null both when the server is unreachable and when it refuses the
			// user, with the reason in LastError in either case.
			if (string.IsNullOrEmpty(reply))
			{
				ShowMessage("Log In", InterfaceLayer.SystemSettings.NetworkError);
				return;
			}

			EmployeeListEmployee employee = KeyServerInterface.GetEmployeeObject(userName);
			// If the employee lookup fails, the login still succeeds with an empty employee id and
			// null details.
			ConfigMetaData.EmployeeID = employee != null ? employee.ID : string.Empty;
			ConfigMetaData.LoggedOnEmployeeDetails = employee;
			ConfigMetaData.Security = SecurityDescriptor.FromKeyServerData(reply);
			ConfigMetaData.EmployeeName = ConfigMetaData.Security.EmployeeName;
			ConfigMetaData.UserName = userName;
			ConfigMetaData.UserNameLastUsed = DateTime.Now;
			// LoggedIn is set only after every other login field, just before the save.
			ConfigMetaData.LoggedIn = true;
			ConfigMetaData.SaveConfiguration();
			ShowMenu();
		}

		void ShowMessage(string title, string message)
		{
			Intent intent = new Intent(this, typeof(YesNoAlert));
			intent.PutExtra("title", title);
			intent.PutExtra("message", message);
			intent.PutExtra("yes", "OK");
			StartActivity(intent);
		}

		#region Upload daemon and its progress
		public static void OutputProgressMessage(string message)
		{
			// Throws if Navigation is still null, meaning OnCreate has not run.
			Navigation.Progress.Caption = message;
		}

		public static void OutputProgressPercent(float percent)
		{
			Navigation.Progress.Progress = percent;
		}

		/// <summary>
		/// Sends the saved photos, then the saved files, then the queued server calls, with one
		/// running count across the three lists.
		/// </summary>
		public static void UploadImages()
		{
			PhotoList photos = new PhotoList(Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.ImagesFolder }), string.Empty, true);
			FileHandlerList files = new FileHandlerList(Constants.FilesFolder, true);
			QueuedCallList calls = new QueuedCallList(Constants.QueuedServerCallsFolder, true);

			// One running total across all three lists; for example, 3 photos, 2 files and 1
			// queued call give a total of 6. Photos start at 1, and each later list starts from
			// the count the previous UploadList returned.
			int total = photos.Count + files.Count + calls.Count;
			int count = photos.UploadList(total, 1);
			count = files.UploadList(total, count);
			calls.UploadList(total, count);
			OutputProgressMessage("Upload Complete");
		}

		public static void DeleteInMemoryRemoteData()
		{
			// Resets the cached lists and their refresh times to the same values
			// KeyServerInterface starts with, so the next use has to reload them.
			KeyServerInterface.LastJobsList = null;
			KeyServerInterface.LastJobsListRefresh = DateTime.MinValue;
			KeyServerInterface.LastEstimateList = null;
			KeyServerInterface.LastEstimateListRefresh = DateTime.MinValue;
			ConfigMetaData.TempJobList = null;
		}
		#endregion
	}
}
