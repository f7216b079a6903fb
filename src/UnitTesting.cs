/*
 * A developer screen that lays out manual checks as tappable rows. It covers server job-list and
 * image-list calls that print to the console, samples of elements and section headers, and
 * launches of the checkbox selector and camera activities. OnCreate builds the whole element tree
 * and assigns it to Root at the end. Results come back through OnActivityResult, keyed by request
 * code: 1 for the checkbox selector and 90210 for the camera, whose Ok result is passed on to the
 * photo details screen.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Dialog;
using Android.Graphics;
using System.Collections.Generic;
using System;
using Android.Graphics.Pdf;
using Android.Views;

using static uk.co.RenbeFen.InterfaceLayer;
using RootElement = Android.Dialog.RootElement;

namespace uk.co.RenbeFen
{
	[Activity(ScreenOrientation = ScreenOrientation.Sensor, Label = "UnitTesting", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class UnitTesting : DialogActivity
	{
		protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate(bundle);
			ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
			Title = "Unit Testing";
			RootElement root = new RootElement("");

			Android.Dialog.Section s = InterfaceLayer.Section.NewSection("IOSJobsList Workstations Tests");
			s.Add(new TextElement("Test As-Is", "", TestIOSJobsListAsIsStub));
			s.Add(new TextElement("Test Workstation -1", "", TestIOSJobsListWorkstation1Stub));
			s.Add(new TextElement("Test Workstation 0", "", TesIOSJobsListWorkstation0Stub));
			s.Add(new TextElement("Deliberately Crash App", "", DeliberatelyCrashAppStub));
			root.Add(s);

			s = InterfaceLayer.Section.NewSection("Imaging");
			s.Add(new TextElement("Camera2 Test", "", TestCameraV2Stub));
			s.Add(new TextElement("GetIOSImgListUplCheck Test", "", IOSImgListUplCheckStub));
			root.Add(s);

			s = InterfaceLayer.Section.NewSection(new SectionHeaderFooter("Test Header", "Right"));
			root.Add(s);

			// Each label is paired with the fraction at the same index in the second array; the
			// sets of three to six labels use evenly spaced fractions from 0 to 1.
			s = InterfaceLayer.Section.NewSection(new SectionHeaderFooter(new string[] { "Left", "Middle", "Right" }, new float[] { 0.0f, 0.5f, 1f }));
			root.Add(s);

			s = InterfaceLayer.Section.NewSection(new SectionHeaderFooter(new string[] { "Item 1", "Item 2", "Item 3", "Item 4" }, new float[] { 0.0f, 0.33f, 0.66f, 1f }));
			root.Add(s);

			s = InterfaceLayer.Section.NewSection(new SectionHeaderFooter(new string[] { "Item 1", "Item 2", "Item 3", "Item 4", "Item 5" }, new float[] { 0.0f, 0.25f, 0.5f, 0.75f, 1f }));
			root.Add(s);

			s = InterfaceLayer.Section.NewSection(new SectionHeaderFooter(new string[] { "Item 1", "Item 2", "Item 3", "Item 4", "Item 5", "Item 6" }, new float[] { 0.0f, 0.2f, 0.4f, 0.6f, 0.8f, 1f }));
			root.Add(s);

			s = InterfaceLayer.Section.NewSection("RootElement Test");
			RootElement re = new RootElement("RootElement", new RadioGroup(1));
			Android.Dialog.Section radiosection = new Android.Dialog.Section();
			RadioElement item = new RadioElement("Item 1");
			radiosection.Add(item);
			item = new RadioElement("Item 2");
			radiosection.Add(item);
			item = new RadioElement("Item 3");
			radiosection.Add(item);
			item = new RadioElement("Item 4");
			radiosection.Add(item);
			re.Add(radiosection);
			s.Add(re);
			FloatElement fe = new FloatElement("test no fuel background");
			s.Add(fe);
			ActionElement de = new ActionElement("ActionElement test", TestTappedStub);
			s.Add(de);
			StringElement se = new StringElement("ViewAcceptTest test", TestTappedStub2);
			s.Add(se);
			de = new ActionElement("Estimate Details Test", TestEstimateDetailsStub);
			s.Add(de);
			se = new StringElement("Hello World PDF", HelloWorldPDFStub);
			s.Add(se);
			TextElement te = new TextElement("TextElement test", "TextElement Caption", TestTappedStub);
			s.Add(te);
			se = new StringElement("stringelement test 2", "stringElement Value", TestTappedStub);
			s.Add(se);
			se = new StringElement ("Checkbox Element Test", "Select Some", CheckBoxElementTappedStub);
			s.Add(se);
			IconListElement ile = new IconListElement("test icon list element", 0, new BuiltInImage[] { ImageStore.CheckYes, ImageStore.CheckNo, ImageStore.IconPadLock });
			s.Add(ile);
			root.Add(s);

			s = new Android.Dialog.Section("Date Element Test");
			DateTimeElement dtel = new DateTimeElement("DateTimeElement", DateTime.Now);
			s.Add(dtel);
			// DateElement starts at midnight today, while the date-time and time elements start at
			// the current moment.
			DateElement delem = new DateElement("DateElement", DateTime.Today);
			s.Add(delem);
			TimeElement time = new TimeElement("TimeElement", DateTime.Now);
			s.Add(time);
			root.Add(s);

			Root = root;
		}

		protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
		{
			// Request 1 is the checkbox selector started below, and its chosen items arrive as the
			// "result" string list.
			if (requestCode == 1 && resultCode == Android.App.Result.Ok)
			{
				CheckBoxElementCallBackStub(data.GetStringArrayListExtra("result"));
			}

			// The camera request is passed on whatever its result code; the callback itself checks
			// for Ok.
			if (requestCode == 90210)
				TestCameraV2CallBack(requestCode, resultCode, data);

			base.OnActivityResult(requestCode, resultCode, data);
		}

		void CheckBoxElementTappedStub(object o, EventArgs e)
		{
			List<string> availableitems = new List<string>();
			availableitems.Add("one");
			availableitems.Add("two");
			availableitems.Add("three");
			availableitems.Add("four");
			availableitems.Add("five");
			availableitems.Add("six");
			availableitems.Add("seven");
			availableitems.Add("eight");

			List<string> selecteditems = new List<string>();
			selecteditems.Add("seven");
			selecteditems.Add("four");

			Intent it = new Intent(this, typeof(CheckBoxSelector));
			it.PutExtra("title", "Test Title");
			// Two of the eight available items are sent as already selected.
			it.PutStringArrayListExtra("selecteditems", selecteditems);
			it.PutStringArrayListExtra("availableitems", availableitems);
			// 01 is the literal 1, which matches the first branch of OnActivityResult.
			StartActivityForResult(it, 01);
		}

		void CheckBoxElementCallBackStub(IList<string> NewSelectedItems)
		{
			
		} 

		void TestTappedStub(object o, EventArgs e)
		{

		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			Finish();
			return base.OnOptionsItemSelected(item);
		}

        void TestEstimateDetailsStub(object o, EventArgs e)
        {
            string[] messagelines = new string[] { "Test Line 1", "Test Line 2" };
        }

		void TestIOSJobsListAsIsStub(object Sender, EventArgs e)
		{
			// This row and the Workstation -1 row pass the same arguments; they differ only in the
			// console text, which here includes the current workshop id.
			KeyServerJobList jl = KeyServerInterface.GetJobsList(31415927, "-1");
			// A null list is reported and ends the check; otherwise the number of jobs is printed.
			if (jl == null)
			{
				Console.WriteLine("Workstation Default, which is " + ConfigMetaData.CurrentWorkshopId + ": Jobs List Was Null");
				return;
			}
			Console.WriteLine("Workstation Default, which is " + ConfigMetaData.CurrentWorkshopId + ": Qty of Jobs returned: " + jl.Count.ToString());
		}

		void TestIOSJobsListWorkstation1Stub(object Sender, EventArgs e)
		{
			KeyServerJobList jl = KeyServerInterface.GetJobsList(31415927, "-1");
			if (jl == null)
			{
				Console.WriteLine("Workstation -1: Jobs List Was Null");
				return;
			}
			Console.WriteLine("Workstation -1: Qty of Jobs returned: " + jl.Count.ToString());
		}

		void TesIOSJobsListWorkstation0Stub(object Sender, EventArgs e)
		{
			KeyServerJobList jl = KeyServerInterface.GetJobsList(31415927, "0");
			if (jl == null)
			{
				Console.WriteLine("Workstation  0: Jobs List Was Null");
				return;
			}
			Console.WriteLine("Workstation  0: Qty of Jobs returned: " + jl.Count.ToString());
		}

		void DeliberatelyCrashAppStub(object sender, EventArgs e)
		{
			KeyServerJob kj = null;
			// Setting a member through a null reference throws NullReferenceException, and nothing
			// here catches it, so the exception escapes the tap handler.
			kj.AllowContactToAddress = true;
		}

		void TestCameraV2Stub(object Sender, EventArgs e)
		{
			Intent it = new Intent(this, typeof(ImageTakerV2));
			// The job is sent as XML built from a new job that carries only a job number.
			it.PutExtra("job", (new KeyServerJob() { JobNo = "Kwyjibo" }).ToXML());
			StartActivityForResult(it, 90210);
		}

		private void TestCameraV2CallBack(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
		{
			if (resultCode == Android.App.Result.Ok)
			{
				// The photo list and job are rebuilt from the returned XML extras and serialised
				// again for the details screen; request 90211 has no branch in OnActivityResult,
				// so its result only reaches the base handler.
				PhotoList photos = new PhotoList(data.GetStringExtra("photolist"));
				KeyServerJob kj = new KeyServerJob(data.GetStringExtra("job"));
				Intent it = new Intent(this, typeof(JobPhotoDetails));
				it.PutExtra("photolist", photos.ToXML());
				it.PutExtra("job", kj.ToXML());
				StartActivityForResult(it, 90211);
			}
		}

		void IOSImgListUplCheckStub(object sender, EventArgs e)
		{
			KeyServerInterface.GetIOSImgListUplCheck("J|72900|20190130153515.jpg");
		}

		void TestTappedStub2(object o, EventArgs e)
		{
		}

		/// <summary>
		/// Inserts a CRLF after each full 80-character chunk except the last piece, with no regard
		/// for word boundaries. Empty input returns an empty string, and null input throws when
		/// Length is read.
		/// </summary>
		public static string AddLineBreaks(string input)
		{
			int chunkSize = 80;
			string output = string.Empty;
			int offset = 0;

			// The strict less-than leaves the final chunk for the line after the loop, so the
			// output never ends with a break: 160 characters give 80, CRLF, 80, and 170 give 80,
			// CRLF, 80, CRLF, 10.
			for (; offset + chunkSize < input.Length; offset += chunkSize)
			{
				output += input.Substring(offset, chunkSize);
				output += "\r\n";
			}

			// Appends whatever remains, which is from 1 to 80 characters, or nothing for empty
			// input.
			output += input.Substring(offset);

			return output;
		}

		void HelloWorldPDFStub(object o, EventArgs e)
		{
		}
	}
}
