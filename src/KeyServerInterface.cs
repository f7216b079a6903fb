using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Services.Protocols;
using uk.co.RenbeFen.KeyServer;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// The app's one gateway to the KeyServer. Each member makes one call through the generated
	/// proxy at ConfigMetaData.URL and turns the reply into the app's own objects. A failed call
	/// returns null (or false / an empty list where the callers need it) and leaves the reason in
	/// LastError, which the screens show as InterfaceLayer.SystemSettings.NetworkError.
	/// </summary>
	public static class KeyServerInterface
	{
		#region State

		/// <summary>
		/// The text of the last failure, in words the user can act on.
		/// </summary>
		public static string LastError { get; set; } = string.Empty;

		public static KeyServerJobList LastJobsList { get; set; }

		public static DateTime LastJobsListRefresh { get; set; } = DateTime.MinValue;

		public static KeyServerJobList LastEstimateList { get; set; }

		public static DateTime LastEstimateListRefresh { get; set; } = DateTime.MinValue;

		#endregion

		#region Plumbing

		/// <summary>
		/// "Not given" timeouts: 314159 from the app's wrappers, 31415927 when passed straight in.
		/// </summary>
		const int DefaultTimeout = 314159;

		/// <summary>
		/// A new proxy per call, so calls from several threads never share one.
		/// </summary>
		static IKeyServerservice NewProxy(int timeout)
		{
			IKeyServerservice proxy = new IKeyServerservice();
			proxy.Url = ConfigMetaData.URL;
			proxy.Timeout = (timeout == DefaultTimeout || timeout == 31415927 || timeout <= 0) ? Constants.NetworkTimeOut : timeout;
			return proxy;
		}

		/// <summary>
		/// Runs one server call and the parsing of its reply. Any exception, from the network or
		/// from a parser, is recorded and gives null.
		/// </summary>
		static T Call<T>(string context, Func<IKeyServerservice, T> call, int timeout = DefaultTimeout) where T : class
		{
			try
			{
				using (IKeyServerservice proxy = NewProxy(timeout))
				{
					T result = call(proxy);
					if (result == null) LastError = "The server gave no answer (" + context + ").";
					return result;
				}
			}
			catch (Exception e)
			{
				ParseException(e, "KeyServerInterface: " + context);
				return null;
			}
		}

		/// <summary>
		/// Maps a failure to the message the screens show (the ConnectionTest compares it with the
		/// Constants texts) and writes it to the app's log.
		/// </summary>
		public static void ParseException(Exception e, string context)
		{
			WebException web = e as WebException;
			if (web != null)
			{
				switch (web.Status)
				{
					case WebExceptionStatus.ConnectFailure:
					case WebExceptionStatus.NameResolutionFailure:
						LastError = Constants.ConnectionFailure;
						break;
					case WebExceptionStatus.Timeout:
						LastError = Constants.TimeoutError;
						break;
					default:
						LastError = Constants.ConnectionError;
						break;
				}
			}
			else if (e is SoapException && e.Message.ToLower().Contains("not ready"))
			{
				LastError = Constants.ServerNotReadyError;
			}
			else
			{
				LastError = e.Message;
			}

			Debug.Output(context, e.Message);
			if (ConfigMetaData.LastUploadStatus != null)
			{
				ConfigMetaData.LastUploadStatus.AddMessage(context + ": " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace, "", 2);
			}
		}

		static List<string> Lines(string data)
		{
			return data.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
		}

		#endregion

		#region Server

		/// <summary>
		/// Asks the server whether this device may use it. The server's licence answer (can_run)
		/// decides: when it says no there is no descriptor, and LastError holds the server's message.
		/// </summary>
		public static ServerDescriptor ServerValid1_5()
		{
			string message = null;
			bool answered = false, canRun = false;
			ServerDescriptor descriptor = Call("ServerValid1_5", p =>
			{
				string company, msg, flags, locations, rmCat, aaCat, gi, distance, suppCat, specialDates;
				bool load, docServer, busMngr;
				ushort day, month, year, hours, mins, secs;
				int clleft, cltop, clwide, clhigh, srvcol, titlecol, buttoncol, highcol, textcol, backcol;
				float mileageLimit, mileageRate;

				canRun = p.IOSserver_valid1_5(InterfaceLayer.SystemSettings.DeviceUniqueIdentifier(), InterfaceLayer.SystemSettings.DeviceName(),
					out company, out msg, out load, out day, out month, out year, out hours, out mins, out secs,
					out clleft, out cltop, out clwide, out clhigh, out srvcol, out titlecol, out buttoncol, out highcol, out textcol, out backcol,
					out docServer, out busMngr, out flags, out mileageLimit, out mileageRate, out locations,
					out rmCat, out aaCat, out gi, out distance, out suppCat, out specialDates);
				answered = true;
				message = msg;
				if (!canRun) return null;

				return new ServerDescriptor(backcol, textcol, highcol, buttoncol, titlecol, srvcol, clhigh, clwide, cltop, clleft,
					secs, mins, hours, year, month, day, load, msg ?? string.Empty, company ?? string.Empty, docServer, busMngr,
					flags ?? string.Empty, locations, suppCat);
			});

			if (answered && !canRun)
				LastError = string.IsNullOrEmpty(message) ? "The server did not allow this device to connect." : message;
			return descriptor;
		}

		/// <summary>
		/// True when the host at the configured address answers as a KeyServer (its service
		/// description names IKeyServer). A host that answers with anything else gives false with
		/// LastError left empty; no answer at all gives false with LastError set.
		/// </summary>
		public static bool CheckServerResponse()
		{
			LastError = string.Empty;
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(ConfigMetaData.URL), "/wsdl/IKeyServer"));
				request.Timeout = Constants.NetworkTimeOut;
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
				{
					return reader.ReadToEnd().Contains("IKeyServer");
				}
			}
			catch (WebException e) when (e.Status == WebExceptionStatus.ProtocolError)
			{
				return false;
			}
			catch (Exception e)
			{
				ParseException(e, "KeyServerInterface: CheckServerResponse");
				return false;
			}
		}

		/// <summary>
		/// Whether staff may clock on break, lunch and site. False when the server gives no answer.
		/// </summary>
		public static bool GetClockOptions(out bool breakTime, out bool lunchTime, out bool onsiteTime)
		{
			bool brk = false, lunch = false, onsite = false;
			bool answered = Call("GetClockOptions", p => { brk = p.GetClockOptions(out lunch, out onsite); return string.Empty; }) != null;
			breakTime = brk;
			lunchTime = lunch;
			onsiteTime = onsite;
			return answered;
		}

		/// <summary>
		/// The user's permission flags ("YNNY…|Name", read by SecurityDescriptor.FromKeyServerData).
		/// Any other reply is the server's refusal: null, with the reply in LastError.
		/// </summary>
		public static string ValidateUser(string userName, string password)
		{
			string reply = Call("ValidateUser", p => p.validateIOSUser(userName, password, ConfigMetaData.PushDeviceID ?? string.Empty,
				InterfaceLayer.SystemSettings.DeviceUniqueIdentifier(), InterfaceLayer.SystemSettings.DeviceName()));
			if (reply == null) return null;

			string flags = reply.Split('|')[0].Trim();
			if ((flags.Length == 0 && !reply.Contains("|")) || flags.Any(c => c != 'Y' && c != 'N'))
			{
				LastError = reply.Length > 0 ? reply : "The user name or password was not accepted.";
				return null;
			}
			return reply;
		}

		public static string TestDocServer()
		{
			return Call("TestDocServer", p => p.IOSTestDocServer());
		}

		#endregion

		#region Jobs

		public static KeyServerJobList GetJobsList(int timeout, string workshopId)
		{
			int workshop;
			if (!int.TryParse(workshopId, out workshop)) workshop = -1;

			KeyServerJobList result = Call("GetJobsList", p => new KeyServerJobList(p.getIOSjoblistWS(workshop) ?? string.Empty, false), timeout);
			if (result != null)
			{
				LastJobsList = result;
				LastJobsListRefresh = result.UpdatedDate;
			}
			return result;
		}

		public static KeyServerJobList GetEstimateList(int timeout)
		{
			KeyServerJobList result = Call("GetEstimateList", p => new KeyServerJobList(p.GetIOSEstimateList() ?? string.Empty, false, true), timeout);
			if (result != null)
			{
				LastEstimateList = result;
				LastEstimateListRefresh = result.UpdatedDate;
			}
			return result;
		}

		/// <summary>
		/// The reply is one job record; it goes through the list parser, which splits the fields.
		/// </summary>
		public static KeyServerJob GetKeyServerJob(string jobNo)
		{
			KeyServerJobList list = Call("GetKeyServerJob", p => new KeyServerJobList(p.getIOSjob(jobNo) ?? string.Empty, false));
			if (list == null) return null;
			if (list.Count == 0)
			{
				LastError = "Job " + jobNo + " was not found on the server.";
				return null;
			}
			return list[0];
		}

		public static string SetKeyServerJob(KeyServerJob job, bool isEstimate)
		{
			return Call("SetKeyServerJob", p => p.updIOSjob(job.JobNo, isEstimate ? "E" : "J", job.CustomerTitle, job.CustomerForename, job.CustomerSurname,
				job.CustomerCompanyName, job.CustomerPhoneHome, job.CustomerPhoneWork, job.CustomerFax, job.CustomerPhoneMobile, job.CustomerEmail,
				job.CustomerAddress1, job.CustomerAddress2, job.CustomerAddress3, job.CustomerAddress4, job.CustomerPostCode,
				job.KeyTag, job.VehicleModel, job.VehicleRegNo, job.VehicleVIN, ConfigMetaData.UserName));
		}

		public static string UpdateIOSVehicle(KeyServerJob job, bool isEstimate)
		{
			string[] yn = new string[16];
			for (int i = 0; i < 16; i++)
				yn[i] = (job.Flags != null && i < job.Flags.Length) ? job.Flags[i] : "N";

			return Call("UpdateIOSVehicle", p => p.updIOSvehicle(job.JobNo, job.EstimateNo, job.VehicleRegNo, job.VehicleModel, job.VehicleVIN,
				job.Driveable.ToString(), job.EstimateMileage.ToString(System.Globalization.CultureInfo.InvariantCulture), job.Year.ToString(),
				job.BodyStyle, job.Transmission, job.Engine, job.Colour, job.ColourCode, job.PaintType,
				job.FirstRegisteredDate == DateTime.MinValue ? string.Empty : job.FirstRegisteredDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture),
				job.Moulding, job.Radio, job.TrimCode, job.FuelType,
				yn[0], yn[1], yn[2], yn[3], yn[4], yn[5], yn[6], yn[7], yn[8], yn[9], yn[10], yn[11], yn[12], yn[13], yn[14], yn[15],
				ConfigMetaData.UserName));
		}

		/// <summary>
		/// Sets the job's Finished, Ready and Valeted flags; any reply counts as done.
		/// </summary>
		public static string SetFRV(KeyServerJob job, EmployeeListEmployee employee, bool finished, bool ready, bool valeted)
		{
			return Call("SetFRV", p => p.ios_upd_frv(job.JobNo, employee.ID, finished, ready, valeted));
		}

		public static string UpdateJobLocation(string jobNo, string user, int locationId)
		{
			return Call("UpdateJobLocation", p => p.upd_locn(jobNo, user, locationId));
		}

		/// <summary>
		/// 1 when the server moved the job, 0 when it refused (message says why), -1 on failure.
		/// </summary>
		public static int UpdateJobWorkshopLocation(string jobNo, string user, int workshopId, bool checkedHours, out string message)
		{
			bool moved = false;
			message = Call("UpdateJobWorkshopLocation", p => p.IOSUpdateJobWks(jobNo, user, workshopId, checkedHours, out moved));
			if (message == null)
			{
				message = LastError;
				return -1;
			}
			return moved ? 1 : 0;
		}

		public static IList<string> GetBookings(string jobNo)
		{
			return Call("GetBookings", p => Lines(p.getBookingsIOS(jobNo) ?? string.Empty));
		}

		#endregion

		#region Employees and clocking

		public static List<EmployeeListEmployee> GetEmployeeList(bool sortDepartments, string workshop)
		{
			List<EmployeeListEmployee> result = Call("GetEmployeeList", p => EmployeeListEmployee.FromKeyServerData(p.getIOSEmployeeslistExtraWS(workshop) ?? string.Empty));
			if (result != null && sortDepartments)
			{
				// Stable, so staff keep the server's order within each department.
				result = result.OrderBy(e => { int id; return int.TryParse(e.DepartmentID, out id) ? id : int.MaxValue; })
					.ThenBy(e => e.DepartmentDescription).ToList();
			}
			return result;
		}

		public static EmployeeListEmployee GetEmployeeObject(string loginName)
		{
			return Call("GetEmployeeObject", p => EmployeeListEmployee.EmployeeFromKeyServerData(p.getIOSEmployeeDets(loginName) ?? string.Empty));
		}

		public static EmployeeDetails GetEmployeeDetails(string employeeId)
		{
			return Call("GetEmployeeDetails", p =>
			{
				string man = employeeId;
				string name, department, currentJob, status, canNonRev, effic, currentStage, nextStage, nextJob, nonProd, timeStarted, timeRemaining;
				string prevJob1, prevJob2, prevJob3, prevJob4, prevJob5, jd1, jd2, jd3, jd4, jd5;
				string tsheetPwd, clockPwd, nStage, canWholeJob, canCtrl, canFinish, canReady, canValet, canSupp;
				bool hp1, hp2, hp3, hp4, hp5;

				p.EmployeeDets_Highlight(ref man, out name, out department, out currentJob, out status, out canNonRev, out effic, out currentStage,
					out nextStage, out nextJob, out nonProd, out timeStarted, out timeRemaining, out prevJob1, out prevJob2, out prevJob3, out prevJob4,
					out prevJob5, out jd1, out jd2, out jd3, out jd4, out jd5, out tsheetPwd, out clockPwd, out nStage, out canWholeJob, out canCtrl,
					out canFinish, out canReady, out canValet, out canSupp, out hp1, out hp2, out hp3, out hp4, out hp5);

				return new EmployeeDetails(string.IsNullOrEmpty(man) ? employeeId : man, name, department, currentJob, status, canNonRev,
					currentStage, nonProd, new string[] { prevJob1, prevJob2, prevJob3, prevJob4, prevJob5 }, new string[] { jd1, jd2, jd3, jd4, jd5 },
					new bool[] { hp1, hp2, hp3, hp4, hp5 }, tsheetPwd, clockPwd, canCtrl, canFinish, canReady, canValet, canSupp);
			});
		}

		/// <summary>
		/// Up to five jobs allocated to the employee; empty slots are left out.
		/// </summary>
		public static List<ProductiveListJob> GetAllocated(string employeeId)
		{
			return Call("GetAllocated", p =>
			{
				string man = employeeId;
				string[] alloc = new string[5], desc = new string[5];
				bool[] highlight = new bool[5];

				p.getallocated2_highlight(ref man, out alloc[0], out alloc[1], out alloc[2], out alloc[3], out alloc[4],
					out desc[0], out desc[1], out desc[2], out desc[3], out desc[4],
					out highlight[0], out highlight[1], out highlight[2], out highlight[3], out highlight[4]);

				List<ProductiveListJob> result = new List<ProductiveListJob>();
				for (int i = 0; i < 5; i++)
					if (!string.IsNullOrWhiteSpace(alloc[i]))
						result.Add(new ProductiveListJob(alloc[i].Trim(), desc[i] ?? string.Empty, highlight[i]));
				return result;
			});
		}

		/// <summary>
		/// "Y", "N" or another answer from the server about clocking onto the job; null on failure.
		/// </summary>
		public static string CanClock(string employeeId, string clockOffJob, string clockOnJob, out string canClockOff, out string footerNote)
		{
			string off = null, line = null;
			string result = Call("CanClock", p => p.can_clock(employeeId, clockOffJob, clockOnJob, out off, out line));
			canClockOff = off ?? string.Empty;
			footerNote = line ?? string.Empty;
			return result;
		}

		/// <summary>
		/// One step of the clocking exchange. The reply keeps the request's stages and Par, which
		/// the server does not send back.
		/// </summary>
		public static NClockRecord NClock(NClockRecord request)
		{
			return Call("NClock", p =>
			{
				string[] s = new string[24];
				for (int i = 0; i < 24; i++)
					s[i] = i < request.Stages.Count ? request.Stages[i] : "H";

				string man, job, seq, stage, msg, type, sql, note, oStages;
				string output = p.nclock(request.EmployeeID, request.OffJobNumber,
					s[0], s[1], s[2], s[3], s[4], s[5], s[6], s[7], s[8], s[9], s[10], s[11],
					s[12], s[13], s[14], s[15], s[16], s[17], s[18], s[19], s[20], s[21], s[22], s[23],
					request.Warned, request.OnJobNumber, request.Stage, request.SequenceNumber, request.Par, request.Answer,
					request.SQL, request.Note, request.OStages,
					out man, out job, out seq, out stage, out msg, out type, out sql, out note, out oStages);

				return new NClockRecord
				{
					EmployeeID = man ?? string.Empty,
					OffJobNumber = request.OffJobNumber,
					Stages = new List<string>(s),
					Warned = request.Warned,
					OnJobNumber = job ?? string.Empty,
					Stage = stage ?? string.Empty,
					SequenceNumber = seq ?? string.Empty,
					Par = request.Par,
					SQL = sql ?? string.Empty,
					Message = msg ?? string.Empty,
					Type = type ?? string.Empty,
					Answer = request.Answer,
					Output = output ?? string.Empty,
					Note = note ?? string.Empty,
					OStages = oStages ?? string.Empty
				};
			});
		}

		public static UserList GetUserList(bool includeBlank)
		{
			UserList result = Call("GetUserList", p => new UserList(p.getUserslist() ?? string.Empty));
			if (result != null && includeBlank) result.Insert(0, new User());
			return result;
		}

		#endregion

		#region Timesheets

		/// <summary>
		/// The raw timesheet report for the employee and dates; TimeSheetList parses it.
		/// </summary>
		public static string GetTimes(EmployeeDetails employee, DateTime start, DateTime end)
		{
			return Call("GetTimes", p => p.GetTimesIOS(employee.EmployeeID, start.Day, start.Month, start.Year, end.Day, end.Month, end.Year));
		}

		#endregion

		#region Stages and departments

		public static IOSStageList GetJobStagesFromIOS1_1(KeyServerJob job)
		{
			return Call("GetJobStagesFromIOS1_1", p => new IOSStageList(p.getIOSStages_1(job.JobNo) ?? string.Empty));
		}

		/// <summary>
		/// The stages the employee may clock onto. The reply is the prompt on its first line, then
		/// one "Name|Status|TimeRemaining|Department" line per used stage, Status being Y
		/// (selected), N (selectable) or H (not selectable).
		/// </summary>
		public static StageList GetJobStagesAsObject(KeyServerJob job, string employeeId, int departmentId)
		{
			return Call("GetJobStagesAsObject", p =>
			{
				List<string> lines = Lines(p.Getjobinfo4(job.JobNo, employeeId, departmentId) ?? string.Empty);
				StageList result = new StageList();
				if (lines.Count > 0) result.Prompt = lines[0];

				foreach (string line in lines.Skip(1))
				{
					string[] fields = line.Split('|');
					Stage stage = new Stage();
					stage.Name = fields[0];
					stage.Status = fields.Length > 1 ? fields[1] : "H";
					stage.Selectable = stage.Status != "H";
					stage.Selected = stage.Status == "Y";
					float remaining;
					if (fields.Length > 2 && float.TryParse(fields[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out remaining))
						stage.TimeRemaining = remaining;
					stage.StageColor = Stage.GetStageColor(fields.Length > 3 ? fields[3] : null);
					result.Stages.Add(stage);
				}
				return result;
			});
		}

		public static List<string> GetDefaultStageList()
		{
			return Call("GetDefaultStageList", p => Lines(p.IOSGetDefaultStageList() ?? string.Empty));
		}

		/// <summary>
		/// Department names in server order. Callers walk the list unchecked, so a failure gives an
		/// empty list.
		/// </summary>
		public static List<string> GetDept(bool unused)
		{
			return Call("GetDept", p => new List<string>(p.GetDept() ?? new string[0])) ?? new List<string>();
		}

		/// <summary>
		/// Stores the department's new allowed hours, then reloads the job's stages.
		/// </summary>
		public static IOSStageList SetDepartmentHours(KeyServerJob job, IOSDepartment original, IOSDepartment updated)
		{
			int department;
			if (!int.TryParse(updated.ID, out department)) department = 0;

			if (Call("SetDepartmentHours", p => p.updIOSJobHours(ConfigMetaData.UserName, job.JobNo, department, updated.Allowed)) == null)
				return null;
			return GetJobStagesFromIOS1_1(job);
		}

		#endregion

		#region Parts and notes

		public static List<JobPart> GetJobParts(KeyServerJob job)
		{
			return Call("GetJobParts", p => JobPart.FromKeyServerData(p.getIOSParts(job.JobNo) ?? string.Empty));
		}

		public static List<NotesListNote> GetJobsNotes(KeyServerJob job)
		{
			return Call("GetJobsNotes", p => NotesListNote.FromKeyServerData(p.getJobNotes_1(job.JobNo) ?? string.Empty));
		}

		#endregion

		#region Images and documents

		/// <summary>
		/// The job's images and documents; with metadataOnly the server leaves out the pictures.
		/// </summary>
		public static PhotoList GetJobImages(KeyServerJob job, bool metadataOnly, bool unused)
		{
			return Call("GetJobImages", p =>
			{
				string data = metadataOnly ? p.GetIOSImageListNT(job.JobNo, ConfigMetaData.LoggedIn) : p.GetIOSImageList(job.JobNo, ConfigMetaData.LoggedIn);
				return string.IsNullOrWhiteSpace(data) ? new PhotoList() : new PhotoList(data, metadataOnly);
			});
		}

		/// <summary>
		/// A stored document by its id (job.JobNo carries the id); the server sends it in base64.
		/// </summary>
		public static byte[] DownloadDocument(KeyServerJob job, string kind)
		{
			return Call("DownloadDocument", p => Convert.FromBase64String(p.downloadImage(kind, job.JobNo) ?? string.Empty));
		}

		public static string GetIOSImgListUplCheck(string checkList)
		{
			return Call("GetIOSImgListUplCheck", p => p.GetIOSImgListUplCheck(checkList));
		}

		public static ImageServerConfig GetImageServerConfig(int timeout, bool unused)
		{
			return Call("GetImageServerConfig", p =>
			{
				string estimateCategories, courtesyCarCategory;
				bool autoName;
				string jobCategories = p.GetImageConfig(out estimateCategories, out autoName, out courtesyCarCategory);
				return new ImageServerConfig(jobCategories ?? string.Empty, estimateCategories ?? string.Empty, autoName, courtesyCarCategory ?? string.Empty);
			}, timeout);
		}

		/// <summary>
		/// The last courtesy-car document for the event's car. eventXml receives the event data
		/// stored with it (sent base64 by UploadPDF); an empty array means there is none.
		/// </summary>
		public static byte[] GetPDF(KeyServerJob job, Event e, out string eventXml)
		{
			string xml = null;
			byte[] result = Call("GetPDF", p =>
			{
				byte[] pdf = Convert.FromBase64String(p.GetCCPDF(job.JobNo, e.VehicleRegNo, out xml) ?? string.Empty);
				if (!string.IsNullOrEmpty(xml) && !xml.TrimStart().StartsWith("<"))
					xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
				return pdf;
			});
			eventXml = xml ?? string.Empty;
			return result;
		}

		#endregion

		#region Reminders

		public static ReminderList GetReminders(string user)
		{
			return Call("GetReminders", p => new ReminderList(p.getUserReminders(user) ?? string.Empty));
		}

		public static string CreateReminder(string sentTo, string sentBy, string content, string type, string identifier, bool escalate, DateTime set)
		{
			return Call("CreateReminder", p => p.setNewReminder(sentTo, sentBy, content, type, identifier, escalate, InterfaceLayer.SystemUtils.DateTimeToString(set)));
		}

		public static string SetReminderDone(ReminderListReminder reminder)
		{
			return Call("SetReminderDone", p => p.setReminderDone(reminder.ReminderNo, ConfigMetaData.UserName));
		}

		#endregion

		#region Supplementary requests

		public static List<JobSupp> GetSuppJob(KeyServerJob job)
		{
			return Call("GetSuppJob", p => JobSupp.FromKeyServerData(p.GetSuppJob(job.JobNo) ?? string.Empty, true));
		}

		public static List<JobSupp> GetSuppMan(EmployeeListEmployee employee)
		{
			return Call("GetSuppMan", p => JobSupp.FromKeyServerData(p.GetSuppMan(employee.ID) ?? string.Empty, false));
		}

		/// <summary>
		/// Sends a request (its lines joined); suppReference gets the server's id for it.
		/// </summary>
		public static string JobSuppRequest(KeyServerJob job, EmployeeListEmployee employee, List<string> suppText, string suppType, out string suppReference)
		{
			string reference = string.Empty;
			string result = Call("JobSuppRequest", p => p.ios_supp_request(employee.ID, job.JobNo, suppType, string.Join("\n", suppText), ref reference));
			suppReference = reference ?? string.Empty;
			return result;
		}

		#endregion

		#region Uploads

		/// <summary>
		/// "" when stored, other text when the server refused, null on failure.
		/// </summary>
		public static string UploadEstimateDetails(KeyServerJob job, Event e)
		{
			return Call("UploadEstimateDetails", p => p.UploadEstimateDetails(job.JobNo, job.EstimateNo, e.ToXML()));
		}

		/// <summary>
		/// Stores a file against the job; "" when stored.
		/// </summary>
		public static string UploadFile(KeyServerJob job, byte[] data, string user, string name, string caption, string fileName)
		{
			return Call("UploadFile", p => p.UploadImageResult(job.JobNo, ConfigMetaData.UnknownCategory, name, caption, Convert.ToBase64String(data),
				fileName, !job.IsEstimate, user));
		}

		/// <summary>
		/// Stores a photo under its category and supplementary-request reference; "" when stored,
		/// null on failure. The call has no notes field: a photo without a caption sends the notes
		/// typed for it as its caption.
		/// </summary>
		public static string UploadImage(Photo photo, byte[] data, string fileName)
		{
			return Call("UploadImage", p => p.UploadImageResultSupp(photo.JobNo, photo.Category, System.IO.Path.GetFileNameWithoutExtension(fileName), string.IsNullOrEmpty(photo.Caption) ? photo.Notes : photo.Caption,
				Convert.ToBase64String(data), fileName, !photo.EstimateImage, ConfigMetaData.UserName, photo.SuppReference ?? string.Empty));
		}

		/// <summary>
		/// Records on the server that the user has viewed an image.
		/// </summary>
		public static void ImageViewed(string imageId, string fileName, string user)
		{
			Call("ImageViewed", p =>
			{
				p.IOSAddImageViewedComment(imageId, fileName, user);
				return string.Empty;
			});
		}

		/// <summary>
		/// Stores a courtesy-car document with its event data; "" when stored, null on failure.
		/// </summary>
		public static string UploadPDF(string jobNo, string pdfBase64, string eventXmlBase64, string fileName, string caption, bool unused)
		{
			return Call("UploadPDF", p =>
			{
				p.UploadCCPDF(jobNo, pdfBase64, eventXmlBase64, fileName, caption, string.Empty);
				return string.Empty;
			});
		}

		/// <summary>
		/// Stores an event's report PDF against the job; null on failure.
		/// </summary>
		public static string UploadReportPDF(KeyServerJob job, Event e, string pdfBase64)
		{
			string fileName = e.Report != null ? Path.GetFileName(e.Report.ReportFileName) : e.EventName + ".pdf";
			return Call("UploadReportPDF", p => p.UploadImageResult(job.JobNo, ConfigMetaData.DefaultImageCategory, e.VehicleRegNo, e.EventName,
				pdfBase64, fileName, !job.IsEstimate, e.EmployeeName));
		}

		/// <summary>
		/// Sends the local report-file list; the server's answer is written to RawReportData.xml in
		/// the documents folder, where FileHandlerList reads it.
		/// </summary>
		public static string UpdateSheetDetails(string xml)
		{
			return Call("UpdateSheetDetails", p =>
			{
				string data = p.UpdateSheetsDetails(xml);
				if (!string.IsNullOrEmpty(data))
					File.WriteAllText(Constants.GetFullPath(new string[] { Constants.DocumentsFolder, "RawReportData.xml" }, 0), data);
				return data;
			});
		}

		#endregion
	}
}
