/*
 * Runs the job image screens. JobPhotoMenu offers library, camera and view actions for one job.
 * JobPhotoView lists the job's images grouped by category, and JobImageTableCell draws each image
 * as a touchable row. Job, event and photo data pass between activities as XML string extras and
 * come back through OnActivityResult, keyed by request-code constants. When the "justreturnimages"
 * extra is set, new photos are kept in memory and returned to the caller as XML. Otherwise each
 * photo is saved and a new thread runs MainMenuIcon.UploadImages. A Result.FirstUser result is
 * handed up the activity stack by setting the same result and finishing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Dialog;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics.Drawables;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// Jobs images menu.
    /// </summary>
    [Activity(Label = "JobPhotoMenu", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (ConfigChanges.ScreenSize | ConfigChanges.Orientation))]
    public class JobPhotoMenu : DialogActivity
    {
        /// <summary>
        /// Request codes for StartActivityForResult, matched in OnActivityResult. A result for
        /// ACTIVITY_PHOTOVIEW falls to the default case and does nothing.
        /// </summary>
        private const int ACTIVITY_NONE = -1;
        private const int ACTIVITY_PHOTOTAKE = 1;
        private const int ACTIVITY_PHOTOPICK = 2;
        private const int ACTIVITY_PHOTOPICKSTAGE2 = 3;
        private const int ACTIVITY_PHOTOVIEW = 4;

        private KeyServerJob Job;
        private Event CurrentEvent;
        /// <summary>
        /// Read from the "justreturnimages" extra. When true, new images are added to photos and
        /// returned to the caller instead of being saved and uploaded one by one.
        /// </summary>
        private bool justReturnImages;
        /// <summary>
        /// Seeded from the "photolist" extra, or empty when it is missing, so it is never null
        /// after OnCreate. In return mode it is also passed to JobPhotoView as the "photos" extra.
        /// </summary>
        private PhotoList photos;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            ActionBar.DisplayOptions = ActionBarDisplayOptions.ShowHome | ActionBarDisplayOptions.ShowTitle;
            // Job stays null if the extra is missing, but OnAttachedToWindow reads Job.JobNo and
            // the stub handlers call Job.ToXML, so callers must supply it.
            string jobXML = Intent.GetStringExtra("job");
            if (!string.IsNullOrEmpty(jobXML)) Job = new KeyServerJob(jobXML);
            string eventXML = Intent.GetStringExtra("event");
            if (!string.IsNullOrEmpty(eventXML)) CurrentEvent = new Event(eventXML, null);
            justReturnImages = Intent.GetBooleanExtra("justreturnimages", false);
            string photosXML = Intent.GetStringExtra("photolist");
            if (!string.IsNullOrEmpty(photosXML)) photos = new PhotoList(photosXML);
            else photos = new PhotoList();

            // Root starts as an empty element here; GenerateMenu fills it once the window is
            // attached.
            Root = new RootElement("");
        }

        public override void OnAttachedToWindow()
        {
            // The menu is rebuilt and a fresh adapter is bound on each attach, so the offered
            // actions follow the current camera and library availability.
            GenerateMenu();
            ListView.Adapter = new DialogAdapter(this, Root, ListView);
            Title = "Job " + Job.JobNo + "  Images";

            base.OnAttachedToWindow();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // FirstUser from a child screen means "back to the main menu". This activity sets the
            // same code for its own caller and finishes.
            if (resultCode == Result.FirstUser)
            {
                SetResult(Result.FirstUser);
                Finish();
            }
            base.OnActivityResult(requestCode, resultCode, data);
            // Only Ok results are acted on; a cancelled child screen leaves this menu unchanged.
            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case ACTIVITY_PHOTOTAKE:
                        TakeImageCallBack(new PhotoList(data.GetStringExtra("photolist")));
                        break;
                    // Picking from the library takes two stages. The chosen content URI is wrapped
                    // in a one-photo list and sent to JobPhotoDetails, whose edited list returns
                    // under ACTIVITY_PHOTOPICKSTAGE2.
                    case ACTIVITY_PHOTOPICK:
                        Intent detailsIntent = new Intent(this, typeof(JobPhotoDetails));
                        PhotoList plist = new PhotoList();
                        Photo p = new Photo(data.Data, this, true);
                        plist.Add(p);
                        detailsIntent.PutExtra("photolist", plist.ToXML());
                        detailsIntent.PutExtra("job", Job.ToXML());
                        StartActivityForResult(detailsIntent, ACTIVITY_PHOTOPICKSTAGE2);
                        break;
                    case ACTIVITY_PHOTOPICKSTAGE2:
                        AddImageFromLibraryStage2(new PhotoList(data.GetStringExtra("photolist")));
                        break;
                    default:
                        break;
                }
            }
        }

        public override void OnBackPressed()
        {
            // In return mode, the collected photos go back as the "photolist" extra with Result.Ok
            // before the screen closes.
            if (justReturnImages)
            {
                Intent intent = new Intent();
                intent.PutExtra("photolist", photos.ToXML());
                SetResult(Result.Ok, intent);
                Finish();
            }

            base.OnBackPressed();
        }

        /// <summary>
        /// Any action-bar item, including Home, closes the screen. In return mode the collected
        /// photos are first set as the Ok result, as on Back.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (justReturnImages)
            {
                Intent intent = new Intent();
                intent.PutExtra("photolist", photos.ToXML());
                SetResult(Result.Ok, intent);
                Finish();
            }
            Finish();
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Clears and reuses the existing Root when there is one, then builds a single section.
        /// Library and camera entries depend on SystemSettings, while View Existing Images is
        /// always added. Always returns true.
        /// </summary>
        private bool GenerateMenu()
        {
            if (Root == null)
            {
                Root = new RootElement("");
            }
            else
            {
                Root.Clear();
            }

            Section MenuSection = InterfaceLayer.Section.NewSection(null, null);
            if (InterfaceLayer.SystemSettings.IsImageLibraryAvailable)
            {
                MenuSection.Add(new ActionElement("Add Image From Library", AddImageFromLibraryStub));
            }
            if(InterfaceLayer.SystemSettings.IsCameraAvailable)
            {
                MenuSection.Add(new ActionElement("Take An Image", TakeImageStub));
            }
            
            MenuSection.Add(new ActionElement("View Existing Images", ViewExistingImagesStub));
            Root.Add(MenuSection);

            return true;
        }

        private void AddImageFromLibraryStub(object o, EventArgs e)
        {
            Intent intent = new Intent();
            intent.SetType("image/*");
            intent.SetAction(Intent.ActionGetContent);
            StartActivityForResult(Intent.CreateChooser(intent, "Select Picture"), ACTIVITY_PHOTOPICK);
        }

        /// <summary>
        /// Receives the photos returned by JobPhotoDetails. In return mode they are added to
        /// photos. Otherwise each is saved and the pending-image upload starts on a new thread, off
        /// the UI thread.
        /// </summary>
        private void AddImageFromLibraryStage2(PhotoList input)
        {
            if (input != null)
            {
                if (justReturnImages)
                {
                    photos.Add(input);
                }
                else
                { 
                    foreach (Photo p in input)
                    {
                        p.Save();
                    }
                    Thread uploadThread = new Thread(delegate ()
                    {
                        MainMenuIcon.UploadImages();
                    });
                    uploadThread.Start();
                }
            }
        }

        private void AddImageFromLibraryCallBack(Photo p)
        {
            if (p != null)
            {
                if (justReturnImages)
                {
                    photos.Add(p);
                }
                else
                { 
                    p.Save();
                    Thread uploadThread = new Thread(delegate ()
                    {
                        MainMenuIcon.UploadImages();
                    });
                    uploadThread.Start();
                }
            }
        }

        /// <summary>
        /// Starts ImageTakerV2 for this job. Its Ok result carries a "photolist" extra, which is
        /// handled by TakeImageCallBack.
        /// </summary>
        private void TakeImageStub(object o, EventArgs e)
        {
            Intent i = new Intent(this, typeof(ImageTakerV2));
            i.PutExtra("job", Job.ToXML());
            StartActivityForResult(i, ACTIVITY_PHOTOTAKE);
        }

        /// <summary>
        /// Adds or saves each returned photo. Outside return mode the upload thread starts even
        /// when pl is null, so earlier pending images are still sent.
        /// </summary>
        private void TakeImageCallBack(PhotoList pl)
        {
            if (pl != null)
            {
                foreach (Photo p in pl)
                {
                    if (justReturnImages)
                    {
                        photos.Add(p);
                    }
                    else
                    {
                        p.Save();
                    }
                }
            }
            if (!justReturnImages)
            {
                Thread uploadThread = new Thread(MainMenuIcon.UploadImages);
                uploadThread.Start();
            }
        }

        /// <summary>
        /// Opens JobPhotoView with the job, the event if there is one, and in return mode the
        /// in-memory photos, so unsaved images can be shown. With neither an event nor photos,
        /// JobPhotoView fetches the job's images itself.
        /// </summary>
        private void ViewExistingImagesStub(object o, EventArgs e)
        {
            Intent i = new Intent(this, typeof(JobPhotoView));
            i.PutExtra("job", Job.ToXML());
            if (CurrentEvent != null)
            {
                i.PutExtra("event", CurrentEvent.ToXML());
            }
            if (justReturnImages)
            {
                i.PutExtra("photos", photos.ToXML());
            }
            StartActivityForResult(i, ACTIVITY_PHOTOVIEW);
        }
    }


    /// <summary>
    /// Lists a job's images, grouped by category, as a scrolling set of rows, and opens
    /// ViewIndividualPhoto for a tapped image.
    /// </summary>
    [Activity(Label = "JobPhotoView", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = (ConfigChanges.ScreenSize | ConfigChanges.Orientation))]
    public class JobPhotoView : Activity
    {
        private const int ACTIVITY_IMAGEVIEWED = 1;
        private KeyServerJob Job;
        private Event CurrentEvent;
        /// <summary>
        /// A null value means no source was given; GenerateMenu then fetches the images from the
        /// job asynchronously.
        /// </summary>
        private PhotoList Photos;

        private IMenuItem MainMenuButton;
        /// <summary>
        /// The last tapped photo, used by ImageViewedCallBack both before and after
        /// ViewIndividualPhoto runs.
        /// </summary>
        private Photo currentPhoto;


        RootElement Root;

        protected override void OnCreate(Bundle bundle)
        {
            // Photo sources are checked in order: the explicit "photos" extra, then the event's
            // photos (possibly an empty list). Otherwise Photos is left null for a server fetch.
            string job = Intent.GetStringExtra("job");
            if (!string.IsNullOrEmpty(job)) Job = new KeyServerJob(job);
            string ev = Intent.GetStringExtra("event");
            if (!string.IsNullOrEmpty(ev)) CurrentEvent = new Event(ev, null);
            if (!string.IsNullOrEmpty(Intent.GetStringExtra("photos")))
                Photos = new PhotoList(Intent.GetStringExtra("photos"));
            else if (CurrentEvent != null)
            {
                Photos = new PhotoList();
                if (CurrentEvent.Photos != null)
                    Photos.Add(CurrentEvent.Photos);
            }
            base.OnCreate(bundle);
            ActionBar.DisplayOptions = ActionBarDisplayOptions.ShowHome | ActionBarDisplayOptions.ShowTitle;
        }

        /// <summary>
        /// Declared async void so the fetch in GenerateMenu can be awaited. A list already known to
        /// be empty shows "No Images Found" and finishes without building anything.
        /// </summary>
        public async override void OnAttachedToWindow()
        {
            if (Photos != null && Photos.Count == 0)
            {
                Intent intent = new Intent(this, typeof(YesNoAlert));
                intent.PutExtra("yes", "OK");
                intent.PutExtra("message", "No Images Found");
                StartActivity(intent);
                Finish();
            }
            else
            {
                // base.OnAttachedToWindow runs only after GenerateMenu completes, and is skipped
                // on the empty-list path.
                await GenerateMenu();
                Title = "Images: Job " + Job.JobNo;
                base.OnAttachedToWindow();
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A FirstUser result from ViewIndividualPhoto is handed to this screen's caller before
            // finishing.
            if (resultCode==Result.FirstUser)
            {
                SetResult(Result.FirstUser);
                Finish();
            }
            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case ACTIVITY_IMAGEVIEWED:
                        ImageViewedCallBack();
                        break;
                    default:
                        break;
                }
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {          
            MainMenuButton = menu.Add("Main Menu");
            MainMenuButton.SetShowAsActionFlags(ShowAsAction.WithText | ShowAsAction.Always);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Any item closes this view. Only Main Menu sets FirstUser, which makes the callers close
        /// back to the main menu as well.
        /// </summary>
        public override bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            if (item == MainMenuButton)
            {
                SetResult(Result.FirstUser);
            }
            Finish();
            return base.OnMenuItemSelected(featureId, item);
        }

        /// <summary>
        /// Records a view under ConfigMetaData.UserNameView only for photos flagged RecordView. The
        /// record is skipped when a logged-in user holds the WorkshopControl permission.
        /// </summary>
        private void ImageViewedCallBack()
        {
            if (currentPhoto.RecordView)
            {
                if (!ConfigMetaData.LoggedIn || !ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl))
                {
                    currentPhoto.ImageViewed(ConfigMetaData.UserNameView);
                }
            }
        }

        /// <summary>
        /// Returns true once a menu is built. It returns false for an empty list or a failed fetch;
        /// both show an alert and finish the activity.
        /// </summary>
        private async Task<bool> GenerateMenu()
        {
            bool output = false;
            if (Photos == null)
            {
                // A WorkingAlert stays up while Job.GetImagesAsync runs. A null result falls
                // through to the network-error branch below.
                WorkingAlert wait = new WorkingAlert();
                wait.Context = this;
                await wait.Show("Receiving Images, Please Wait", null);
                Photos = await Job.GetImagesAsync(false);
                await wait.Hide();
            }
            if (Photos != null)
            {
                if (Photos.Count == 0)
                {
                    Intent intent = new Intent(this, typeof(YesNoAlert));
                    intent.PutExtra("yes", "OK");
                    intent.PutExtra("message", "No Images Found");
                    StartActivity(intent);
                    Finish();
                    return false;
                }

                RootElement root = new RootElement("Images: Job " + Job.JobNo);

                // Sentinel caption meaning no real category section has been started yet.
                string category = "kwyjibo";

                // Sections start at every change of CategoryName in SortOrder order. For example,
                // categories A, A, B, A give three sections: A, B, A.
                Photos.Sort(delegate (Photo p1, Photo p2)
                {
                    return p1.SortOrder.CompareTo(p2.SortOrder);
                });

                Section currentSection = InterfaceLayer.Section.NewSection(category, null);
                foreach (Photo p in Photos)
                {
                    if (p.CategoryName != category)
                    {
                        // Only the sentinel section is dropped, at the first real category; every
                        // later section is added when the next category begins.
                        if (currentSection.Caption != "kwyjibo")
                        {
                            root.Add(currentSection);
                        }
                        currentSection = InterfaceLayer.Section.NewSection(p.CategoryName, null);
                        category = p.CategoryName;
                    }

                    JobImageTableCell cell = new JobImageTableCell(p, CallBack);
                    currentSection.Add(cell);
                }
                // The last open section is added here, because the loop only adds a section when
                // the following category starts.
                if (currentSection.Caption != "kwyjibo")
                {
                    root.Add(currentSection);
                    Root = root;
                    ProcessMenuToScrollView();
                }
                output = true;
            }
            else
            {
                Intent intent = new Intent(this, typeof(YesNoAlert));
                intent.PutExtra("yes", "OK");
                intent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                StartActivity(intent);
                Finish();
            }
            return output;
        }

        /// <summary>
        /// Records the view first, then opens ViewIndividualPhoto. If that screen returns Ok,
        /// ImageViewedCallBack runs again for currentPhoto.
        /// </summary>
        private void CallBack(Photo p)
        {
            currentPhoto = p;
            Intent i = new Intent(this, typeof(ViewIndividualPhoto));
            i.PutExtra("photo", p.ToXML());
            ImageViewedCallBack();
            StartActivityForResult(i, ACTIVITY_IMAGEVIEWED);
        }

        private ScrollView sv;
        /// <summary>
        /// Lays out every adapter row in a vertical LinearLayout inside a ScrollView rather than a
        /// ListView. Each row view is therefore created once, with a null convertView and no
        /// recycling.
        /// </summary>
        private void ProcessMenuToScrollView()
        {
            var ListAdapter = new DialogAdapter(this, Root, null);

            sv = new ScrollView(this);
            sv.SetBackgroundColor(Android.Graphics.Color.White);
            // -1 is MatchParent, so the scroll view and the layout fill the screen width and
            // height.
            sv.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);
            LinearLayout layout = new LinearLayout(this);
            layout.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);
            layout.Orientation = Orientation.Vertical;
            int count = ListAdapter.Count;
            for (int i = 0; i < count; i++)
            {
                // Rows for which the adapter returns null are skipped.
                View v = ListAdapter.GetView(i, null, layout);

                if (v != null)
                {
                    layout.AddView(v);
                }
            }
            sv.AddView(layout);
            SetContentView(sv);
        }
    }

    /// <summary>
    /// Dialog element that shows one photo as a row with its thumbnail, caption and notes, and
    /// passes the photo to CallBack when the row is tapped.
    /// </summary>
    public class JobImageTableCell : Element
    {
        public Photo Image { get; set; }
        public Action<Photo> CallBack { get; set; }

        public JobImageTableCell (Photo image , Action<Photo> callBack)
            : base ("")
        {
            this.Image = image;
            this.CallBack = callBack;
        }

        /// <summary>
        /// Reuses convertView only when it is a JobImageTableView, updating its photo and callback;
        /// any other view type is replaced by a new row.
        /// </summary>
        public override View GetView(Context context, View convertView, ViewGroup parent)
        {
            JobImageTableView cell = null;
            if (convertView != null && convertView is JobImageTableView)
            {
                cell = convertView as JobImageTableView;
            }

            if (cell == null)
            {
                cell = new JobImageTableView(context, this.Image, this.CallBack);
            }
            else
            {
                cell.Image = this.Image;
                cell.CallBack = this.CallBack;
            }
            return cell;
        }

        /// <summary>
        /// Custom-drawn row view holding the thumbnail bitmap and the paints used by Draw.
        /// </summary>
        private class JobImageTableView : View
        {
            private Photo _Image;
            public Photo Image
            {
                get
                {
                    return _Image;
                }
                set
                {
                    // sourceImage changes only when the new photo has image data, and then it
                    // holds that photo's Thumbnail.
                    _Image = value;
                    if (_Image != null && _Image.Image != null && _Image.Image.Value != null)
                    {
                        sourceImage = _Image.Image.Thumbnail;
                    }
                }
            }

            public Paint textPainter1;
            public Paint linePainter;
            private Bitmap sourceImage;

            public Action<Photo> CallBack {get;set;}

            public JobImageTableView(Context c, Photo image, Action<Photo> callBack)
                : base(c)
            {
                this.Image = image;
                this.CallBack = callBack;
                Initialize();
            }

            /// <summary>
            /// Recycles the cached thumbnail when the row is finalized; any exception is swallowed
            /// so finalization cannot throw.
            /// </summary>
            ~JobImageTableView()
            {
                try
                {
                    if (sourceImage != null && !sourceImage.IsRecycled)
                        sourceImage.Recycle();
                }
                catch (Exception)
                {}
            }

            /// <summary>
            /// Mirrors the colour passed to SetBackgroundColor, so TouchedStub can skip a repaint
            /// when the colour would not change.
            /// </summary>
            private Color lastColorState = Color.White;

            /// <summary>
            /// Turns the row cyan on press and white on cancel or release, and fires CallBack only
            /// on release. Move and other actions keep the current colour.
            /// </summary>
            private void TouchedStub(object o, TouchEventArgs e)
            {
                Color backColor = lastColorState;
                switch (e.Event.Action)
                {
                    case MotionEventActions.Down:
                        backColor = Color.Cyan;
                        break;
                    case MotionEventActions.Cancel:
                        backColor = Color.White;
                        break;
                    case MotionEventActions.Up:
                        backColor = Color.White;
                        if (CallBack != null)
                        {
                            CallBack(this.Image);
                        }
                        break;
                }
                if (backColor != lastColorState)
                    SetBackgroundColor(backColor);
            }

            /// <summary>
            /// Overridden so that every background change, including the one made in Initialize,
            /// updates lastColorState.
            /// </summary>
            public override void SetBackgroundColor(Color color)
            {
                lastColorState = color;
                base.SetBackgroundColor(color);
            }

            /// <summary>
            /// The minimum row height is twice Constants.JobCellHeightInches, converted to pixels.
            /// </summary>
            private void Initialize()
            {
                this.Touch += new EventHandler<TouchEventArgs>(TouchedStub);
                textPainter1 = new Paint();
                textPainter1.AntiAlias = true;
                textPainter1.Color = Color.Black;
                textPainter1.SubpixelText = true;
                SetBackgroundColor(Color.White);
                SetMinimumHeight(InterfaceLayer.VisualElements.InchesToPixels((Constants.JobCellHeightInches * 2)));
                linePainter = new Paint();
                linePainter.Color = Color.Gray;
                linePainter.AntiAlias = true;
            }

            /// <summary>
            /// Layout is relative to the row height h. A grey line runs along the bottom pixel row,
            /// and the thumbnail fills a square inset by 0.02h on each side. Two text lines sit at
            /// x = 1.05h, size 0.2h, with baselines at 0.25h and 0.65h. For example, h = 200 gives
            /// a thumbnail from 4 to 196, text at x = 210, baselines 50 and 130, and size 40.
            /// </summary>
            public override void Draw(Canvas canvas)
            {
                base.Draw(canvas);
                {
                    canvas.DrawLine(Left, (this.Height - 1), Right, (this.Height - 1), linePainter);
                }
                float offset = (this.Height) * 0.02f;
                if (sourceImage != null)
                {
                    // If the cached bitmap has been recycled, Thumbnail is set to null and read
                    // again to get a replacement bitmap before drawing.
                    if (sourceImage.IsRecycled)
                    {
                        Image.Image.Thumbnail = null;
                        sourceImage = Image.Image.Thumbnail;
                    }
                    RectF r = new RectF(offset, offset, this.Height - offset, this.Height - offset);
                    canvas.DrawBitmap(sourceImage, null, r, textPainter1);
                }
                
                //Draw text
                textPainter1.TextSize = (this.Height) * 0.2f;
                canvas.DrawText(Image.Caption, (this.Height * 1.05f), (this.Height * 0.25f), textPainter1);
                canvas.DrawText(Image.Notes, (this.Height * 1.05f), (this.Height * 0.65f), textPainter1);
            }
        }   
    }
}
