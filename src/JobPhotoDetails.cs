/*
 * Lets the user choose an image category, write notes on each photo passed in as the "photolist"
 * extra, and draw on a photo. The photos are then saved for upload and returned to the caller.
 * OnAttachedToWindow calls GenerateMenu, which builds the element tree and lays every cell out at
 * once in a ScrollView; it runs again after each photo edit. _Photos, _Config, _Category and
 * _PhotoSection are shared by the screen, the edit callback and SaveForUpload, and
 * _UnknownCategory decides whether Upload is enabled. Upload may pass through a storage permission
 * request before SaveForUpload returns the saved photos as XML with Result.Ok.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Dialog;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.IO;
using uk.co.RenbeFen;
using static Android.App.ActionBar;


namespace uk.co.RenbeFen
{
    [Activity(Label = "JobPhotoDetails", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class JobPhotoDetails : Activity
    {
        /// <summary>
        /// Request code 0 serves both as the rationale alert's activity result code and as the
        /// permission request code; the two arrive in different callbacks.
        /// </summary>
        private const int ACTIVITY_PERMISSION = 0;
        private const int ACTIVITY_EDITIMAGE = 1;

        /// <summary>
        /// Starts as an empty job so _Job is not null when no "job" extra is sent.
        /// </summary>
        private KeyServerJob _Job = new KeyServerJob();
        private PhotoList _Photos;
        private ImageServerConfig _Config;
        private RootElement _Category;
        private string _DefaultImageCategory = ConfigMetaData.DefaultImageCategory;
        /// <summary>
        /// True when the chosen category is not found; Upload stays disabled while it holds.
        /// </summary>
        bool _UnknownCategory;
        private Section _PhotoSection;
        private IMenuItem _Upload;

        /// <summary>
        /// Cleared after the first edit comes back, so later edits in this activity are sent with
        /// asksaveconfirm set to false.
        /// </summary>
        bool _AskToConfirmPhotoEditSave = true;
        /// <summary>
        /// Remembered when the drawing activity starts, because its result carries only the drawing
        /// and not which photo it was for.
        /// </summary>
        int _IndexOfPhotoToEdit;

        private RootElement Root;
        private ScrollView sv;

        protected override void OnCreate(Bundle bundle)
        {
            // All extras are read before base.OnCreate; a "title" extra replaces the default
            // title, and "startcategory" replaces the configured default category.
            string xml = Intent.GetStringExtra("job");
            if (!string.IsNullOrEmpty(xml))
            {
                _Job = new KeyServerJob(xml, true, false, false);
            }

            xml = Intent.GetStringExtra("photolist");
            if (!string.IsNullOrEmpty(xml))
            {
                _Photos = new PhotoList(xml, false);
            }

            xml = Intent.GetStringExtra("title");
            if (string.IsNullOrEmpty(xml))
            {
                if (_Job != null)
                {
                    Title = "Images: Job " + _Job.JobNo;
                }
                else
                {
                    Title = "Images";
                }
            }
            else
            {
                Title = xml;
            }

            xml = Intent.GetStringExtra("startcategory");
            if (!string.IsNullOrEmpty(xml))
            {
                _DefaultImageCategory = xml;
            }

            base.OnCreate(bundle);

            ActionBar.DisplayOptions = Android.App.ActionBarDisplayOptions.HomeAsUp | Android.App.ActionBarDisplayOptions.ShowTitle;
        }

        protected override void OnRestart()
        {
            // Each lifecycle step is recorded in the upload status log.
            ConfigMetaData.LastUploadStatus.AddMessage("JobPhotoDetails: OnRestart", "", 1);
            base.OnRestart();
        }


        protected override void OnPause()
        {
            ConfigMetaData.LastUploadStatus.AddMessage("JobPhotoDetails: OnPause", "", 1);
            base.OnPause();
        }

        protected override void OnStop()
        {
            ConfigMetaData.LastUploadStatus.AddMessage("JobPhotoDetails: OnStop", "", 1);
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            ConfigMetaData.LastUploadStatus.AddMessage("JobPhotoDetails: OnDestroy", "", 1);
            base.OnDestroy();
        }


        public override void OnAttachedToWindow()
        {
            GenerateMenu();
            base.OnAttachedToWindow();
        }

        protected override void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            switch (requestCode)
            {
                // The rationale alert has been closed, so the permission is asked for now.
                // SaveForUpload then runs from the permission callback once the answer comes back.
                case (ACTIVITY_PERMISSION):
                    try
                    {
                        ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.WriteExternalStorage }, ACTIVITY_PERMISSION);
                    }
                    catch (Exception ex)
                    {
                        ConfigMetaData.LastUploadStatus.AddMessage("OnActivityResult: " + ex.ToString(), "", 1);
                    }
                    break;

                case (ACTIVITY_EDITIMAGE):
                    if (resultCode == Result.Ok)
                    {
                        // The drawing comes back as XML in the "value" extra; a cancelled edit
                        // leaves the photo unchanged.
                        string xml = data.GetStringExtra("value");
                        EditImageCallBack(new VertexStructure(xml));
                    }
                    break;

                default:
                    break;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                if (requestCode == ACTIVITY_PERMISSION)
                {
                    // Anything other than a single granted result counts as refused; when granted,
                    // the photos are saved for upload and also to the media library.
                    if (grantResults.Length == 1 && grantResults[0] == Permission.Granted)
                    {
                        SaveForUpload(true);
                    }
                    else
                    {
                        // When refused, an alert explains why, and the photos are still saved for
                        // upload, but not to the library.
                        Android.Content.Intent myNewIntent = new Android.Content.Intent(this, typeof(YesNoAlert));
                        myNewIntent.PutExtra("yes", "OK");
                        myNewIntent.PutExtra("message", "Unable to save to Photo Library. User has not given permission.");
                        this.StartActivity(myNewIntent);
                        SetResult(Android.App.Result.Canceled);
                        SaveForUpload();                        
                    }
                }

            }
            catch (Exception ex)
            {
                ConfigMetaData.LastUploadStatus.AddMessage("JobPhotoDetails: OnRequestPermissionResult: " + ex.ToString(), "", 2);
            }
        }


        public override bool OnCreateOptionsMenu(IMenu menu)
        {

            _Upload = menu.Add("Upload");
            // GenerateMenu can run before or after the options menu exists, so the flag is applied
            // here and also in GenerateMenu once _Upload is set.
            _Upload.SetEnabled(!_UnknownCategory);
            _Upload.SetShowAsAction(ShowAsAction.Always | ShowAsAction.WithText);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == _Upload)
            {
                ConfigMetaData.LastUploadStatus.AddMessage("MainMenuIcon: QuickPicStage2CallBack","",2);
                try
                {
                    // Library saving needs storage permission first. When Android says a rationale
                    // should be shown, an alert comes first and the request follows in
                    // OnActivityResult; otherwise the request is made directly. Without library
                    // saving, the photos are saved straight away.
                    if (ConfigMetaData.AlsoSaveImagesToImageLibrary)
                    {
                        if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.WriteExternalStorage))
                        {
                            Android.Content.Intent myNewIntent = new Android.Content.Intent(this, typeof(YesNoAlert));
                            myNewIntent.PutExtra("yes", "OK");
                            myNewIntent.PutExtra("message", "RenbeFen needs access to Storage to save images to the Library.");
                            StartActivityForResult(myNewIntent, ACTIVITY_PERMISSION);
                        }
                        else
                        {
                            ActivityCompat.RequestPermissions(this, new string[] { Manifest.Permission.WriteExternalStorage }, ACTIVITY_PERMISSION);
                        }
                    }
                    else
                    {
                        SaveForUpload();
                    }
                }
                catch (Exception ex)
                {
                    ConfigMetaData.LastUploadStatus.AddMessage(ex.ToString(),"",2);
                }
            }
            else
            {
                // Any other item, such as Home, cancels and closes without saving.
                SetResult(Result.Canceled);
                Finish();
            }

            return true;
        }

        private bool GenerateMenu()
        {
            // Create and prepare the display list
            RootElement jobRoot = new RootElement("");
            _Config = ImageServerConfig.GetConfig();

            if (_Config != null)
            {
                Section category = InterfaceLayer.Section.NewSection("Images Category");

                string selectedCategory = _DefaultImageCategory;
                if (!string.IsNullOrEmpty(selectedCategory))
                {
                    _UnknownCategory = false;
                    // The category is looked up with true and then with false; if neither lookup
                    // finds it, Upload is disabled.
                    ImageServerCategory isc = _Config.GetCategory(selectedCategory, true);
                    if (isc == null)
                    {
                        isc = _Config.GetCategory(selectedCategory, false);
                    }

                    if (isc == null)
                    {
                        _UnknownCategory = true;
                    }
                }

                _Category = new RootElement("Category", new RadioGroup("Category", 2));
                _Category.RadioSelectionChanged += new System.EventHandler(CategoryValueChangedEventHandler);
                Section _CategorySection = new Section();
                // Finds the radio index whose ID matches the selected category; with IDs X, Y, Z
                // and Y selected, this gives 1. With no match it stays -1, nothing is selected,
                // and Upload stays disabled until a category is picked.
                int currentItem = -1;
                foreach (ImageServerCategory isc in _Config.JobCategories.Items)
                {
                    RadioElement re = new RadioElement(isc.Description, "Category");
                    if (selectedCategory == isc.ID) currentItem = _Config.JobCategories.Items.IndexOf(isc);
                    _CategorySection.Add(re);
                }
                _Category.Add(_CategorySection);

                _Category.RadioSelected = currentItem;
                if (currentItem == -1) _UnknownCategory = true;
                if (_Upload != null) _Upload.SetEnabled(!_UnknownCategory);
                category.Add(_Category);
                jobRoot.Add(category);

                _PhotoSection = InterfaceLayer.Section.NewSection("Images Taken");
                if (_Photos != null)
                {
                    foreach (Photo img in _Photos)
                    {
                        // Every photo is marked for saving on each rebuild, including the rebuild
                        // after an edit.
                        img.RecordView = true; // Start of with the images being saved for upload
                        // The photo's index in _Photos travels with the entry so an edit can be
                        // written back to the same slot.
                        PhotoDetailsEntry bde = new PhotoDetailsEntry(img, _Photos.IndexOf(img), EditImageStub);
                        bde.AllowDelete = true;
                        _PhotoSection.Add(bde);
                    }
                    jobRoot.Add(_PhotoSection);
                }
                // Root must be set before ProcessMenuToScrollView, which builds its adapter from
                // it.
                Root = jobRoot;

                ProcessMenuToScrollView();
            }
            else
            {
                // A null config is reported as a network error and the activity finishes without
                // building the screen.
                Android.Content.Intent myNewIntent = new Android.Content.Intent(this, typeof(YesNoAlert));
                myNewIntent.PutExtra("yes", "OK");
                myNewIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                this.StartActivity(myNewIntent);
                Finish();
            }
            return true;
        }

        private class PhotoDetailsEntry : EntryElement
        {
            private ImageView _ImgView;
            public Photo Image { get; set; }
            private int _IndexInList;
            private Action<Photo, int> _EditPressed;
            public bool AllowDelete { get; set; }

            /// <summary>
            /// The photo's existing notes become the entry's starting value.
            /// </summary>
            public PhotoDetailsEntry(Photo inputPhoto, int indexInList, Action<Photo, int> editPressed) : base(string.Empty, inputPhoto.Notes, Resource.Layout.NoteViewEntry)
            {
                Image = inputPhoto;
                KeyboardType = UIKeyboardType.Default;
                Hint = "Notes";
                Caption = string.Empty;
                _IndexInList = indexInList;
                _EditPressed = editPressed;
            }

            /// <summary>
            /// The finalizer leaves the photo alone, since the same Photo object is still held in
            /// _Photos.
            /// </summary>
            ~PhotoDetailsEntry()
            {
            }

            public void OnFocusChangeStub(object o, Android.Views.View.FocusChangeEventArgs e)
            {
                ((View)(EditText)o).Activated = e.HasFocus;
            }

            public override View GetView(Context context, View convertView, ViewGroup parent)
            {
                View cell = base.GetView(context, convertView, parent);

                _ImgView = cell.FindViewWithTag("Photo") as ImageView;
                if (_ImgView != null)
                {
                    _ImgView.SetImageBitmap(Image.Image.Thumbnail);
                    // Tapping the thumbnail starts the edit for this photo through the callback
                    // given at construction.
                    _ImgView.Click += EditPressedStub;
                }

                EditText et = cell.FindViewById<EditText>(Resource.Id.entry_textfield);
                if (et != null)
                {              
                    // Notes are copied into the Photo on each change, so they survive the rebuild
                    // of the screen after an edit.
                    et.TextChanged += OnTextChangedStub;
                }
                return cell;
            }

            private void EditPressedStub(object sender, System.EventArgs e)
            {
                if (_EditPressed != null) _EditPressed(Image, _IndexInList);
            }

            private void OnTextChangedStub(object o, Android.Text.TextChangedEventArgs e)
            {
                Image.Notes = ((EditText)o).Text.ToString();
            }
        }

        private void CategoryValueChangedEventHandler(object sender, EventArgs e)
        {
            _UnknownCategory = false;
            // Choosing any category makes Upload possible.
            _Upload.SetEnabled(true);
        }

        private void EditImageStub(Photo selectedPhoto, int indexOfSelectedItem)
        {
            // Start the drawing activity
            _IndexOfPhotoToEdit = indexOfSelectedItem;
            Intent myNewIntent = new Intent(this, typeof(TouchPainter));
            // The drawing starts from an empty VertexStructure, with the photo as background and a
            // fixed legend of five labels.
            myNewIntent.PutExtra("legend", new string[] { "Scratch", "Rust", "Accident", "Chip", "Dent" });
            myNewIntent.PutExtra("title", "Edit Photo");
            myNewIntent.PutExtra("vertexstructure", new VertexStructure().ToXML(""));
            myNewIntent.PutExtra("background", selectedPhoto.ToXML("", false));
            myNewIntent.PutExtra("asksaveconfirm", _AskToConfirmPhotoEditSave);
            StartActivityForResult(myNewIntent, ACTIVITY_EDITIMAGE);
        }

        private void EditImageCallBack(VertexStructure drawing)
        {
            _AskToConfirmPhotoEditSave = false;
            Bitmap originalImage = _Photos[_IndexOfPhotoToEdit].Image.Value;
            if (originalImage != null)
            {
                // The edit is drawn onto a new ARGB_8888 bitmap the size of the original, with the
                // original copied in first.
                Bitmap editedImage = Bitmap.CreateBitmap(originalImage.Width, originalImage.Height, Bitmap.Config.Argb8888);
                Canvas canvas = new Canvas(editedImage);
                canvas.DrawBitmap(originalImage, null, new Rect(0, 0, originalImage.Width, originalImage.Height),null);

                Paint paint = new Paint();
                paint.StrokeWidth = 10f;

                foreach (Line l in drawing.Lines)
                {
                    // Colour channels arrive as fractions and are scaled by 255; the same 10-pixel
                    // stroke is used for every line.
                    paint.Color = Color.Argb((int)(l.a * 255), (int)(l.r * 255), (int)(l.g * 255), (int)(l.b * 255));
                    foreach (InterfaceLayer.Point p1 in l.Path)
                    {
                        int idx = l.Path.IndexOf(p1);
                        // Each point is joined to the next, so a path of n points gives n-1
                        // segments, and the last point starts none.
                        if (idx < l.Path.Count - 1)
                        {
                            InterfaceLayer.Point p2 = l.Path[idx + 1];

                            // Points are fractions of the image size; on an 800 by 600 image,
                            // (0.25, 0.5) maps to (200, 300).
                            PointF _p1 = new PointF(p1.X * originalImage.Width, p1.Y * originalImage.Height);
                            PointF _p2 = new PointF(p2.X * originalImage.Width, p2.Y * originalImage.Height);

                            canvas.DrawLine(_p1.X, _p1.Y, _p2.X, _p2.Y, paint);
                        }
                    }
                }
                // The edited image replaces the photo in _Photos at the remembered index.
                _Photos[_IndexOfPhotoToEdit].Image = new InterfaceLayer.Image(editedImage);
                originalImage.Recycle();
                editedImage.Recycle();
                canvas.Dispose();
                paint.Dispose();
            }
            // The rebuild shows the new thumbnail; it also runs when the photo had no bitmap.
            GenerateMenu();
        }

        private void SaveForUpload(bool SaveToLibraryPermission = false)
        {
            PhotoList images = new PhotoList();
            string imageSource = string.Empty;
            try
            {
                // Each entry has its own try, so a failing photo is logged with its file name and
                // the rest are still processed.
                foreach (PhotoDetailsEntry pde in _PhotoSection)
                {
                    try
                    {
                        if (pde.Image.RecordView)
                        {
                            imageSource = pde.Image.PhotoFileName;
                            pde.Image.JobNo = _Job.JobNo;
                            // The category comes from the current radio selection. It is stamped
                            // on every photo being saved, together with the job number and the
                            // notes typed into the entry.
                            ImageServerCategory isc = _Config.JobCategories.Items[_Category.RadioSelected];
                            pde.Image.CategoryName = isc.Description;
                            pde.Image.Category = isc.ID;
                            pde.Image.Notes = pde.Value;
                            pde.Hint = "Notes";
                            pde.Caption = "Notes";
                            pde.Image.Save();
                            images.Add(pde.Image);
                            ConfigMetaData.LastUploadStatus.AddMessage("Saved Image To RenbeFen Storage For Upload", imageSource, 0);
                        }
                        // The library copy needs both the setting and granted permission, and is
                        // made for every entry, whether or not it was saved for upload.
                        if (ConfigMetaData.AlsoSaveImagesToImageLibrary & SaveToLibraryPermission)
                        {
                            try
                            {
                                // Inserts the bitmap into the media store, then broadcasts a media
                                // scan for the returned URI.
                                var url = Android.Provider.MediaStore.Images.Media.InsertImage(this.ContentResolver, pde.Image.Image.Value, pde.Image.Image.FileName, "Job " + _Job.JobNo + " Category " + pde.Image.CategoryName +" Filename " + pde.Image.Image.FileName);

                                Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
                                mediaScanIntent.SetData(Android.Net.Uri.Parse(url));
                                this.SendBroadcast(mediaScanIntent);
                            }
                            catch (Exception e2)
                            {
                                System.Console.WriteLine("Exception saving to Photo Library Type 2: " + e2.Message + e2.StackTrace);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ConfigMetaData.LastUploadStatus.AddMessage("JobPhotoDetails: SaveForUpload Individual Loop: "+ex.ToString(), imageSource,2);
                    }
                }
            }
            catch (Exception ex)
            {
                ConfigMetaData.LastUploadStatus.AddMessage("JobPhotoDetails: SaveForUpload Global: "+ ex.ToString(),imageSource, 2);
            }
            Intent returnIntent = new Intent();
            // Only photos saved in the loop are returned; when none were saved, the list is empty.
            returnIntent.PutExtra("photolist", images.ToXML("", false));

            SetResult(Result.Ok, returnIntent);
            Finish();
        }

        private void ProcessMenuToScrollView()
        {
            // Every cell is created at once from the adapter and stacked in a vertical layout
            // inside a ScrollView. Each is a fresh view because no convertView is given, and each
            // call replaces the whole content view.
            DialogAdapter adapter = new DialogAdapter(this, Root);
            sv = new ScrollView(this);
            sv.SetBackgroundColor(Color.White);
            sv.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            LinearLayout container = new Android.Widget.LinearLayout(this);
            container.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            container.Orientation = (Android.Widget.Orientation)Orientation.Vertical;

            for (int i = 0, c = adapter.Count; i < c; ++i)
            {
                View cell = adapter.GetView(i, null, container);
                if (cell != null) container.AddView(cell);
            }
            sv.AddView(container);

            SetContentView(sv);
        }

    }

}
