// Replacement of the KeyServer (the app's SOAP server) for running and testing here: one method per operation the app calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace KeyServer
{
	public static partial class Operations
	{
		static readonly Dictionary<string, Func<Request, Reply>> Ops = new Dictionary<string, Func<Request, Reply>>
		{
			// settings / validity
			["IOSserver_valid1_5"] = ServerValid, ["IOSTestDocServer"] = TestDocServer, ["GetImageConfig"] = ImageConfig,
			["GetClockOptions"] = r => new Reply().B("BreakTime", Data.Config.Is("BreakTime")).B("LunchTime", Data.Config.Is("LunchTime")).B("OnsiteTime", Data.Config.Is("OnsiteTime")),
			["validateIOSUser"] = ValidateUser, ["getUserslist"] = UserList,
			// jobs
			["getIOSjoblistWS"] = r => Ret(JobList(r.Values.ContainsKey("WorkShop") ? r.Int("WorkShop") : -1, false)),
			["getIOSjoblist"] = r => Ret(JobList(-1, false)), ["GetIOSEstimateList"] = r => Ret(JobList(-1, true)),
			["getIOSjob"] = GetJob, ["updIOSjob"] = UpdateJob, ["updIOSvehicle"] = UpdateVehicle, ["updIOSvehicle_TD"] = UpdateVehicle,
			["ios_upd_frv"] = SetFrv, ["upd_frv"] = SetFrv, ["upd_locn"] = UpdateLocation, ["IOSUpdateJobWks"] = UpdateWorkshop,
			["getBookingsIOS"] = Bookings, ["UploadEstimateDetails"] = UploadEstimate,
			// employees / clocking
			["getIOSEmployeeslistExtraWS"] = r => Ret(string.Join("\r\n", Data.Table("Employee").Where(e => InWorkshop(e, r["WS"])).Select(EmployeeLine))),
			["getIOSEmployeeDets"] = r => Ret(EmployeeLine(Employee(r, "LoginName"))),
			["EmployeeDets_Highlight"] = EmployeeDetails, ["getallocated2_highlight"] = Allocated,
			["can_clock"] = CanClock, ["nclock"] = NClock,
			["GetTimesIOS"] = Times, ["gettimes3"] = Times, ["gettimes2"] = Times,
			// stages / departments
			["getIOSStages_1"] = r => Ret(StagesXml(Job(r, "job"))), ["Getjobinfo4"] = JobInfo4,
			["IOSGetDefaultStageList"] = r => Ret(string.Join("\r\n", Data.Table("Stage").Select(s => s["name"]).Distinct())),
			["GetDept"] = r => new Reply().A("deptlist", Data.Table("Department").OrderBy(d => d.Num("id")).Select(d => d["name"]).ToList()),
			["updIOSJobHours"] = JobHours,
			// parts, notes, images, documents
			["getIOSParts"] = Parts, ["getJobNotes_1"] = Notes, ["getJobNotes"] = Notes,
			["GetIOSImageList"] = r => Ret(Images(r["job"], true)), ["GetIOSImageListNT"] = r => Ret(Images(r["job"], false)),
			["downloadImage"] = Download, ["GetIOSImgListUplCheck"] = UploadCheck,
			["UploadImageResult"] = Upload, ["UploadImageResultSupp"] = Upload, ["UploadCCPDF"] = UploadPdf, ["GetCCPDF"] = GetPdf,
			["UpdateSheetsDetails"] = SheetDetails, ["IOSAddImageViewedComment"] = ImageViewed,
			// reminders, supplementary requests
			["getUserReminders"] = Reminders, ["setNewReminder"] = NewReminder, ["setReminderDone"] = ReminderDone,
			["GetSuppJob"] = r => Ret(SuppHtml(s => Data.Same(s["job"], r["job"]))),
			["GetSuppMan"] = r => Ret(SuppHtml(s => Data.Same(s["man"], r["man"]))), ["ios_supp_request"] = SuppRequest,
		};

		public static Reply Run(string op, Request r)
		{
			if (!Ops.TryGetValue(op, out Func<Request, Reply> f))
			{
				throw new FaultException("Operation " + op + " is not supported by this server");
			}
			return f(r);
		}

		static Reply Ret(string value) => new Reply().S("return", value);

		static Rec Need(Rec r, string what) => r ?? throw new FaultException(what + " not found");

		static string Now => DateTime.Now.ToString(Data.Stamp, CultureInfo.InvariantCulture);

		static int Colour(string hex) => hex == "" ? 0 : Convert.ToInt32(hex.TrimStart('#'), 16);

		static string Md5(byte[] bytes) => BitConverter.ToString(MD5.Create().ComputeHash(bytes)).Replace("-", "");

		static string NextNo(string table, string field) => (Data.Table(table).Select(x => (int)x.Num(field)).DefaultIfEmpty(0).Max() + 1).ToString();

		#region Settings / validity
		/// <summary>
		/// The device-licence answer is always false here: this server licenses no device.
		/// Every other out value comes from the Config record and the workshop/location tables.
		/// </summary>
		static Reply ServerValid(Request r)
		{
			Rec c = Data.Config;
			DateTime now = DateTime.Now;
			string device = r["DeviceName"] == "" ? r["MacAdd"] : r["DeviceName"];
			string places = string.Concat(Data.Table("Workshop").Select(w => Place("WORKSHOP", w)).Concat(Data.Table("Location").Select(l => Place("LOCATION", l))));
			Reply reply = new Reply().B("can_run", false).S("Company", c["company"])
				.S("msg", "This device (" + device + ") is not licensed to use " + c["company"] + "'s KeyServer.")
				.B("load", c.Is("load")).U("day", now.Day).U("month", now.Month).U("year", now.Year)
				.U("hours", now.Hour).U("mins", now.Minute).U("secs", now.Second);
			foreach (string n in new[] { "clleft", "cltop", "clwide", "clhigh" })
			{
				reply.I(n, (int)c.Num(n));
			}
			foreach (string n in new[] { "srvcol", "titlecol", "buttoncol", "highcol", "textcol", "backcol" })
			{
				reply.I(n, Colour(c[n]));
			}
			return reply.B("DocServerInst", c.Is("DocServerInst")).B("IsBusMngr", c.Is("IsBusMngr")).S("ConfigSettings", c["ConfigSettings"])
				.F("MileageLimit", c.Num("MileageLimit")).F("MileageRate", c.Num("MileageRate")).S("WkLcXML", "<WkLcXML>" + places + "</WkLcXML>")
				.S("RMCat", c["RMCat"]).S("AACat", c["AACat"]).S("GI", c["GI"]).S("Distance", c["Distance"])
				.S("SuppReqDSCat", c["SuppReqDSCat"]).S("SpecialDates", c["SpecialDates"]);
		}

		static string Place(string kind, Rec p) => "<" + kind + "><id>" + p["id"] + "</id><desc>" + p["desc"] + "</desc><dead>" + (p.Is("dead") ? "true" : "false") + "</dead></" + kind + ">";

		static Reply TestDocServer(Request r) => Ret(Data.Config.Is("DocServerInst") ? "Document server OK" : "Document server not installed");

		static Reply ImageConfig(Request r)
		{
			string List(bool est, string root, string item) => "<" + root + ">" + string.Concat(Data.Table("ImageCategory").Where(c => c.Is("est") == est)
				.Select(c => "<" + item + "><ID>" + c["id"] + "</ID><Description>" + c["desc"] + "</Description><RecordView>" + (c.Is("recordview") ? "True" : "False") + "</RecordView></" + item + ">")) + "</" + root + ">";
			return new Reply().S("JobCategoryList", List(false, "InsertSomeStupidNameHere_Jobs", "YYGIAJC"))
				.S("EstCategoryList", List(true, "InsertSomeStupidNameHere_Ests", "YYGIAEC"))
				.B("AutoName", Data.Config.Is("AutoName")).S("CCarCategory", Data.Config["CCarCategory"]);
		}

		/// <summary>
		/// "FLAGS|Name" (SecurityDescriptor.FromKeyServerData) for a known user and password,
		/// otherwise a refusal text without "|".
		/// </summary>
		static Reply ValidateUser(Request r)
		{
			Rec u = Data.Table("User").FirstOrDefault(x => Data.Same(x["name"], r["user"]) && x["password"] == r["pass"]);
			return Ret(u == null ? "Invalid user name or password" : u["flags"] + "|" + (Data.Employee(u["employee"])?["name"] ?? u["name"]));
		}

		static Reply UserList(Request r) => Ret(string.Join("\r\n", Data.Table("User").Select(u => "'" + u["name"] + "','" + (u.Is("group") ? "Y" : "N") + "'")));
		#endregion

		#region Jobs
		/// <summary>
		/// The 131 columns of a job record (soap.md §7.1); the seed's Job attributes use these names.
		/// </summary>
		static readonly string[] Columns = ("JobNo RegNo Make Model CompanyName DueOut Collection Delivery CourtesyCar Finished " +
			"CCarRegCurrent CCarRegPrevious CCarRegFuture DueIn Title Forename Surname PhoneHome PhoneWork Mobile Fax Email " +
			"Addr1 Addr2 Addr3 Addr4 PostCode VAT Betterment Excess KeyTag VIN Notes SpecialNotes Status " +
			"Event1Date Event1Man Event1Data Event2Date Event2Man Event2Data OnSite Collected Ready Valeted ClockOnEarly Invoiced " +
			"CarLogo AwaitingStage OverdueIndicator TimeRemaining LastInitials Active BookableOtherCharge CCarDeliveryValue CCarCollectionValue " +
			"DueInTime DueOutTime VIPWarning CourtesyCarString PaymentMethod PaymentMethodDescription CCarDescPrevious CCarDescCurrent CCarDescFuture " +
			"Mileage WorkshopCompletionDate TaxExpiry Overdue Advisor Estimator PaintType ColourCode MOTDue Colour BodyStyle Moulding " +
			"Transmission TrimCode EstimateMileage Engine YN01 YN02 YN03 YN04 YN05 YN06 YN07 YN08 YN09 YN10 YN11 YN12 YN13 YN14 YN15 YN16 " +
			"Driveable FuelType FirstRegistered Radio Year EstBookingDate EstimatedDate EstimateNo VATYN ClaimNo PolicyNo " +
			"Tyre1 Tyre2 Tyre3 Tyre4 Tyre5 Tyre6 Tyre7 Tyre8 Tyre9 WorkshopId LocationId PartsLocation Times AllowMarketing " +
			"PreferredContactMethod PreferredContactFrequency ContactAdditionalInfo ContactAddress ContactHomePhone ContactWorkPhone " +
			"ContactFax ContactMobile ContactEmail").Split(' ');

		static readonly HashSet<string> BoolColumns = new HashSet<string> { "Collection", "Delivery", "CourtesyCar", "Finished", "Driveable", "Times",
			"AllowMarketing", "ContactAddress", "ContactHomePhone", "ContactWorkPhone", "ContactFax", "ContactMobile", "ContactEmail" };

		static readonly HashSet<string> NumberColumns = new HashSet<string> { "VAT", "Betterment", "Excess", "TimeRemaining", "CCarDeliveryValue",
			"CCarCollectionValue", "Year", "WorkshopId", "LocationId" };

		/// <summary>
		/// A job's record with its live columns (status, active flag, awaiting stage, time
		/// remaining, last initials) computed from the stages, clock records and who is on it.
		/// </summary>
		static string JobLine(Rec job)
		{
			List<Rec> stages = Data.Stages(job["JobNo"]);
			List<Rec> on = Data.OnJob(job["JobNo"]);
			Rec open = stages.FirstOrDefault(s => !s.Is("complete"));
			Rec last = Data.Table("Clock").LastOrDefault(c => Data.Same(c["job"], job["JobNo"]));
			Rec live = new Rec();
			foreach (KeyValuePair<string, string> kv in job)
			{
				live[kv.Key] = kv.Value;
			}
			live["Active"] = on.Count > 0 ? "A" : "";
			if (on.Count > 0)
			{
				live["Status"] = "Working in " + Data.Department(on[0]["dept"])["name"];
			}
			else if (job["Status"] == "" || job["Status"].StartsWith("Working in"))
			{
				live["Status"] = job.Is("Finished") ? "Finished" : open == null ? "Work Complete" : "Awaiting " + open["name"];
			}
			live["AwaitingStage"] = open == null ? "" : open["name"];
			live["TimeRemaining"] = Data.Hours(stages.Where(s => !s.Is("complete")).Sum(s => Data.Left(s)));
			live["LastInitials"] = last?["man"] ?? job["LastInitials"];
			return string.Join("|", Columns.Select(c => Field(live, c))) + "|EOR\r\n";
		}

		static string Field(Rec job, string column)
		{
			string v = job[column].Replace("|", "/").Trim('\'');
			if (v == "" && BoolColumns.Contains(column))
			{
				return "False";
			}
			if (v == "" && column.StartsWith("YN"))
			{
				return "N"; // the vehicle option flags are always Y or N
			}
			return v == "" && NumberColumns.Contains(column) ? "0" : v;
		}

		/// <summary>
		/// Jobs (or estimates, the records with an EstimateNo and IsEstimate="Y") of a workshop;
		/// workshop -1 or 0 means all. Collected jobs are no longer listed.
		/// </summary>
		static string JobList(int workshop, bool estimates) => string.Concat(Data.Table("Job")
			.Where(j => j.Is("IsEstimate") == estimates && !j.Is("Collected") && (workshop <= 0 || (int)j.Num("WorkshopId") == workshop)).Select(JobLine));

		static Reply GetJob(Request r) => Ret(JobLine(Job(r, "job")));

		static void Set(Rec job, Request r, string names)
		{
			foreach (string pair in names.Split(' '))
			{
				string[] p = pair.Split('=');
				if (r.Values.ContainsKey(p[1]))
				{
					job[p[0]] = r[p[1]];
				}
			}
		}

		static Reply UpdateJob(Request r)
		{
			Rec job = Data.Job(r["job"]);
			if (job == null)
			{
				return Ret("Job " + r["job"] + " not found: nothing changed");
			}
			Set(job, r, "Title=CustomerTitle Forename=CustomerForename Surname=CustomerSurname CompanyName=CompanyName PhoneHome=CustomerPhone " +
				"PhoneWork=CustomerWork Fax=CustomerFax Mobile=CustomerMobile Email=CustomerEMail Addr1=CustomerAddr1 Addr2=CustomerAddr2 " +
				"Addr3=CustomerAddr3 Addr4=CustomerAddr4 PostCode=CustomerPostcode KeyTag=KeyTag Model=VehicleModel RegNo=VehicleRegNo VIN=VehicleVIN");
			return Ret("Job " + job["JobNo"] + " updated by " + r["user"]);
		}

		static Reply UpdateVehicle(Request r)
		{
			Rec job = Data.Job(r["job"]) ?? Data.Table("Job").FirstOrDefault(j => Data.Same(j["EstimateNo"], r["est"]));
			if (job == null)
			{
				return Ret("Job " + r["job"] + " not found: nothing changed");
			}
			Set(job, r, "RegNo=Reg Model=Model VIN=VIN Driveable=Roadworthy EstimateMileage=EstMileage Year=YearOfM BodyStyle=Bodystyle " +
				"Transmission=Trans Engine=Engine Colour=Colour ColourCode=ColCode PaintType=Painttype FirstRegistered=DateReg Moulding=Mouldings " +
				"Radio=RadioCode TrimCode=TrimCode FuelType=FuelType " + string.Join(" ", Enumerable.Range(1, 16).Select(i => "YN" + i.ToString("00") + "=YN" + i.ToString("00"))));
			return Ret("Vehicle of job " + job["JobNo"] + " updated by " + r["user"]);
		}

		/// <summary>
		/// Finished / ready / valeted. Finishing is refused while a technician is clocked on.
		/// </summary>
		static Reply SetFrv(Request r)
		{
			Rec job = Job(r, "job");
			if (r.Bool("finished") && !job.Is("Finished") && Data.OnJob(job["JobNo"]).Count > 0)
			{
				throw new FaultException("Cannot set the job status whilst a technician is still active on it.");
			}
			job["Finished"] = r.Bool("finished") ? "True" : "False";
			job["Ready"] = r.Bool("ready") ? "Y" : "N";
			job["Valeted"] = r.Bool("valeted") ? "Y" : "N";
			job["Event2Date"] = Now;
			job["Event2Man"] = r["man"];
			job["Event2Data"] = "Finished " + (r.Bool("finished") ? "Y" : "N") + ", Ready " + job["Ready"] + ", Valeted " + job["Valeted"];
			return Ret("Job Details Updated");
		}

		static Reply UpdateLocation(Request r)
		{
			Rec job = Job(r, "job");
			Rec place = Data.Table("Location").FirstOrDefault(l => (int)l.Num("id") == r.Int("locn"));
			if (place == null || place.Is("dead"))
			{
				return Ret("Location " + r["locn"] + " is not in use: job " + job["JobNo"] + " not moved");
			}
			job["LocationId"] = place["id"];
			return Ret("Job " + job["JobNo"] + " current location changed to " + place["desc"] + " by " + r["man"]);
		}

		static Reply UpdateWorkshop(Request r)
		{
			Rec job = Job(r, "JobID");
			Rec ws = Data.Table("Workshop").FirstOrDefault(w => (int)w.Num("id") == r.Int("NewWks"));
			string error = ws == null || ws.Is("dead") ? "Workshop " + r["NewWks"] + " is not in use"
				: Data.OnJob(job["JobNo"]).Count > 0 ? "A technician is still active on job " + job["JobNo"] : "";
			if (error == "")
			{
				job["WorkshopId"] = ws["id"];
			}
			return new Reply().S("ErrorMsg", error).B("return", error == "");
		}

		static Reply Bookings(Request r) => Ret(string.Join("\r\n", Data.Stages(Job(r, "Job")["JobNo"])
			.Select(s => s["name"] + " (" + Data.Department(s["dept"])["name"] + "): " + Data.Hours(s.Num("allowed")) + " hrs allowed, " + Data.Hours(Data.Worked(s)) + " worked")));

		static Reply UploadEstimate(Request r)
		{
			Rec job = Data.Job(r["JobNumber"]) ?? Data.Table("Job").FirstOrDefault(j => Data.Same(j["EstimateNo"], r["EstNumber"]));
			if (job == null)
			{
				return Ret("Job " + r["JobNumber"] + " / estimate " + r["EstNumber"] + " not found");
			}
			job["EstimateDetails"] = r["NewDetailsXML"];
			return Ret("");
		}
		#endregion
	}
}
