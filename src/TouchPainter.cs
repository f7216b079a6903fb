using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// Lets the user mark up a picture with a finger. Extras: "background" (Photo XML), the drawing
	/// to start from ("vertexstructure", VertexStructure XML), "title", "legend" (one colour button
	/// per mark kind) and "asksaveconfirm". Save returns the drawing as the "value" extra.
	/// </summary>
	[Activity(Label = "TouchPainter", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class TouchPainter : Activity
	{
		private const int ACTIVITY_SAVECONFIRM = 1;

		/// <summary>
		/// Colours of the legend entries, in order.
		/// </summary>
		private static readonly Color[] LegendColours = { Color.Red, Color.Blue, Color.Green, Color.Yellow, Color.Cyan };

		private TouchDrawView _DrawView;
		private bool _AskSaveConfirm;
		private IMenuItem _Undo;
		private IMenuItem _Save;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;

			string xml = Intent.GetStringExtra("title");
			if (!string.IsNullOrEmpty(xml))
			{
				Title = xml;
			}
			_AskSaveConfirm = Intent.GetBooleanExtra("asksaveconfirm", false);

			// The drawing must be in place before the background, which records its size in it.
			_DrawView = new TouchDrawView(this, true);
			_DrawView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
			xml = Intent.GetStringExtra("vertexstructure");
			if (!string.IsNullOrEmpty(xml))
			{
				_DrawView.Drawing = new VertexStructure(xml);
			}
			xml = Intent.GetStringExtra("background");
			if (!string.IsNullOrEmpty(xml))
			{
				_DrawView.BackgroundImage = new Photo(xml);
			}

			LinearLayout layout = new LinearLayout(this);
			layout.Orientation = Orientation.Vertical;
			string[] legend = Intent.GetStringArrayExtra("legend");
			if (legend != null && legend.Length > 0)
			{
				LinearLayout legendRow = new LinearLayout(this);
				legendRow.Orientation = Orientation.Horizontal;
				for (int i = 0; i < legend.Length; i++)
				{
					Color colour = LegendColours[i % LegendColours.Length];
					Button button = new Button(this);
					button.Text = legend[i];
					button.SetTextColor(colour);
					button.Click += delegate { _DrawView.CurrentColour = colour; };
					legendRow.AddView(button);
				}
				_DrawView.CurrentColour = LegendColours[0];
				layout.AddView(legendRow);
			}
			layout.AddView(_DrawView);
			SetContentView(layout);
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			_Undo = menu.Add("Undo");
			_Undo.SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);
			_Save = menu.Add("Save");
			_Save.SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);
			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// Undo takes back the last line; Save returns the drawing (after a confirmation when asked
		/// for); anything else, such as the Up arrow, cancels.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if (item == _Undo)
			{
				_DrawView.Undo();
			}
			else if (item == _Save)
			{
				if (_AskSaveConfirm)
				{
					Intent intent = new Intent(this, typeof(YesNoAlert));
					intent.PutExtra("message", "Save the changes to this photo?");
					intent.PutExtra("yes", "Save");
					intent.PutExtra("no", "Cancel");
					StartActivityForResult(intent, ACTIVITY_SAVECONFIRM);
				}
				else
				{
					ReturnDrawing();
				}
			}
			else
			{
				SetResult(Result.Canceled);
				Finish();
			}
			return true;
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			if (requestCode == ACTIVITY_SAVECONFIRM && resultCode == Result.Ok)
			{
				ReturnDrawing();
			}
		}

		private void ReturnDrawing()
		{
			Intent result = new Intent();
			result.PutExtra("value", _DrawView.Drawing.ToXML(""));
			SetResult(Result.Ok, result);
			Finish();
		}
	}
}
