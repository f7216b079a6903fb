/*
 * Provides two transparent, portrait-only activities that each host a non-cancelable AlertDialog
 * and report the user's entry back to the caller through SetResult. LoginAlert collects a username
 * and password and returns them as the extras "username" and "password". It builds its dialog in
 * OnCreate, shows it once the activity window is attached and dismisses it when the window is
 * detached. UIPopupEntryView collects a single text value whose keyboard type, hint, message and
 * button labels come from intent extras. It watches the field's text to enable its Ok button only
 * while something is typed. Both return Canceled from their cancel buttons.
 */
using System;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;

using Android.Dialog;

namespace uk.co.RenbeFen
{
    [Activity(Label = "Login", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Transparent", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden)]
    public class LoginAlert : Activity
    {
        /// <summary>
        /// Prefilled from the "username" extra when one is supplied, and left empty otherwise.
        /// </summary>
        string Username = string.Empty;
        EditText UserNameObject;
        EditText PasswordObject;
        /// <summary>
        /// Created in OnCreate, shown in OnAttachedToWindow, then dismissed and released in
        /// OnDetachedFromWindow, so it lives only as long as the activity window does.
        /// </summary>
        AlertDialog LoginDialog;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var UsernameString = Intent.GetStringExtra("username");
            if (!string.IsNullOrEmpty(UsernameString))
            {
                Username = UsernameString;
            }

            View view = LayoutInflater.From(this).Inflate(Resource.Layout.LoginAlert, null);
            UserNameObject = view.FindViewById<EditText>(Resource.Id.UserNameEntry);
            UserNameObject.Text = Username;
            UserNameObject.SetSingleLine();
            // The username field offers no word suggestions and asks the keyboard for capital
            // letters.
            UserNameObject.SetRawInputType(Android.Text.InputTypes.TextFlagNoSuggestions | Android.Text.InputTypes.TextFlagCapCharacters | Android.Text.InputTypes.ClassText);

            PasswordObject = view.FindViewById<EditText>(Resource.Id.PasswordEntry);
            PasswordObject.SetSingleLine();
            PasswordObject.TransformationMethod = new PasswordTransformationMethod();
            PasswordObject.SetRawInputType(Android.Text.InputTypes.TextFlagCapCharacters | Android.Text.InputTypes.TextFlagNoSuggestions | Android.Text.InputTypes.TextVariationPassword | Android.Text.InputTypes.ClassText);
            PasswordObject.KeyPress += CheckPasswordCommit;
            // This second call replaces the flags set two lines above, leaving only the password
            // variation; the masking itself comes from the PasswordTransformationMethod.
            PasswordObject.SetRawInputType(Android.Text.InputTypes.TextVariationPassword);
            RequestWindowFeature(WindowFeatures.NoTitle);
            RequestWindowFeature(WindowFeatures.ActionModeOverlay);

            AlertDialog.Builder PurposeEntryBox = new AlertDialog.Builder(this);
            PurposeEntryBox.SetView(view);
            PurposeEntryBox.SetCancelable(false);
            // The handler, not the button slot, decides the outcome. The button labelled Login
            // sits in the negative slot and runs LoginStub, and Cancel sits in the positive slot.
            PurposeEntryBox.SetNegativeButton("Login", LoginStub);
            PurposeEntryBox.SetPositiveButton("Cancel", CancelStub);
            LoginDialog = PurposeEntryBox.Create();
        }

        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            LoginDialog.Show();
            // The focus request is queued on the UI thread behind a short
            // InterfaceLayer.Time.Delay, so the username field takes focus after the dialog is up.
            RunOnUiThread(() => { InterfaceLayer.Time.Delay(20); UserNameObject.RequestFocus(); });


        }

        /// <summary>
        /// Dismissing here keeps the dialog from outliving the activity window, and clearing the
        /// fields drops this activity's hold on the views and the dialog.
        /// </summary>
        public override void OnDetachedFromWindow()
        {
            LoginDialog.Dismiss();
            UserNameObject = null;
            PasswordObject = null;
            LoginDialog = null;
            base.OnDetachedFromWindow();
        }

        /// <summary>
        /// Releasing the Enter key in the password field submits exactly as the Login button does.
        /// Every other key is left unhandled, so normal typing still reaches the field.
        /// </summary>
        void CheckPasswordCommit(object o, View.KeyEventArgs e)
        {
            if (e.Event.Action == KeyEventActions.Up && e.Event.KeyCode == Keycode.Enter)
            {
                e.Handled = true;
                // LoginStub ignores the argument passed here.
                LoginStub(o, new DialogClickEventArgs(1));
            }
            else
            {
               e.Handled = false;
            }
        }

            void LoginStub(object o, DialogClickEventArgs e)
        {
            
            // An empty username keeps the dialog open with no result (shown again, as its
            // buttons always dismiss it); an empty password is allowed.
            if (UserNameObject.Text.Length > 0)
            {
                Intent result = new Intent();
                result.PutExtra("username", UserNameObject.Text);
                result.PutExtra("password", PasswordObject.Text);
                SetResult(Result.Ok, result);
                Finish();
            }
            else
            {
                LoginDialog.Show();
            }
        }

        void CancelStub(object o, DialogClickEventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

    }

    [Activity(Label = "UIPopupEntry", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Transparent")]
    public class UIPopupEntryView : Activity, ITextWatcher
    {
        string Value = string.Empty;
        EditText ValueObject;
        TextView MessageObject;
        /// <summary>
        /// Set from the "inputrequired" extra. When true, Ok with an empty field returns Canceled
        /// instead of Ok.
        /// </summary>
        bool InputRequired = false;
        bool uppercaseonly = true;
        AlertDialog LoginDialog;
        Button OKButton;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            View view = LayoutInflater.From(this).Inflate(Resource.Layout.UIPopupEntry, null);

            string messagestring;

            MessageObject = view.FindViewById<TextView>(Resource.Id.MessageText);
            messagestring = Intent.GetStringExtra("message");
            if (!string.IsNullOrEmpty(messagestring))
            {
                MessageObject.Text = messagestring;
            }

            ValueObject = view.FindViewById<EditText>(Resource.Id.ValueEntry);
            // The watcher is attached before the "value" extra is copied in, so that assignment
            // already calls AfterTextChanged. LoginDialog is still null at that point, which is
            // why that method checks for it.
            ValueObject.AddTextChangedListener(this);
            messagestring = Intent.GetStringExtra("value");
            if (!string.IsNullOrEmpty(messagestring))
            {
                ValueObject.Text = messagestring;
            }
            messagestring = Intent.GetStringExtra("hint");
            if (!string.IsNullOrEmpty(messagestring))
            {
                ValueObject.Hint = messagestring;
            }
            messagestring = Intent.GetStringExtra("type");
            if (messagestring != null)
            {
                switch (messagestring)
                {
                    case "P":
                        {
                            ValueObject.InputType = Android.Text.InputTypes.ClassText | Android.Text.InputTypes.TextVariationPassword;
                            break;
                        }
                    case "I":
                        {
                            ValueObject.InputType = Android.Text.InputTypes.ClassNumber;
                            break;
                        }
                    case "F":
                        {
                            ValueObject.InputType = Android.Text.InputTypes.ClassNumber | Android.Text.InputTypes.NumberFlagDecimal;
                            break;
                        }
                    case "D":
                        {
                            ValueObject.InputType = Android.Text.InputTypes.ClassDatetime | Android.Text.InputTypes.DatetimeVariationDate;
                            break;
                        }
                    case "T":
                        {
                            ValueObject.InputType = Android.Text.InputTypes.ClassDatetime | Android.Text.InputTypes.DatetimeVariationTime;
                            break;
                        }
                    case "B":
                        {
                            ValueObject.InputType = Android.Text.InputTypes.ClassDatetime;
                            break;
                        }
                }
            }

            RequestWindowFeature(Android.Views.WindowFeatures.NoTitle);
            RequestWindowFeature(Android.Views.WindowFeatures.ActionModeOverlay);

            AlertDialog.Builder PurposeEntryBox = new AlertDialog.Builder(this);
            PurposeEntryBox.SetView(view);
            PurposeEntryBox.SetCancelable(false);
            InputRequired = Intent.GetBooleanExtra("inputrequired", false);
            string negativeoptionstring = string.Empty;
            string positiveoptionstring = string.Empty;
            messagestring = Intent.GetStringExtra("cancel");
            if (!string.IsNullOrEmpty(messagestring))
            {
                negativeoptionstring = messagestring;
            }
            // Only the presence of an "ok" text matters here. When it is non-empty the label is
            // "Ok", and the supplied text itself is not shown.
            messagestring = Intent.GetStringExtra("ok");
            if (!string.IsNullOrEmpty(messagestring))
            {
                positiveoptionstring = "Ok";
            }
            // There are four cases. Only a cancel text gives one button with that label running
            // CancelStub, and only an ok text gives one Ok button. Both give Ok in the negative
            // slot and cancel in the positive slot, and neither gives a single unlabelled button
            // that cancels.
            if (positiveoptionstring.Length == 0 || negativeoptionstring.Length == 0)
            {
                if (positiveoptionstring.Length == 0)
                {
                    PurposeEntryBox.SetNegativeButton(negativeoptionstring, CancelStub);
                }
                else
                {
                    PurposeEntryBox.SetNegativeButton(positiveoptionstring, OkStub);
                }
            }
            else
            {
                PurposeEntryBox.SetNegativeButton(positiveoptionstring, OkStub);
                PurposeEntryBox.SetPositiveButton(negativeoptionstring, CancelStub);
            }
            LoginDialog = PurposeEntryBox.Create();
            LoginDialog.Show();
            // The button is looked up only after Show, because AlertDialog creates its buttons
            // then; the Ok button, when there is one, is enabled only while the field holds text.
            if (positiveoptionstring.Length > 0)
            {
                // The Ok handler is always placed in the negative slot, so that is the slot looked
                // up here.
                OKButton = LoginDialog.GetButton((int)DialogButtonType.Negative);
            }
            if (OKButton != null)
            {
                OKButton.Enabled = ValueObject.Text.Length > 0;
            } 
            // The capitalisation flag is ORed onto whatever input type the type code chose. For
            // "I" with the default true, the field gets ClassNumber together with
            // TextFlagCapCharacters.
            uppercaseonly = Intent.GetBooleanExtra("uppercaseonly", true);
            if (uppercaseonly)
            {
                ValueObject.InputType |= InputTypes.TextFlagCapCharacters;
            }
            else
            {
                ValueObject.InputType |= InputTypes.TextFlagCapSentences;
            }
        }

        /// <summary>
        /// When OnCreate found no Ok button, the positive slot is tried on each text change, and
        /// any button found is then enabled only while the field holds text.
        /// </summary>
        public void AfterTextChanged(IEditable o)
        {
            if (LoginDialog != null)
            {
                if (OKButton == null)
                {
                    OKButton = LoginDialog.GetButton((int)DialogButtonType.Positive);
                }
                if (OKButton != null)
                {
                    OKButton.Enabled = ValueObject.Text.Length > 0;
                }

            }
            
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence cs, int a, int b, int c)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence cs, int a, int b, int c)
        {
        }

        /// <summary>
        /// The typed text is attached as "value" even when the result is Canceled because input was
        /// required and the field was empty.
        /// </summary>
        void OkStub(object o, DialogClickEventArgs e)
        {
            Result result = Result.Ok;
            if (InputRequired && ValueObject.Text.Length == 0)
            {
                result = Result.Canceled;
            }
            Intent answer = new Intent();
            answer.PutExtra("value", ValueObject.Text);
            SetResult(result, answer);
            Finish();
        }

        void CancelStub(object o, DialogClickEventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }
    }

}
