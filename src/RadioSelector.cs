/*
 * Shows a single-choice list and returns the chosen string. OnCreate reads the title, the current
 * selection and the list of items from the intent. When the window attaches, GenerateMenu builds
 * one check row per item into the Android.Dialog root and binds it to the list. Tapping a row
 * unchecks the others and finishes with the row's caption as "value", while any options menu item
 * finishes with Canceled. StyledStringElement forwards every constructor and GetView to
 * StringElement unchanged.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Dialog;
using Android.OS;
using Java.Lang;
using Android.Runtime;
using Android.Views;

using Android.Graphics;
using Android.Widget;
using Android.Text.Style;
using Android.Text;

namespace uk.co.RenbeFen
{
    [Activity(Label = "RadioSelector", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]
    public class RadioSelector : DialogActivity
    {
        private List<string> AvailableItems;
        private string SelectedItem;
        Android.Dialog.Section section;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            var TitleString = Intent.GetStringExtra("title");
            if (!string.IsNullOrEmpty(TitleString))
            {
                Title = TitleString;
            }

            var SelectedItemString = Intent.GetStringExtra("selecteditem");
            if (!string.IsNullOrEmpty(SelectedItemString))
            {
                SelectedItem = SelectedItemString;
            }

            // The "availableitems" extra must be present, since the List constructor throws on a
            // null collection.
            AvailableItems = new List<string>(Intent.GetStringArrayListExtra("availableitems"));
        }

        public override void OnAttachedToWindow()
        {
            // The menu is built before base.OnAttachedToWindow runs. On a repeat attach the
            // existing root is cleared first, so rows are not added twice.
            GenerateMenu();
            base.OnAttachedToWindow();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            SetResult(Result.Canceled);
            this.Finish();
            return base.OnOptionsItemSelected(item);
        }
        bool GenerateMenu()
        {
            if (Root == null)
            {
                Root = new RootElement("")
                {
                };
            }
            else
            {
                Root.Clear();
            }

            section = InterfaceLayer.Section.NewSection();
            foreach (string availableitem in AvailableItems)
            {
                // A row starts checked when its text equals the selected item. Duplicate texts
                // give separate rows, and all of them are checked when they match.
                section.Add(new CheckRightElement(availableitem, SelectedItem == availableitem, ItemSelectedStub));
            }
            Root.Add(section);

            ListView.Adapter = new DialogAdapter(this, Root, ListView);

            return true;
        }

        /// <summary>
        /// Every other check row is unchecked before the activity finishes, so only the tapped row
        /// shows as chosen during the short InterfaceLayer.Time.Delay.
        /// </summary>
        private void ItemSelectedStub(CheckRightElement inputElement)
        {
            foreach (var element in section)
            {
                if (element is CheckRightElement)
                {
                    var checkElement = element as CheckRightElement;
                    if (checkElement != inputElement)
                    {
                        checkElement.Value = false;
                    }
                }
            }
            InterfaceLayer.Time.Delay(5);
            Intent result = new Intent();
            // The row's caption is returned, which is the item string the row was built from.
            result.PutExtra("value", inputElement.Caption);
            SetResult(Result.Ok, result);
            this.Finish();
        }
    }
    public class StyledStringElement : StringElement
    {
        public StyledStringElement(string caption) : base(caption)
        { }

        public StyledStringElement(string caption, int layoutId): base(caption, layoutId)
        { }

        public StyledStringElement(string caption, EventHandler tapped) : base(caption, tapped) { }
        public StyledStringElement(string caption, string value, EventHandler tapped = null) : base(caption, value, tapped) { }
        public StyledStringElement(string caption, string value, int layoutId) : base(caption, value, layoutId) { }

        public override View GetView(global::Android.Content.Context context, View convertView, ViewGroup parent)
        {
            var view = base.GetView(context, convertView, parent);
            return view;
        }

    }
}
