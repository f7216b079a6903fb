/*
 * Lets the user tick items from a list passed in the starting intent and returns the ticked ones
 * as the activity result. OnCreate reads the title and both string lists, OnAttachedToWindow
 * builds one section of check rows from them, and the Save action walks those rows to collect the
 * checked captions. Any other options item finishes with Canceled and no data.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Android.Dialog;
using System.Linq;

namespace uk.co.RenbeFen
{
	[Activity (Label = "CheckBoxSelector", ScreenOrientation=ScreenOrientation.Sensor, ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]			
	public class CheckBoxSelector : DialogActivity
	{

		/// <summary>
		/// Every string here becomes one row, in order; SelectedItems only decides which rows start
		/// checked.
		/// </summary>
		List<string> AvailableItems;
		List<string> SelectedItems;
		IMenuItem SaveButton;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			string title = this.Intent.GetStringExtra("title");
			if(!string.IsNullOrEmpty(title))
				this.Title = title;

			AvailableItems = new List<string>(this.Intent.GetStringArrayListExtra("availableitems"));
			SelectedItems = new List<string>(this.Intent.GetStringArrayListExtra("selecteditems"));
		}			

		public override void OnAttachedToWindow ()
		{
			GenerateMenu();

			base.OnAttachedToWindow ();
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			// The returned item is kept so OnOptionsItemSelected can tell Save apart from every
			// other item by reference.
			this.SaveButton = menu.Add("Save");
			this.SaveButton.SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);

			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			if(item == this.SaveButton)
				SaveButtonStub();
			else
			{
				this.SetResult(Result.Canceled);
				this.Finish();
			}

			return base.OnOptionsItemSelected(item);
		}

		bool GenerateMenu()
		{
			if(Root == null)
				Root = new RootElement("");
			else
				Root.Clear();

			Section items = InterfaceLayer.Section.NewSection(null, null);
			foreach(var st in AvailableItems)
			{
				// A row starts checked when its text is in SelectedItems, so a selected entry that
				// is not available appears nowhere and is dropped on save.
				items.Add(new CheckRightElement(st, SelectedItems.Contains(st), null));
			}
				
			Root.Add(items);

			ListView.Adapter  = new DialogAdapter(this, this.Root, ListView);

			return true;
		}

		void SaveButtonStub()
		{
			List<string> Items = new List<string>();
			foreach(var section in this.Root)
			{
				foreach(var item in section)
				{
					if(item is CheckRightElement)
					{
						var crItem = (CheckRightElement)item;
						// Checking Items first keeps one entry per caption, so rows "A", "A", "B"
						// all ticked return ["A", "B"].
						if(crItem != null && crItem.Value && !Items.Contains(crItem.Caption))
							Items.Add(crItem.Caption);
					}
				}
			}
				
			var i = new Intent();
			i.PutStringArrayListExtra("result", Items);

			this.SetResult(Result.Ok, i);

			this.Finish();
		}
	}
}
