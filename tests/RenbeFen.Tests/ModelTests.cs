/*
 * Checks server calls made straight through the model classes, and that the app's own records
 * survive being written to XML and read back. Each test runs inside a using App block. After a
 * change, most tests fetch the record again from the server with a fresh Get call, so what is
 * checked is what the server kept, not the local object. The queue test also checks files left on
 * disk by the upload daemon, and the culture test checks the saved configuration file.
 */
using System;
using System.IO;
using System.Linq;
using uk.co.RenbeFen;
using Xunit;

namespace RenbeFen.Tests
{
	/// <summary>
	/// Server calls that no screen reaches, through the class that offers each, and the app's own
	/// record formats.
	/// </summary>
	public class ModelTests
	{
		[Fact]
		public void RemindersAreCreatedListedNewestFirstAndMarkedActioned()
		{
			using (App app = new App())
			{
				ConfigMetaData.UserName = "admin";
				ReminderList before = ReminderList.GetReminders("jsmith");
				// Before anything is added, jsmith has one reminder, number 17, set against job
				// 72901.
				Assert.Equal(new[] { "17" }, before.Select(r => r.ReminderNo));
				Assert.Equal("72901", before[0].Identifier);

				ReminderListReminder reminder = new ReminderListReminder { SentTo = "jsmith", SentBy = "admin", Content = "Check the wing", Type = "J", Identifier = "72900", DateTimeSet = DateTime.Now };
				Assert.Contains("set for jsmith", reminder.CreateReminder());
				ReminderList after = ReminderList.GetReminders("jsmith");
				Assert.Equal("Check the wing", after[0].Content);
				// The new reminder is at index 0 and 17 is at index 1, which shows the list puts
				// the newest first.
				Assert.Equal("17", after[1].ReminderNo);

				Assert.Contains("done", after[0].SetAsActioned());
				// Actioning the new reminder takes it off the list, leaving only 17 as at the
				// start.
				Assert.Equal(new[] { "17" }, ReminderList.GetReminders("jsmith").Select(r => r.ReminderNo));
			}
		}

		[Fact]
		public void TheEstimateListHoldsTheEstimatesOnly()
		{
			using (App app = new App())
			{
				KeyServerJobList estimates = KeyServerJobList.GetEstimateList();
				KeyServerJob estimate = Assert.Single(estimates);
				Assert.Equal("72950", estimate.JobNo);
				Assert.Equal("E100", estimate.EstimateNo);
				Assert.Equal("GH78IJK", estimate.VehicleRegNo);
				// Assert.Same checks that the very list returned is also kept as
				// KeyServerInterface.LastEstimateList, not just an equal copy.
				Assert.Same(estimates, KeyServerInterface.LastEstimateList);
			}
		}

		[Fact]
		public void JobAndVehicleDetailsAreSentByBothSendMethods()
		{
			using (App app = new App())
			{
				ConfigMetaData.UserName = "admin";
				KeyServerJob job = KeyServerJob.GetKeyServerJob("72900");
				job.CustomerSurname = "Carter-Jones";
				job.KeyTag = "K99";
				Assert.Contains("updated", job.SetJob());
				job.Colour = "Green";
				job.EstimateMileage = 43500;
				job.Flags[1] = "Y";
				// The second send uses SetJob(false, true); the colour, mileage and flag set after
				// the first send only reach the server through it.
				Assert.Contains("updated", job.SetJob(false, true));

				KeyServerJob stored = KeyServerJob.GetKeyServerJob("72900");
				Assert.Equal("Carter-Jones", stored.CustomerSurname);
				Assert.Equal("K99", stored.KeyTag);
				Assert.Equal("Green", stored.Colour);
				Assert.Equal(43500, stored.EstimateMileage);
				Assert.Equal("Y", stored.Flags[1]);
				// VehicleModel was never touched, so it still reading Focus shows that neither
				// send cleared fields it was not given.
				Assert.Equal("Focus", stored.VehicleModel);
			}
		}

		[Fact]
		public void AJobMovesLocationAndWorkshopOnlyWhereTheServerAllows()
		{
			using (App app = new App())
			{
				KeyServerJob job = KeyServerJob.GetKeyServerJob("72902");
				Assert.Contains("current location changed to Paint Booth", job.UpdateLocation(3, "admin"));
				Assert.Equal(3, job.LocationId);
				// Location 4 is refused with "not in use", and the local LocationId stays at 3
				// from the accepted move.
				Assert.Contains("not in use", job.UpdateLocation(4, "admin"));
				Assert.Equal(3, job.LocationId);
				Assert.Equal(3, KeyServerJob.GetKeyServerJob("72902").LocationId);

				string message;
				// UpdateWorkshopLocation returns 1 when the move is accepted and 0 when it is
				// refused, and gives the server's reason in the out message.
				Assert.Equal(1, job.UpdateWorkshopLocation(1, true, out message));
				Assert.Equal(1, job.WorkshopId);
				Assert.Equal(1, KeyServerJob.GetKeyServerJob("72902").WorkshopId);

				// John Smith is clocked on 72900: the server refuses and says why.
				KeyServerJob busy = KeyServerJob.GetKeyServerJob("72900");
				Assert.Equal(0, busy.UpdateWorkshopLocation(2, true, out message));
				Assert.Contains("still active", message);
				// After the refusal, the job's WorkshopId is still 1.
				Assert.Equal(1, busy.WorkshopId);
			}
		}

		[Fact]
		public void QueuedCallsAreSentByTheUploadDaemonAndLeaveTheQueue()
		{
			using (App app = new App())
			{
				ConfigMetaData.UserName = "admin";
				// The daemon makes its queue folder (nothing else does).
				MainMenuIcon.UploadImages();
				KeyServerJob job = KeyServerJob.GetKeyServerJob("72901");
				job.CustomerSurname = "Doe-Smith";
				QueuedCall call = new QueuedCall("UpdIOSJob", "Customer details") { SelectedJob = job, FileName = "call1" };
				// Save writes the call into the queue folder, which is why two files are counted
				// below.
				call.Save();
				// An unknown call stays queued.
				new QueuedCall("NoSuchCall", "Unknown") { SelectedJob = job, FileName = "call2" }.Save();
				string queue = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.QueuedServerCallsFolder });
				Assert.Equal(2, Directory.GetFiles(queue).Length);
				// A photo record with no image and a file record whose data file is gone do not stop the daemon.
				string images = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.ImagesFolder });
				File.WriteAllText(Path.Combine(images, "lost.xml"), "<Photo>\n\t<JobNo>72900</JobNo>\n\t<PhotoFileName>lost.jpg</PhotoFileName>\n</Photo>\n");
				File.WriteAllBytes(Path.Combine(images, "lost.jpg"), new byte[] { 1, 2, 3 });
				// The FileHandler is built only for what it writes into the files folder; the loop
				// below deletes every non-XML file there, leaving records whose data file is gone.
				new FileHandler(new byte[] { 1, 2, 3 }, "<Event></Event>", "72900", "agreement.pdf", Constants.FilesFolder);
				string files = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.FilesFolder });
				foreach (string file in Directory.GetFiles(files).Where(name => !name.EndsWith(".xml"))) File.Delete(file);

				MainMenuIcon.UploadImages();

				// Only call2.xml is left: call1 was sent and removed, while the unknown call stays
				// queued.
				Assert.Equal(new[] { "call2.xml" }, Directory.GetFiles(queue).Select(Path.GetFileName));
				// The server now holds Doe-Smith, so the queued call carried the job as it was
				// when it was saved.
				Assert.Equal("Doe-Smith", KeyServerJob.GetKeyServerJob("72901").CustomerSurname);
			}
		}

		[Fact]
		public void SettingsAndJobsWrittenWhereDatesUseDotsReadBack()
		{
			using (App app = new App())
			{
				KeyServerJob job = KeyServerJob.GetKeyServerJob("72900");
				System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
				try
				{
					// Under de-DE, dates are written with dots (5 March 2024 is 05.03.2024), so
					// every write and read below must cope with that culture.
					System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
					Assert.Equal(job.FirstRegisteredDate, new KeyServerJob(job.ToXML()).FirstRegisteredDate);
					ConfigMetaData.CameraRotation = 180;
					ConfigMetaData.SaveConfiguration();
					// The value is reset to 0 first, so a 180 after loading can only have come
					// from the saved file.
					ConfigMetaData.CameraRotation = 0;
					ConfigMetaData.LoadConfiguration();
					Assert.Equal(180, ConfigMetaData.CameraRotation);
					Assert.DoesNotContain("ELROMEX-ConfigData", File.ReadAllText(Path.Combine(App.Files, "configuration.xml")));
				}
				finally
				{
					// Restoring the culture in finally keeps de-DE from leaking into other tests
					// that run in the same process, even when an assert fails.
					System.Globalization.CultureInfo.CurrentCulture = culture;
				}
			}
		}

		[Fact]
		public void RecordsReadBackFromTheirXmlKeepTheirValues()
		{
			using (App app = new App())
			{
				KeyServerJob job = KeyServerJob.GetKeyServerJob("72900");
				// Flags 14 and 15 are set and an event is added before ToXML, so the copy has to
				// carry both.
				job.Flags[14] = job.Flags[15] = "Y";
				job.Events.EventItems.Add(new Event(job, true));
				KeyServerJob jobCopy = new KeyServerJob(job.ToXML());
				Assert.Equal("Vehicle Collection", Assert.Single(jobCopy.Events.EventItems).EventName);
				foreach (string field in new[] { "JobNo", "VehicleRegNo", "VehicleVIN", "CustomerSurname", "CustomerPhoneMobile", "DueInDate", "DueOutDate", "KeyTag",
					"Notes", "SpecialNotes", "Colour", "EstimateMileage", "Driveable", "FirstRegisteredDate", "LocationId", "WorkshopId", "Advisor" })
				{
					object value = typeof(KeyServerJob).GetProperty(field).GetValue(job);
					// Checking that the server's value is not null or empty first stops an
					// empty-to-empty round trip from passing.
					Assert.False(value == null || value.Equals(string.Empty), field + " is empty in the server's job");
					// Each listed property is read by reflection from both objects and compared
					// with Equals, so value types such as the mileage are compared by value.
					Assert.True(value.Equals(typeof(KeyServerJob).GetProperty(field).GetValue(jobCopy)), field);
				}
				Assert.Equal(job.Flags, jobCopy.Flags);

				EmployeeListEmployee employee = EmployeeListEmployee.GetEmployeeList(false).Single(e => e.ID == "JS");
				EmployeeListEmployee employeeCopy = new EmployeeListEmployee(employee.ToXML());
				// Comparing the two ToXML outputs checks every written field at once.
				Assert.Equal(employee.ToXML(), employeeCopy.ToXML());
				Assert.Equal("72900", employeeCopy.ClockedOntoJobNumber);
				Assert.Equal(employee.StartTime, employeeCopy.StartTime);

				Assert.True(new ImageServerConfig("", "", true, "Courtesy Cars").Save());
				// The parameterless constructor reads back the saved configuration.
				Assert.Equal("Courtesy Cars", new ImageServerConfig().CourtesyCarCategory);

				EmployeeDetails details = KeyServerInterface.GetEmployeeDetails("AB");
				EmployeeDetails detailsCopy = new EmployeeDetails(details.ToXML());
				// The copy keeps the timesheet password: 5678 passes, while 1234, her clocking
				// password in the clocking tests, is refused.
				Assert.True(detailsCopy.ShouldCheckTimesheetPassword() && detailsCopy.CheckTimesheetPassword("5678") && !detailsCopy.CheckTimesheetPassword("1234"));

				PhotoList photos = job.GetImages(true);
				PhotoList photosCopy = new PhotoList(photos.ToXML());
				// Each photo's fields are joined into one string, so the two lists are compared
				// field by field and in order.
				Assert.Equal(photos.Select(p => p.Caption + "|" + p.Notes + "|" + p.Category + "|" + p.CategoryName + "|" + p.URL.Value + "|" + p.MD5 + "|" + p.RecordView + "|" + p.ImageCreatedDate()),
					photosCopy.Select(p => p.Caption + "|" + p.Notes + "|" + p.Category + "|" + p.CategoryName + "|" + p.URL.Value + "|" + p.MD5 + "|" + p.RecordView + "|" + p.ImageCreatedDate()));

				// 0.25, 0.5, 0.75 and 0.125 are exact in binary floating point, so the exact
				// equality checks below are not thrown off by rounding.
				VertexStructure drawing = new VertexStructure { Width = 640, Height = 480, LastModifiedDate = new DateTime(2024, 3, 5, 14, 30, 0) };
				Line line = new Line { r = 1, g = 0.5f, b = 0.25f };
				line.Path.Add(new InterfaceLayer.Point(0.25f, 0.5f));
				line.Path.Add(new InterfaceLayer.Point(0.75f, 0.125f));
				drawing.Lines.Add(line);
				VertexStructure drawingCopy = new VertexStructure(drawing.ToXML());
				Assert.Equal(drawing.ToXML(), drawingCopy.ToXML());
				Assert.Equal(640, drawingCopy.Width);
				Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), drawingCopy.LastModifiedDate);
				Line lineCopy = Assert.Single(drawingCopy.Lines);
				Assert.Equal(new[] { 1f, 0.5f, 0.25f }, new[] { lineCopy.r, lineCopy.g, lineCopy.b });
				// The points are flattened into X,Y pairs in path order, which checks both their
				// values and their sequence.
				Assert.Equal(new[] { 0.25f, 0.5f, 0.75f, 0.125f }, lineCopy.Path.SelectMany(p => new[] { p.X, p.Y }));
			}
		}
	}
}
