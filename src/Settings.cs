/*
 * Shows the app's connection, demo, camera and logging preferences as one scrolling form and saves
 * them. Each time the activity is attached to a window, GenerateMenu rebuilds the element tree
 * from ConfigMetaData and renders every row at once into a ScrollView. The Save menu item copies
 * element values back to ConfigMetaData. Deleting remote data or switching demo mode first raises
 * a yes/no prompt and stops; an Ok from that prompt clears the remote data and runs Save again to
 * finish.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using Android.Locations;
using Android.Dialog;


using static uk.co.RenbeFen.InterfaceLayer;
using RootElement = Android.Dialog.RootElement;
namespace uk.co.RenbeFen
{
	[Activity(ScreenOrientation = ScreenOrientation.Sensor, Label = "Settings", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize, AlwaysRetainTaskState = true)]
	public class Settings : Activity
	{
		#region View Objects
		/// <summary>
		/// This section is reused across rebuilds, so GenerateMenu clears it before adding rows.
		/// </summary>
		Android.Dialog.Section section = InterfaceLayer.Section.NewSection();
		Android.Dialog.Section actions = InterfaceLayer.Section.NewSection("Actions");
		/// <summary>
		/// One request code is shared by the connection test and the yes/no prompt, so an Ok from
		/// either is handled the same way in OnActivityResult.
		/// </summary>
		const int ACTION_CONNECTIONTEST = 1;

		EntryElement ServerAddress;
		EntryElement ServerPort;
		BooleanElement ServerRequiresEncryption;

		BooleanElement DemoMode;
		BooleanElement DeleteRemoteData;

		EntryElement RepairMethodCategory;
		EntryElement DefaultImageCategory;
		EntryElement UnknownCategory;
		RootElement CameraRotation;
		BooleanElement CameraCompatibilityMode;
		/// <summary>
		/// Holds demo mode as last confirmed; Save compares against it to decide whether the
		/// clear-data prompt is needed.
		/// </summary>
		bool LastDemoModeValue;

		BooleanElement LogToServer;
		BooleanElement SaveImagesToLibrary;

		RootElement Root;
		#endregion

		#region Activity Stuff

		ScrollView sv;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
		}

		public override void OnAttachedToWindow()
		{
			GenerateMenu();
			Title = "Settings";
			base.OnAttachedToWindow();
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			// IMenu.Add with only a title gives the item id 0, which OnOptionsItemSelected treats
			// as Save; the home-as-up button has a different id and closes the screen.
			menu.Add("Save").SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item.ItemId == 0) 
            {
				Save();
			} 
			else 
            {
				Finish();
			}
			return base.OnOptionsItemSelected(item);
		}

		protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			switch (requestCode) 
            {
				case ACTION_CONNECTIONTEST:
					if (resultCode == Android.App.Result.Ok) 
                    {
						ConfigMetaData.ClearRemoteData();
						// Unticking the delete option before running Save again stops Save from
						// prompting a second time and lets it reach the code that stores the
						// settings.
						DeleteRemoteData.Value = false;
						Save();
					}
					break;
			}
		}
		#endregion

		#region Screen Tasks
		private bool GenerateMenu()
		{
			RootElement rj = new RootElement("Settings");
			section.Clear();
			Element et = new TextElement("Version", SystemUtils.AppVersion);
			section.Add(et);
			et = new TextElement("Build", SystemUtils.AppBuildNumber);
			section.Add(et);
			ServerAddress = new EntryElement("IP Address", ConfigMetaData.ServerIPAddress);
			ServerAddress.KeyboardType = UIKeyboardType.EmailAddress;
			section.Add(ServerAddress);
			ServerPort = new EntryElement("Port", ConfigMetaData.ServerPort);
			ServerPort.KeyboardType = UIKeyboardType.ASCIICapable;
			section.Add(ServerPort);
			ServerRequiresEncryption = new BooleanElement("Server Requires Encryption", ConfigMetaData.ServerRequiresEncryption);
			section.Add(ServerRequiresEncryption);
			DemoMode = new BooleanElement("Demo Mode", ConfigMetaData.DemoMode);
			section.Add(DemoMode);
			LastDemoModeValue = ConfigMetaData.DemoMode;
			DeleteRemoteData = new BooleanElement("Delete Remote Data", false);
			section.Add(DeleteRemoteData);
			CameraRotation = new RootElement("Camera Rotation", new Android.Dialog.RadioGroup("Rotation", 2));
			section.Add(CameraRotation);
			CameraCompatibilityMode = new BooleanElement("Camera Compatibility Mode", ConfigMetaData.CameraCompatibilityMode);
			section.Add(CameraCompatibilityMode);

			Android.Dialog.Section rotationsection = new Android.Dialog.Section();
			int defrotation = -1;
			// Builds four choices: 0, 90, 180 and 270. A stored rotation of 180 selects index 2,
			// and a value that matches none of them leaves the selection at -1.
			for (var r = 0; r < 360; r += 90) 
            {
				RadioElement re = new RadioElement(r.ToString(),"Rotation");
				if (ConfigMetaData.CameraRotation == r) defrotation = r / 90;
				rotationsection.Add(re);
			}
			CameraRotation.Add(rotationsection);
			CameraRotation.RadioSelected = defrotation;
			SaveImagesToLibrary = new BooleanElement("Save To Library", ConfigMetaData.AlsoSaveImagesToImageLibrary);
			section.Add(SaveImagesToLibrary);
			LogToServer = new BooleanElement("Log To Server", ConfigMetaData.LogToServer);
			section.Add(LogToServer);

			actions = new Android.Dialog.Section("Actions");
			// The connection and message-history actions are offered only outside demo mode. The
			// history entries also need server logging to be on and at least one stored message.
			if (!ConfigMetaData.DemoMode) 
            {
				ActionElement dici = new ActionElement("Connection Test", NetTestStub);
				actions.Add(dici);
				if (ConfigMetaData.LogToServer == true && ConfigMetaData.LastUploadStatus.MessageList.Count > 0) 
                {
					dici = new ActionElement("View message history", ViewMessageHistoryStub);
					actions.Add(dici);
					dici = new ActionElement("Clear message history", ClearMessageHistoryStub);
					actions.Add(dici);
				}
			}

			rj.Add(section);
			// An empty Actions section, as in demo mode, is left out of the tree.
			if (actions.Count > 0) rj.Add(actions);
			Root = rj;

			ProcessMenuToScrollView();

			return (true);
		}

		void NetTestStub(object o, EventArgs e)
		{
			Debug.Output("Settings: NetTestStub");
			Intent it = new Intent(this, typeof(ConnectionTest));
			StartActivityForResult(it, ACTION_CONNECTIONTEST);
		}

		void ViewMessageHistoryStub (object o, EventArgs e)
		{
			Intent b = new Intent(this, typeof(ViewUploadStatus));
			StartActivity(b);
		}

		void ClearMessageHistoryStub(object o, EventArgs e)
		{
			// Only empties the in-memory list. Nothing is saved and the menu is not rebuilt, so
			// both history entries stay on screen until GenerateMenu runs again.
			ConfigMetaData.LastUploadStatus.MessageList.Clear();
		}

		void Save()
		{
			Debug.Output("Settings: Save");

			if (DeleteRemoteData.Value)
			{
				// Returns before anything is stored. The rest of the save happens only when the
				// prompt returns Ok and Save runs again with this option unticked.
				ClearRemoteDataStub();
				LastDemoModeValue = DemoMode.Value;
				return;
			}

			//If a new address or port has been entered, show "Not logged in"
			if (ServerAddress.Value != ConfigMetaData.ServerIPAddress || ServerPort.Value != ConfigMetaData.ServerPort)
			{
				// This compares against the stored values before they are overwritten further
				// down, so it must stay above those assignments.
				ConfigMetaData.LoggedIn = false;
			}

			// The port is swapped only when the encryption flag changes, and only when the port
			// holds the other of the two values; any other port is kept as entered.
			if (ServerRequiresEncryption.Value != ConfigMetaData.ServerRequiresEncryption)
			{
				//Toggle between the plain and encrypted server ports
				if (ServerRequiresEncryption.Value && ServerPort.Value == "2445") //enable encryption
				{
					ServerPort.Value = "2446";
				}
				if (!ServerRequiresEncryption.Value && ServerPort.Value == "2446") //disable encryption
				{
					ServerPort.Value = "2445";
				}
			}

			//perform the rest of the save
			ConfigMetaData.ServerIPAddress = ServerAddress.Value;
			ConfigMetaData.ServerPort = ServerPort.Value;
			ConfigMetaData.ServerRequiresEncryption = ServerRequiresEncryption.Value;

			// Demo mode is written before the check. When it has changed, the method returns
			// early, so the camera and logging values and SaveConfiguration wait for the prompt's
			// Ok and the second Save call, where the two values then match.
			ConfigMetaData.DemoMode = DemoMode.Value;
			if (DemoMode.Value != LastDemoModeValue)
			{
				ConfigMetaData.LoggedIn = false;
				ClearRemoteDataStub();
				LastDemoModeValue = DemoMode.Value;
				return;
			}

			// Turns the radio index back into degrees; for example, index 3 becomes 270.
			ConfigMetaData.CameraRotation = CameraRotation.RadioSelected * 90;
			ConfigMetaData.CameraCompatibilityMode = CameraCompatibilityMode.Value;
			ConfigMetaData.AlsoSaveImagesToImageLibrary = SaveImagesToLibrary.Value;
			ConfigMetaData.LogToServer = LogToServer.Value;
			ConfigMetaData.SaveConfiguration();
			// Result Ok tells the calling activity that the settings were saved.
			this.SetResult(Result.Ok);
			Finish();
		}

		void ClearRemoteDataStub()
		{
			Intent it = new Intent(this, typeof(YesNoAlert));
			it.PutExtra("yes", "Yes");
			it.PutExtra("no", "No");
			it.PutExtra("message", "Delete Remote Data?");
			StartActivityForResult(it, ACTION_CONNECTIONTEST);
		}

		private void ProcessMenuToScrollView()
		{
			DialogAdapter da = new DialogAdapter(this, Root, null);
			sv = new ScrollView(this);
			sv.SetBackgroundColor(Android.Graphics.Color.White);
			sv.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);

			LinearLayout ll = new LinearLayout(this);
			ll.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);
			ll.Orientation = Android.Widget.Orientation.Vertical;

			// Every row is built up front with no recycled view and added straight to the layout,
			// rather than being shown through a list view.
			int count = da.Count;
			for (int i = 0; i < count; i++)
			{
				View v = da.GetView(i, null, ll);
				if (v != null) ll.AddView(v);
			}
			sv.AddView(ll);
			SetContentView(sv);
		}
		#endregion
	}

}
