/*
 * Opens one photo or document described by the intent's "photo" extra in another app, then closes
 * itself. A photo with no URL is saved as an HTML page and opened as text/html through the
 * fileserver content URI. A photo with a URL has its document downloaded through a KeyServerJob,
 * written as a .pdf file, and opened as application/pdf. OnCreate always ends by calling Finish,
 * so this activity shows no screen of its own.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Environment = Android.OS.Environment;
using IO = Java.IO;
using Android.Net;
using Android.Webkit;
using Java.Security;
using Android.Provider;
using Android.Content.Res;

namespace uk.co.RenbeFen
{
    [Activity(Label = "ViewIndividualPhoto", ScreenOrientation = Android.Content.PM.ScreenOrientation.Sensor, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ViewIndividualPhoto : Activity
    {
        /// <summary>
        /// Built from the "photo" extra; the code below dereferences it, so the extra must be
        /// present.
        /// </summary>
        Photo Image;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
            string photo = Intent.GetStringExtra("photo");
            if (photo != null)
            {
                Image = new Photo(photo, false);
            }

            // The job object only carries the request: its JobNo is set to the photo's URL value
            // before DownloadDocument is called.
            KeyServerJob jobBinary = new KeyServerJob();

            byte[] bytes;

            Android.Net.Uri uri;
            string httpGetMimeType;

            if (Image.URL == null)
            {
                // SaveHTML gets the content URI as text, and its return value is appended to that
                // URI as the path.
                Android.Net.Uri u = Android.Net.Uri.WithAppendedPath(fileserver.CONTENT_URI, Image.SaveHTML(fileserver.CONTENT_URI.ToString()));
                uri = u;
                httpGetMimeType = "text/html";
            }
            else
            {
                jobBinary.JobNo = Image.URL.Value;
                bytes = jobBinary.DownloadDocument("JobDoc");

                // A null download means failure: an alert is shown and the activity ends early.
                if (bytes != null)
                {
                    // The file name written here (image name plus ".pdf") must match the path
                    // appended to the content URI below, or the viewer finds no file.
                    System.IO.FileStream stream = new System.IO.FileStream(Image.Image.FullFileName + ".pdf", System.IO.FileMode.Create);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Close();
                }
                else
                {
                    Intent failIntent = new Intent(this, typeof(YesNoAlert));
                    failIntent.PutExtra("yes", "OK");
                    failIntent.PutExtra("title", "Unable to view image.");
                    failIntent.PutExtra("message", "The document could not be downloaded.");
                    StartActivity(failIntent);
                    Finish();
                    return;
                }
                // The PDF URI is only built once the download has written the file.
                httpGetMimeType = "application/pdf";
                uri = Android.Net.Uri.WithAppendedPath(fileserver.CONTENT_URI, Image.Image.FileName + ".pdf");
            }

            Intent viewImage = new Intent(Intent.ActionView);
            viewImage.SetDataAndType(uri, httpGetMimeType);

            // GrantReadUriPermission lets the receiving viewer read the content URI.
            viewImage.SetFlags(ActivityFlags.GrantReadUriPermission);

            // Only the PDF path shows an alert when no viewer exists. Demo mode and HTML pages
            // start the intent only if a viewer exists.
            if (!ConfigMetaData.DemoMode && Image.URL != null)
            {
                // ResolveActivity returns null when no installed app handles the type, so
                // StartActivity is only called when a viewer exists.
                if (viewImage.ResolveActivity(PackageManager) != null)
                {
                    StartActivity(viewImage);
                }
                else
                {
                    Intent yesNoIntent = new Intent(this, typeof(YesNoAlert));
                    yesNoIntent.PutExtra("yes", "OK");
                    yesNoIntent.PutExtra("title", "Unable to view image.");
                    yesNoIntent.PutExtra("message", "No application is installed that can handle PDF files.\n\nPlease install an app that can, for example Adobe PDF Reader (free).");
                    StartActivity(yesNoIntent);
                }
            }
            else
            {
                viewImage.SetAction(Intent.ActionView);
                if (viewImage.ResolveActivity(PackageManager) != null)
                    StartActivity(viewImage);
            }
            // Reached on every path except the early return above, which calls Finish itself.
            Finish();
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            // Result code 0 is Android's cancelled result.
            SetResult(0);
            Finish();
            return base.OnContextItemSelected(item);
        }


    }
}
