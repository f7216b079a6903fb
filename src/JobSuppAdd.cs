/*
 * Gathers a supplementary request for a job: one free-text entry under a Parts, Labour or Other
 * heading chosen by the "supptype" extra, plus optional photos from the camera or library. Save
 * sends the text through JobSupp.JobSuppRequest. On success, each photo is stamped with the
 * returned time as its SuppReference, saved, and uploaded on a background thread. A Yes/No alert
 * then offers another request: Yes clears the entry and photos and rebuilds the menu in place,
 * while No finishes. GenerateMenu rebuilds the whole menu whenever photos change, reusing the same
 * EntrySection.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq.Expressions;
using System.Web.Services;
using System.Drawing;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Dialog;
using Android.Util;

namespace uk.co.RenbeFen
{
    [Activity(Label = "JobSuppAdd", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (ConfigChanges.ScreenSize | ConfigChanges.Orientation), WindowSoftInputMode = SoftInput.AdjustResize)]
    public class JobSuppAdd : DialogActivity
    {
        /// <summary>
        /// Request codes for child screens. ACTION_SAVESUPPDOOVER is the Yes/No alert shown after a
        /// successful save.
        /// </summary>
        private const int ACTION_PHOTOTAKE = 1;
        private const int ACTION_PHOTOPICK = 2;
        private const int ACTION_PHOTOPICKSTAGE2 = 3;
        private const int ACTION_SAVESUPPDOOVER = 4;

        private KeyServerJob Job;
        /// <summary>
        /// Null when there is no "employee" extra. On save it defaults to a new employee carrying
        /// ConfigMetaData.EmployeeID.
        /// </summary>
        private EmployeeListEmployee Employee = null;

        private string SuppType;
        private string SuppTypeDescription;

        private Section EntrySection;
        private Section ActionsSection;
        private Section PhotoSection;

        private IMenuItem SaveButton;
        private bool AttachedToWindow;

        protected override void OnCreate(Bundle bundle)
        {
            string jobXML = Intent.GetStringExtra("job");
            if (!string.IsNullOrEmpty(jobXML)) Job = new KeyServerJob(jobXML);
            string employee = Intent.GetStringExtra("employee");
            if (!string.IsNullOrEmpty(employee)) Employee = new EmployeeListEmployee(employee);
            string supptype = Intent.GetStringExtra("supptype");
            if (!string.IsNullOrEmpty(supptype)) {
                SuppType = supptype;
                // Maps the type code to the heading text; any other code reads "Unknown". Without
                // a "supptype" extra the description stays null, so the heading becomes just "
                // Supplementary Request".
                switch (SuppType)
                {
                    case "F": SuppTypeDescription = "Parts"; break;
                    case "G": SuppTypeDescription = "Labour"; break;
                    case "H": SuppTypeDescription = "Other"; break;
                    default: SuppTypeDescription = "Unknown"; break;
                }
            }
            string title = Intent.GetStringExtra("title");
            if(!string.IsNullOrEmpty(title))
            {
                Title = title;
            }
            else
            {
                Title = "Supplementary";
            }

            // EntrySection and its single entry are created before base.OnCreate. AttachedToWindow
            // is still false at this point, so AddSuppStub does not rebuild the menu yet.
            EntrySection = InterfaceLayer.Section.NewSection(SuppTypeDescription + " Supplementary Request", null);
            AddSuppStub(this, new EventArgs());
            
            base.OnCreate(bundle);
            ActionBar.DisplayOptions = ActionBarDisplayOptions.ShowHome | ActionBarDisplayOptions.ShowTitle;
        }

        public override void OnAttachedToWindow()
        {
            GenerateMenu();
            Title = Title;
            // Set after the first GenerateMenu, so later AddSuppStub calls know they must rebuild.
            AttachedToWindow = true;
            base.OnAttachedToWindow();
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            // The post-save alert is handled for any result code. Only Ok counts as Yes, so Back
            // or cancel on the alert finishes this screen.
            if (requestCode == ACTION_SAVESUPPDOOVER)
            {
                SaveSuppStubStage2(resultCode == Android.App.Result.Ok);
            }
            else
            {
                if (resultCode == Result.Ok)
                {
                    switch (requestCode)
                    {
                        // The library path's details screen is also started with ACTION_PHOTOTAKE,
                        // so its edited list arrives here just like a camera result.
                        case ACTION_PHOTOTAKE:
                            PhotoTakeCallBack(data);
                            break;
                        case ACTION_PHOTOPICK:
                            PhotoPickCallBack(data);
                            break;
                        case ACTION_PHOTOPICKSTAGE2:
                            PhotoPickCallBackStage2(data);
                            break;
                        default:
                            break;
                    }
                }
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            // Save starts enabled only if an entry already has text; TextEnteredCallBack toggles
            // it as the user types.
            SaveButton = menu.Add("Save");
            SaveButton.SetShowAsAction(ShowAsAction.WithText | ShowAsAction.Always);
            SaveButton.SetEnabled(HasData());
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            // Any item other than Save, including Home, sets Canceled and finishes.
            if (item == SaveButton)
            {
                List<string> Data = new List<string>();
                Data = GetSuppData();
                // Data holds one value per ButtonEntryElement, empty or not, so it has an item
                // whenever the entry exists.
                if (Data.Count > 0)
                {
                    if (Employee == null)
                    {
                        Employee = new EmployeeListEmployee();
                        Employee.ID = ConfigMetaData.EmployeeID;
                    }
                    string resultTime;
                    // A non-null return is treated as success. resultTime, set through the out
                    // parameter, ties the saved photos to this request through SuppReference.
                    if (JobSupp.JobSuppRequest(Job, Employee, Data, SuppType, out resultTime) != null)
                    {
                        SetResult(Result.Ok);
                        foreach (Photo photo in Photos)
                        {
                            photo.SuppReference = resultTime;
                            photo.Save();
                        }
                        // Photos are saved before this thread starts, so the upload can find them.
                        Thread uploadThread = new Thread(delegate ()
                        {
                            MainMenuIcon.UploadImages();
                        });
                        uploadThread.Start();
                        Intent intent = new Intent(this, typeof(YesNoAlert));
                        intent.PutExtra("yes", "Yes");
                        intent.PutExtra("no", "No");
                        intent.PutExtra("title", "Request Submitted");
                        intent.PutExtra("message", "Add another request?");
                        // The answer returns under ACTION_SAVESUPPDOOVER and is passed on to
                        // SaveSuppStubStage2.
                        StartActivityForResult(intent, ACTION_SAVESUPPDOOVER);
                    }
                    else
                    {
                        // On failure the screen stays open with the text and photos kept, so Save
                        // can be pressed again.
                        Intent intent = new Intent(this, typeof(YesNoAlert));
                        intent.PutExtra("yes", "OK");
                        intent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                        StartActivity(intent);
                    }
                }
            }
            else
            {
                //there will be no actual save
                SetResult(Result.Canceled);
                Finish();
            }

            return base.OnMenuItemSelected(featureId, item);
        }

        /// <summary>
        /// Yes empties the shared entry and replaces the photo list before rebuilding; the Ok
        /// result set on save still stands. No finishes with that Ok result.
        /// </summary>
        private void SaveSuppStubStage2(bool yesPressed)
        {
            if (yesPressed)
            {
                //clear out the data and re-generate the menu, we hope not to recreate the activity
                newentry.Value = string.Empty;
                Photos = new PhotoList();
                GenerateMenu();
            }
            else
            {
                Finish();
            }
        }

        /// <summary>
        /// Photos attached to the current request. They appear under Images Added and are saved
        /// only after a successful request.
        /// </summary>
        private PhotoList Photos = new PhotoList();

        /// <summary>
        /// Builds a new root from the persistent EntrySection plus freshly built Actions and Images
        /// sections. Both builders never return null, so all three sections are always added.
        /// Always returns true.
        /// </summary>
        private bool GenerateMenu()
        {
            RootElement root = new RootElement("");
            root.Add(EntrySection);

            Section section = GenerateActions();
            if (section != null)
                root.Add(section);

            section = GenerateImages();
            if (section != null)
                root.Add(section);

            Root = root;
            return true;
        }

        /// <summary>
        /// Photo actions appear only when ConfigMetaData.PhotoFunctions is on, and
        /// Constants.IgnoreCameraStatus offers them whatever the device reports. The section is
        /// returned even when empty.
        /// </summary>
        private Section GenerateActions()
        {
            ActionsSection = InterfaceLayer.Section.NewSection("Actions", null);
            if (ConfigMetaData.PhotoFunctions)
            {
                if (InterfaceLayer.SystemSettings.IsImageLibraryAvailable || Constants.IgnoreCameraStatus)
                {
                    ActionElement selectPhoto = new ActionElement("Add Image From Library", PhotoPickStub);
                    ActionsSection.Add(selectPhoto);
                }
                if (InterfaceLayer.SystemSettings.IsCameraAvailable || Constants.IgnoreCameraStatus)
                {
                    ActionElement takePhoto = new ActionElement("Take An Image", PhotoTakeStub);
                    ActionsSection.Add(takePhoto);
                }
            }

            return ActionsSection;
        }

        private Section GenerateImages()
        {
            // Cells get a null callback, so tapping a thumbnail here only changes the highlight.
            PhotoSection = InterfaceLayer.Section.NewSection("Images Added", null);
            foreach (Photo image in Photos)
            {
                JobImageTableCell imageCell = new JobImageTableCell(image, null);
                PhotoSection.Add(imageCell);
            }

            return PhotoSection;
        }

        /// <summary>
        /// Collects the Value of each ButtonEntryElement, in section order; other element types are
        /// ignored.
        /// </summary>
        private List<string> GetSuppData()
        {
            List<string> Data = new List<string>();
            foreach (Element element in EntrySection.Elements)
            {
                if (element is ButtonEntryElement)
                {
                    ButtonEntryElement bElement = element as ButtonEntryElement;
                    if (bElement != null)
                    {
                        Data.Add(bElement.Value);
                    }
                }
            }
            return Data;
        }

        /// <summary>
        /// True when any EntryElement in the section has non-empty text.
        /// </summary>
        private bool HasData()
        {
            bool output = false;
            foreach (Element element in EntrySection)
            {
                if (element is EntryElement)
                {
                    EntryElement eElement = element as EntryElement;
                    if (eElement != null && !string.IsNullOrEmpty(eElement.Value))
                    {
                        output = true;
                    }
                }
            }
            return output;
        }

        private void PhotoPickStub(object o, EventArgs e)
        {
            var imageIntent = new Intent();
            imageIntent.SetType("image/*");
            imageIntent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(imageIntent, "Select photo"), ACTION_PHOTOPICK);
        }

        /// <summary>
        /// Wraps the picked URI in a one-photo list and opens JobPhotoDetails. The configured
        /// supplementary-request image category is preselected when one is set.
        /// </summary>
        private void PhotoPickCallBack(Intent data)
        {
            Android.Net.Uri uri = data.Data;
            PhotoList pl = new PhotoList();
            Photo p = new Photo(uri, this, true);
            pl.Add(p);
            Intent detailsIntent = new Intent(this, typeof(JobPhotoDetails));
            detailsIntent.PutExtra("photolist", pl.ToXML());
            detailsIntent.PutExtra("job", Job.ToXML());
            if (!string.IsNullOrEmpty(ConfigMetaData.SuppReqImageCategory))
                detailsIntent.PutExtra("startcategory", ConfigMetaData.SuppReqImageCategory);
            StartActivityForResult(detailsIntent, ACTION_PHOTOTAKE);
        }

        private void PhotoPickCallBackStage2(Intent data)
        {
            if (data != null && data.Data != null)
            {
                Photo p = new Photo(data.Data, this, true);
                if (p != null)
                {
                    p.Category = ConfigMetaData.SuppReqImageCategory;
                    Photos.Add(p);
                    GenerateMenu();
                }
            }
        }

        /// <summary>
        /// ImageTakerV2 receives the supplementary-request image category as "startcategory",
        /// passed even when it is empty.
        /// </summary>
        private void PhotoTakeStub(object o, EventArgs e)
        {
            Intent i = new Intent(this, typeof(ImageTakerV2));
            i.PutExtra("job", Job.ToXML());
            i.PutExtra("startcategory", ConfigMetaData.SuppReqImageCategory);
            StartActivityForResult(i, ACTION_PHOTOTAKE);
        }

        /// <summary>
        /// Appends every returned photo to Photos and rebuilds, so they show under Images Added. A
        /// missing or empty "photolist" extra is ignored.
        /// </summary>
        private void PhotoTakeCallBack(Intent data)
        {
            string pllist = data.GetStringExtra("photolist");
            if (!string.IsNullOrEmpty(pllist))
            {
                PhotoList pl = new PhotoList(pllist);
                Photos.Add(pl);
                GenerateMenu();
            }
        }

        /// <summary>
        /// The single text entry of the request; SaveSuppStubStage2 clears its Value to start a new
        /// request.
        /// </summary>
        private ButtonEntryElement newentry;

        private void AddSuppStub(object o, EventArgs e)
        {            
            // No delete callback is passed, so GetView makes the row's button transparent.
            newentry = new ButtonEntryElement(null, "", "", TextEnteredCallBack, null);
            newentry.Hint = "(Type the request here)";
            newentry.Tag = SuppTypeDescription;
            EntrySection.Add(newentry);
            
            if (AttachedToWindow)
            {
                GenerateMenu();
            }
        }

        /// <summary>
        /// Rechecks every entry, not just the changed one, and enables Save when any entry has
        /// text.
        /// </summary>
        private void TextEnteredCallBack(object o, TextChangedEventArgs e)
        {
            bool any = false;
            foreach (EntryElement element in EntrySection)
            {
                if (!string.IsNullOrEmpty(element.Value))
                    any = true;
            }
            SaveButton.SetEnabled(any);
        }

        /// <summary>
        /// EntryElement built on the EntryWithButton layout. It adds an image button and copies
        /// typed text into Value before forwarding the change to an optional caller handler.
        /// </summary>
        private class ButtonEntryElement : EntryElement
        {
            public EventHandler<TextChangedEventArgs> TextChangedEventHandler;
            public Action<ButtonEntryElement> DeleteCallBack;
            private ImageView viewButton;

            public ButtonEntryElement(string title, string placeholder, string value,
                        EventHandler<TextChangedEventArgs> callBack, Action<ButtonEntryElement> deleteCallBack)
                : base(title, value, Resource.Layout.EntryWithButton)
            {
                if (callBack != null)
                    TextChangedEventHandler += callBack;
                if (deleteCallBack != null)
                    DeleteCallBack = deleteCallBack;
            }

            /// <summary>
            /// On finalization, detaches the touch handler from the last bound button and disposes
            /// the element.
            /// </summary>
            ~ButtonEntryElement()
            {
                if (viewButton != null)
                    viewButton.Touch -= ButtonTouchedStub;
                Dispose();
            }

            /// <summary>
            /// Each call rebinds viewButton to the returned view's button and attaches Touch and
            /// TextChanged handlers to the current views.
            /// </summary>
            public override View GetView(Context context, View convertView, ViewGroup parent)
            {
                View v = base.GetView(context, convertView, parent);
                viewButton = v.FindViewById<ImageView>(Resource.Id.button);
                if (viewButton != null)
                {
                    if (DeleteCallBack == null)
                    {
                        viewButton.Alpha = 0;//Now takes up space on screen even though invisble - if visible, gives prompt to take another image when just used image library
                    }
                    viewButton.Touch += ButtonTouchedStub;
                }
                if (_entry != null)
                {
                    _entry.TextChanged += TextChangedStub;
                    _entry.Hint = Hint;
                }
                return v;
            }

            /// <summary>
            /// Value is updated before notifying, so handlers such as TextEnteredCallBack read the
            /// current text.
            /// </summary>
            private void TextChangedStub(object o, TextChangedEventArgs e)
            {
                Value = e.Text.ToString();

                if (TextChangedEventHandler != null && _entry != null)
                {
                    TextChangedEventHandler(o, e);
                }
            }

            /// <summary>
            /// Touching the button does nothing unless a DeleteCallBack was supplied; it then
            /// receives this element.
            /// </summary>
            private void ButtonTouchedStub(object o, EventArgs e)
            {
                if (DeleteCallBack != null)
                {
                    DeleteCallBack(this);
                }
            }
        }
    }
}
