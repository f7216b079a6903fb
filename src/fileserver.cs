/*
 * Serves files to other apps as read-only descriptors through content URIs. The URI path, less its
 * leading slash, names a file in the app's images folder. The name Help.pdf is handled first and
 * served from the documents folder; it is written from DemoInterface.GetDemoPDF the first time it
 * is requested. Any other name must resolve to a canonical path inside the images folder, or
 * FileNotFoundException is thrown. Queries return null and writes throw
 * UnsupportedOperationException.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Provider;
using System.IO;

namespace uk.co.RenbeFen {
    [ContentProvider(new string[] { "uk.co.elromex.arc_aide_lite.fileserver.files" }, GrantUriPermissions=true, Exported=true)]
    public class fileserver : ContentProvider {
        public static readonly string PROVIDER_NAME = "uk.co.elromex.arc_aide_lite.fileserver.files";
		private const int MATCH_SUCCEEDED = 1;
        private static string BASE_PATH = "";
        public static readonly Android.Net.Uri CONTENT_URI =
            Android.Net.Uri.Parse("content://" + PROVIDER_NAME + "/" + BASE_PATH);
        public static readonly string PDF_MIME_TYPE =
            "vnd.android.cursor.dir/renbefen.fileserver";
		private static UriMatcher uriMatcher = BuildUriMatcher();

        public override bool OnCreate() {
			return(true);
        }

		public override string[] GetStreamTypes(Android.Net.Uri uri, string mimeTypeFilter) {
			if (mimeTypeFilter != "application/pdf") {
				return(null);
			}
			return(new string[] { "application/pdf" });
		}
        private static UriMatcher BuildUriMatcher() {
            UriMatcher temp = new UriMatcher(UriMatcher.NoMatch);
            temp.AddURI(PROVIDER_NAME, BASE_PATH + "/*", MATCH_SUCCEEDED);
            return(temp);
        }
		
		
        // The images folder is the personal folder plus Constants.ImagesFolder with every slash
        // removed, so a value of "Images/" gives "<personal>/Images".
        public override ParcelFileDescriptor OpenFile(Android.Net.Uri uri, string mode) {
            Java.IO.File imagesFolder = new Java.IO.File(
				System.IO.Path.Combine(
					System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/", Constants.ImagesFolder.Replace("/","")));
            // Substring(1) drops the leading slash, so "/scan.pdf" becomes "scan.pdf".
            Java.IO.File f = new Java.IO.File(imagesFolder, uri.Path.Substring(1));
			if (uri.Path.Substring(1) == "Help.pdf") {
				var fileName = Constants.GetFullPath(new string[]{ Constants.DocumentsFolder, "Help.pdf" });
				f = new Java.IO.File(fileName);
				if (!f.Exists()) {
					// The file is written once; later requests open the existing copy.
					FileStream fs  = new FileStream(fileName, FileMode.Create);
					
                	var ms = DemoInterface.GetDemoPDF();
                	fs.Write(ms, 0, ms.Length);
                	fs.Close();
					f = new Java.IO.File(fileName);
				}
				return(ParcelFileDescriptor.Open(f.AbsoluteFile, ParcelFileMode.ReadOnly));
			}
            string basePath = imagesFolder.CanonicalPath;
            // The trailing separator stops a sibling such as ".../Images2/x" from passing the
            // prefix check against ".../Images".
            if (!basePath.EndsWith(Java.IO.File.Separator, StringComparison.Ordinal)) {
                basePath += Java.IO.File.Separator;
            }
            // Canonical paths resolve "..", so "/../other.txt" ends outside the folder and is
            // refused.
            if (!f.CanonicalPath.StartsWith(basePath, StringComparison.Ordinal)) {
                throw new Java.IO.FileNotFoundException(uri.Path);
            }
            return(ParcelFileDescriptor.Open(f.AbsoluteFile, ParcelFileMode.ReadOnly));
        }
		
        public override Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) {
		    return(null);
        }
        // A path containing ".htm" anywhere, ".html" included, is reported as text/html; every
        // other path is reported as PDF.
        public override string GetType(Android.Net.Uri uri) {
            string mimeType = "application/pdf";
            if (uri.Path.Substring(1).Contains(".htm")) {
                mimeType = "text/html";
            }
            return(mimeType);
        }
        public override int Delete(Android.Net.Uri uri, string selection, string[] selectionArgs) {
            throw new Java.Lang.UnsupportedOperationException();
        }

        public override Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values) {
            throw new Java.Lang.UnsupportedOperationException();
        }
        public override int Update(Android.Net.Uri uri, ContentValues values, string selection, string[] selectionArgs) {
            throw new Java.Lang.UnsupportedOperationException();
        }

        public override Bundle Call(string method, string arg, Bundle extras) {
            return(base.Call(method, arg, extras));
        }

        public override Android.Content.Res.AssetFileDescriptor OpenAssetFile(Android.Net.Uri uri, string mode) {
            return(base.OpenAssetFile(uri, mode));
        }
    }
}
