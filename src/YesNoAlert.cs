/*
 * Shows a dialog over a transparent activity, built from the title, message, yes and no intent
 * extras, and reports the button pressed as the activity result. Any extra that is missing or
 * empty is left out, so a caller passing only "yes" gets a single button.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;


namespace uk.co.RenbeFen
{
	/// <summary>
	/// Yes no alert.
	/// </summary>
	[Activity (Label = "YesNoAlert", ScreenOrientation=ScreenOrientation.Sensor, Theme="@style/Theme.Transparent", AlwaysRetainTaskState=true, ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]			
	public class YesNoAlert : Activity
	{
		/// <summary>
		/// The value.
		/// </summary>
		public bool Value;
		/// <summary>
		/// The call back.
		/// </summary>
		public Action CallBack;
		/// <summary>
		/// The context.
		/// </summary>
		public Context Context;

		/// <summary>
		/// The index of the button pressed
		/// </summary>
		public int ButtonIndex = -1;

		protected override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);

			var dialog = new AlertDialog.Builder(this);
			// Window features are requested in OnCreate before any content view exists, as Android
			// requires.
			RequestWindowFeature(WindowFeatures.NoTitle);
			RequestWindowFeature(WindowFeatures.ActionModeOverlay);

			string s = Intent.GetStringExtra("title");
			if(!string.IsNullOrEmpty(s))
				dialog.SetTitle(s);

			s = Intent.GetStringExtra("message");
			if(!string.IsNullOrEmpty(s))
				dialog.SetMessage(s);

			s = Intent.GetStringExtra("yes");
			if(!string.IsNullOrEmpty(s))
				dialog.SetPositiveButton(s, YesClickedStub);

			s = Intent.GetStringExtra("no");
			if(!string.IsNullOrEmpty(s))
				dialog.SetNegativeButton(s, NoClickedStub);

			dialog.Create().Show();
		}

		void YesClickedStub(object o, DialogClickEventArgs e)
		{
			// Yes returns Ok and No returns Canceled, which callers such as ViewProductive check
			// in OnActivityResult.
			SetResult(Result.Ok);
			Finish();
		}

		void NoClickedStub(object o, DialogClickEventArgs e)
		{
			SetResult(Result.Canceled);
			Finish();
		}
	}
}
