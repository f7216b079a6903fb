using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// Takes a picture for a job with the device's camera app. The picture becomes a photo of the
	/// job in the starting category (the "startcategory" extra, else the default one) and goes back
	/// to the caller as the "photolist" extra (PhotoList XML), with the "job" extra.
	/// </summary>
	[Activity(Label = "ImageTakerV2", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class ImageTakerV2 : Activity
	{
		private const int ACTIVITY_CAMERA = 1;

		private KeyServerJob _Job = new KeyServerJob();
		private string _Category;

		/// <summary>
		/// The camera app writes the picture to this file rather than handing it back.
		/// </summary>
		private string _PictureFileName;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			string xml = Intent.GetStringExtra("job");
			if (!string.IsNullOrEmpty(xml))
			{
				_Job = new KeyServerJob(xml);
			}
			_Category = Intent.GetStringExtra("startcategory");
			if (string.IsNullOrEmpty(_Category))
			{
				_Category = ConfigMetaData.DefaultImageCategory;
			}

			_PictureFileName = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, "CameraPicture.jpg" });
			Intent camera = new Intent(Android.Provider.MediaStore.ActionImageCapture);
			camera.PutExtra(Android.Provider.MediaStore.ExtraOutput, Android.Net.Uri.FromFile(new Java.IO.File(_PictureFileName)));
			StartActivityForResult(camera, ACTIVITY_CAMERA);
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			if (requestCode == ACTIVITY_CAMERA)
			{
				if (resultCode == Result.Ok && System.IO.File.Exists(_PictureFileName))
				{
					Photo photo = new Photo(Android.Net.Uri.FromFile(new Java.IO.File(_PictureFileName)), this, true);
					System.IO.File.Delete(_PictureFileName);
					photo.JobNo = _Job.JobNo;
					photo.Category = _Category;

					PhotoList photos = new PhotoList();
					photos.Add(photo);
					Intent result = new Intent();
					result.PutExtra("photolist", photos.ToXML());
					result.PutExtra("job", _Job.ToXML());
					SetResult(Result.Ok, result);
				}
				else
				{
					SetResult(Result.Canceled);
				}
				Finish();
			}
		}
	}
}
