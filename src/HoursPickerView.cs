/*
 * Runs as a transparent activity that shows a non-cancelable dialog with three number wheels for
 * units, tenths and hundredths, and returns the chosen decimal to its caller. OnCreate reads the
 * range, start value and button texts from the intent extras, sizes the wheels and loads the start
 * value. Each wheel change rebuilds the number, clamps it into range and rewrites the wheels when
 * it was clamped. The Ok handler returns the last accepted number as the double extra "value", and
 * the optional cancel button returns Canceled.
 */
using System.IO;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Util;
using static Android.Database.ContentObserver;
using Application = Android.App.Application;
using File = Java.IO.File;

namespace uk.co.RenbeFen
{
    [Activity(Label = "HoursPickerView", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Transparent", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]
    public class HoursPickerView : Activity
    {
        double ValueCurrent;
        double ValueMin;
        double ValueMax;
        double ValueStart;
        NumberPicker Units;
        NumberPicker Tenths;
        NumberPicker Hundredths;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Range and start come from the caller, and the start value defaults to the minimum
            // when it is not supplied.
            ValueMin = Intent.GetDoubleExtra("valuemin", 0.0);
            ValueMax = Intent.GetDoubleExtra("valuemax", ValueMax);
            ValueStart = Intent.GetDoubleExtra("valuestart", ValueMin);
            ValueCurrent = ValueStart;

            View view = LayoutInflater.From(this).Inflate(Resource.Layout.HoursPickerView, null);

            RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);
            RequestWindowFeature(Android.Views.WindowFeatures.ActionModeOverlay);

            Android.App.AlertDialog.Builder PurposeEntryBox = new Android.App.AlertDialog.Builder(this);
            PurposeEntryBox.SetView(view);
            PurposeEntryBox.SetCancelable(false);

            Units = view.FindViewById<NumberPicker>(Resource.Id.Number1);
            // The units wheel reaches one step past each end of the range, so the user can scroll
            // beyond a bound and ValueChanged then pulls the value back. For min 2 and max 8 the
            // wheel runs from 1 to 9.
            if ((int)ValueMin > 0)
            {
                Units.MinValue = (int)ValueMin - 1;
            }
            else
            {
                Units.MinValue = 0;
            }
            Units.MaxValue = (int)ValueMax+1;
            Units.ValueChanged += ValueChanged;
            Units.WrapSelectorWheel = false;
           
            Tenths = view.FindViewById<NumberPicker>(Resource.Id.Number2);
            Tenths.MinValue = 0;
            Tenths.MaxValue = 9;
            Tenths.ValueChanged += ValueChanged;
            Tenths.WrapSelectorWheel = false;

            Hundredths = view.FindViewById<NumberPicker>(Resource.Id.Number3);
            Hundredths.MinValue = 0;
            Hundredths.MaxValue = 9;
            Hundredths.ValueChanged += ValueChanged;
            Hundredths.WrapSelectorWheel = false;

            SetValue(ValueCurrent);

            string Text = Intent.GetStringExtra("message");
            if (!string.IsNullOrEmpty(Text))
            {
                view.FindViewById<TextView>(Resource.Id.MessageText).Text = Text;
            }
            Text = Intent.GetStringExtra("cancel");
            // Without a cancel text there is no negative button, and since the dialog is not
            // cancelable, only the Ok button ends the activity.
            if (!string.IsNullOrEmpty(Text))
            {
                PurposeEntryBox.SetNegativeButton(Text, CancelStub);
            }
            Text = Intent.GetStringExtra("ok");
            if (string.IsNullOrEmpty(Text))
            {
                Text = "Ok";
            }
            PurposeEntryBox.SetPositiveButton(Text, OkStub);

            PurposeEntryBox.Create().Show();
        }

        /// <summary>
        /// Any wheel change rebuilds the full number. For max 8, picking 9.00 gives 9.0, which is
        /// clamped to 8 and pushed back to the wheels as 8.00.
        /// </summary>
        private void ValueChanged(object o, NumberPicker.ValueChangeEventArgs e)
        {
            double value = GetValue();
            var isChanged = false;
            if (value < ValueMin)
            {
                value = ValueMin;
                isChanged = true;
            }
            if (value > ValueMax)
            {
                value = ValueMax;
                isChanged = true;
            }
            ValueCurrent = value;
            if (isChanged)
            {
                SetValue(value);
            }
        }

        void SetValue(double value)
        {
            // Adding 0.005 before scaling rounds to the nearest hundredth. So 3.47 becomes 347 and
            // splits into 3, 4 and 7, even when the double is stored slightly below 3.47.
            int temp = (int)((value + 0.005)*100);
            Units.Value = temp / 100;
            temp = temp - (Units.Value*100);
            Tenths.Value = temp / 10;
            temp = temp - (Tenths.Value * 10);
            Hundredths.Value = temp;
            Units.Invalidate();
            Tenths.Invalidate();
            Hundredths.Invalidate();
        }

        double GetValue()
        {
            return Units.Value + Tenths.Value / 10.0 + Hundredths.Value / 100.0;
        }

        void OkStub(object o, DialogClickEventArgs e)
        {
            Intent result = new Intent();
            result.PutExtra("value", ValueCurrent);
            SetResult(Result.Ok, result);
            Finish();
        }

        void CancelStub(object o, DialogClickEventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }
    }
}
