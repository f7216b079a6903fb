/*
 * Tests the job photo screens: adding a picture from the library, drawing on it, uploading it and
 * reading it back from the server, opening a job document in the viewer, and the path when the
 * server is gone. OpenJobImages turns on PhotoFunctions and opens the current job's Images menu.
 * Gallery writes a plain grey JPEG next to App.Files for the picker to return.
 */
using System.IO;
using System.Linq;
using Android.Views;
using uk.co.RenbeFen;
using Xunit;

namespace RenbeFen.Tests
{
	public class PhotoTests
	{
		// John Smith's card (no clocking password) → his current job 72900 → Images.
		static string OpenJobImages(App app)
		{
			ConfigMetaData.PhotoFunctions = true; // a server-set flag, as a passed licence check would set it
			app.Card("John Smith");
			return app.Run("tap 72900", "tap Images");
		}

		static string Gallery()
		{
			string file = Path.Combine(Path.GetDirectoryName(App.Files), "gallery.jpg");
			// A 64 by 48 picture cleared to grey; the pixel checks after upload depend on this
			// size and colour.
			using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(64, 48))
			{
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(picture))
				{
					g.Clear(System.Drawing.Color.Gray);
				}
				picture.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
			return file;
		}

		[Fact]
		public void APictureFromTheLibraryIsMarkedUpUploadedAndListedForTheJob()
		{
			using (App app = new App())
			{
				Assert.Contains("Add Image From Library", OpenJobImages(app));
				// Picking the file and typing a note opens the photo form, with General as the
				// default category.
				string screen = app.Run("tap Add Image From Library", "pick " + Gallery(), "type Notes Dented door");
				Assert.Contains("Category: General", screen);

				// The photo view is found by its tag and clicked directly to open the editor.
				app.Host.Top.ContentView.FindViewWithTag("Photo").PerformClick();
				Assert.Contains("Edit Photo", app.Run("wait"));
				// The drawing surface is the second child of the Edit Photo screen; down, move and
				// up draw one stroke from (10,10) to (100,100).
				View painter = ((ViewGroup)app.Host.Top.ContentView).GetChildAt(1);
				painter.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down, 10, 10));
				painter.DispatchTouchEvent(new MotionEvent(MotionEventActions.Move, 100, 100));
				painter.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up, 100, 100));
				Assert.Contains("Save the changes to this photo?", app.Run("menu Save"));
				app.Run("tap Save", "wait");

				Assert.Contains("Upload Complete", app.Run("menu Upload", "wait"));
				screen = app.Run("tap View Existing Images", "wait");
				Assert.Contains("Front damage", screen);
				Assert.Contains("Dented door", screen);
				// One section per category: the new photo joins the job's other General ones.
				Assert.Single(screen.Split('\n'), line => line.Trim() == "General");

				KeyServerJob job = new KeyServerJob { JobNo = "72900" };
				Photo uploaded = job.GetImages(true).Single(p => p.Caption == "Dented door");
				// The uploaded record carries category code AA.
				Assert.Equal("AA", uploaded.Category);
				// The red "Scratch" stroke is burned into the uploaded picture; the rest stays grey.
				using (System.Drawing.Bitmap sent = new System.Drawing.Bitmap(new MemoryStream(new KeyServerJob { JobNo = uploaded.URL.Value }.DownloadDocument("JobDoc"))))
				{
					// Pixel (3,10) must be strongly red; (50,40) is off the stroke and must stay
					// close to the grey of 128, within JPEG drift.
					Assert.True(sent.GetPixel(3, 10).R > 200 && sent.GetPixel(3, 10).G < 60);
					Assert.InRange(sent.GetPixel(50, 40).R, 118, 138);
				}
			}
		}

		[Fact]
		public void AJobDocumentIsDownloadedAndHandedToThePdfViewer()
		{
			using (App app = new App())
			{
				OpenJobImages(app);
				Assert.Contains("Job spec", app.Run("tap View Existing Images", "wait"));
				string screen = app.Run("tap Job spec");
				// The viewer gets a content URI ending in the saved file's name; that name is
				// pulled out and searched for under App.Files to check the file is a PDF.
				Assert.Matches(@"viewer asked to open content://\S+/(\S+\.pdf) \(application/pdf\)", screen);
				string name = System.Text.RegularExpressions.Regex.Match(screen, @"/([^/\s]+\.pdf) ").Groups[1].Value;
				string saved = Directory.GetFiles(App.Files, name, SearchOption.AllDirectories).Single();
				Assert.StartsWith("%PDF-1.4", File.ReadAllText(saved));
			}
		}

		[Fact]
		public void WithTheServerGoneThePhotoScreensShowTheNetworkError()
		{
			using (App app = new App())
			{
				OpenJobImages(app);
				// Repointing the settings to a free port with nothing listening makes every later
				// server call fail.
				App.Configure("127.0.0.1", App.FreePort());
				string screen = app.Run("tap View Existing Images", "wait");
				Assert.Contains(Constants.ConnectionFailure, screen);
				// Picking a picture also calls the server and fails; OK returns to the Images
				// menu.
				screen = app.Run("tap OK", "tap Add Image From Library", "pick " + Gallery(), "wait");
				Assert.Contains(Constants.ConnectionFailure, screen);
				Assert.Contains("Add Image From Library", app.Run("tap OK"));
			}
		}
	}
}
