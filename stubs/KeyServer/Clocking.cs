// Replacement of the KeyServer (the app's SOAP server) for running and testing here: employees, stages, clocking and timesheets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace KeyServer
{
	public static partial class Operations
	{
		#region Employees
		static bool InWorkshop(Rec e, string ws) => ws == "" || ws == "0" || ws == "-1" || e["workshop"] == ws;

		static string Q(string v) => "'" + v.Replace("'", "").Replace("|", "/") + "'";

		static string[] Depts(Rec e) => (e["depts"] == "" ? e["dept"] : e["depts"]).Split(',');

		/// <summary>
		/// StageName of the employee list: the names of the stages clocked on, "~" between twins.
		/// </summary>
		static string StageNames(Rec e)
		{
			if (e["job"].ToLower() == "onsite")
			{
				return "On Site";
			}
			return string.Join("~", e["stages"].Split(',').Select(no => Data.Stages(e["job"]).FirstOrDefault(s => s["no"] == no)?["name"]).Where(n => n != null));
		}

		static List<Rec> OwnStages(Rec e, string job) => Data.Stages(job).Where(s => Depts(e).Contains(s["dept"])).ToList();

		/// <summary>
		/// One 15-field record (soap.md §7.2), with the times of the employee's current job.
		/// </summary>
		static string EmployeeLine(Rec e)
		{
			List<Rec> own = OwnStages(e, e["job"]);
			double worked = Data.Table("Clock").Where(c => c["man"] == e["id"] && Data.Same(c["job"], e["job"])).Sum(c => Data.Length(c));
			double allowed = own.Sum(s => s.Num("allowed"));
			return string.Join("|", new[] { e["dept"], Data.Department(e["dept"])["name"], e["id"], e["name"], e["efficiency"] == "" ? "100" : e["efficiency"],
				e["job"], e["activity"], e["since"], StageNames(e), Data.Hours(own.Sum(Data.Left)), Data.Hours(worked), Data.Hours(allowed),
				e["login"], e["depts"], e["workshop"] }.Select(Q));
		}

		static Rec Employee(Request r, string name) => Need(Data.Employee(r[name]), "Employee " + r[name]);

		static Rec Job(Request r, string name) => Need(Data.Job(r[name]), "Job " + r[name]);

		/// <summary>
		/// The last five jobs the employee clocked on to, newest first.
		/// </summary>
		static List<string> History(Rec e) => Data.Table("Clock").Where(c => c["man"] == e["id"] && Data.Job(c["job"]) != null)
			.Select(c => c["job"]).Reverse().Distinct().Take(5).ToList();

		static bool Due(Rec job) => DateTime.TryParseExact(job["DueOut"], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) && d.Date <= DateTime.Today;

		static string Describe(Rec job) => job["RegNo"] + " " + job["Make"] + " " + job["Model"];

		static Reply EmployeeDetails(Request r)
		{
			Rec e = Employee(r, "man");
			Rec job = Data.Job(e["job"]);
			Rec next = job == null ? null : Data.Stages(e["job"]).FirstOrDefault(s => !s.Is("complete") && !e["stages"].Split(',').Contains(s["no"]));
			List<Rec> own = OwnStages(e, e["job"]);
			List<string> history = History(e);
			List<string> allocated = AllocatedJobs(e);
			Reply reply = new Reply().S("man", e["id"]).S("name", e["name"]).S("Department", Data.Department(e["dept"])["name"])
				.S("current_job", e["job"]).S("Status", e["job"] != "" ? "Clocked on " + e["job"] : e["activity"] != "" ? e["activity"] : "Clocked off")
				.S("CanNonRev", Flag(e, "cannonrev")).S("effic", e["efficiency"]).S("current_stage", StageNames(e)).S("next_stage", next?["name"] ?? "")
				.S("next_job", allocated.FirstOrDefault() ?? "").S("non_prod", Data.Department(e["dept"])["name"].ToLower() == "non prod" ? "Y" : "N")
				.S("time_started", e["since"]).S("time_remaining", Data.Hours(own.Sum(s => Data.Left(s))));
			for (int i = 0; i < 5; i++)
			{
				reply.S("prevJob" + (i + 1), i < history.Count ? history[i] : "");
			}
			for (int i = 0; i < 5; i++)
			{
				reply.S("jd" + (i + 1), i < history.Count ? Describe(Data.Job(history[i])) : "");
			}
			reply.S("tsheetpwd", e["tsheetpwd"]).S("clockpwd", e["clockpwd"]).S("nstage", next?["no"] ?? "");
			foreach (string flag in new[] { "canwholejob", "canctrl", "canfinish", "canready", "canvalet", "cansupp" })
			{
				reply.S(flag, Flag(e, flag));
			}
			for (int i = 0; i < 5; i++)
			{
				reply.B("hp" + (i + 1), i < history.Count && Due(Data.Job(history[i])));
			}
			return reply;
		}

		static string Flag(Rec e, string name) => e.Is(name) ? "Y" : "N";

		/// <summary>
		/// Jobs with an unfinished stage allocated to the employee.
		/// </summary>
		static List<string> AllocatedJobs(Rec e) => Data.Table("Stage").Where(s => s["allocated"] == e["id"] && !s.Is("complete") && Data.Job(s["job"]) != null)
			.Select(s => s["job"]).Distinct().Take(5).ToList();

		static Reply Allocated(Request r)
		{
			Rec e = Employee(r, "man");
			List<string> jobs = AllocatedJobs(e);
			Reply reply = new Reply().S("man", e["id"]);
			for (int i = 0; i < 5; i++)
			{
				reply.S("alloc" + (i + 1), i < jobs.Count ? jobs[i] : "");
			}
			for (int i = 0; i < 5; i++)
			{
				reply.S("desc" + (i + 1), i < jobs.Count ? Describe(Data.Job(jobs[i])) : "");
			}
			for (int i = 0; i < 5; i++)
			{
				reply.B("highl" + (i + 1), i < jobs.Count && Due(Data.Job(jobs[i])));
			}
			return reply;
		}
		#endregion

		#region Stages
		static string StagesXml(Rec job)
		{
			string xml = "<IOSStageList><StageError></StageError>";
			List<Rec> onJob = Data.OnJob(job["JobNo"]);
			foreach (Rec s in Data.Stages(job["JobNo"]))
			{
				List<Rec> on = onJob.Where(e => e["stages"].Split(',').Contains(s["no"])).ToList();
				List<Rec> clocks = Data.Table("Clock").Where(c => Data.Same(c["job"], job["JobNo"]) && c["stage"].Split(',').Contains(s["no"])).ToList();
				Rec first = clocks.FirstOrDefault();
				Rec last = clocks.LastOrDefault();
				string start = first == null ? "" : "<StartTime>" + Data.Time(first["start"]).ToString("yyyy-MM-ddTHH:mm:ss") + "</StartTime>";
				double worked = Data.Worked(s);
				xml += "<IOSStage><StageNumber>" + s["no"] + "</StageNumber><SequenceNumber>" + s["no"] + "</SequenceNumber><StageName>" + s["name"] +
					"</StageName><Department>" + s["dept"] + "</Department><OriginalDepartment>" + s["dept"] + "</OriginalDepartment><AllowedHours>" +
					Data.Hours(s.Num("allowed")) + "</AllowedHours><BookedHours>" + Data.Hours(worked) + "</BookedHours><WorkedHours>" + Data.Hours(worked) +
					"</WorkedHours><Complete>" + (s.Is("complete") ? "True" : "False") + "</Complete>" + start + "<Used>True</Used><Status>" +
					(on.Count > 0 ? "A" : "") + "</Status><OperativeInitials>" + string.Join(",", on.Select(e => e["id"])) + "</OperativeInitials><AllocatedTo>" +
					s["allocated"] + "</AllocatedTo><LastOperatorInitials>" + (last?["man"] ?? "") + "</LastOperatorInitials><Description>" +
					Data.Department(s["dept"])["name"] + "</Description></IOSStage>";
			}
			return xml + "</IOSStageList>";
		}

		/// <summary>
		/// Prompt line, then one line per stage (in getIOSStages_1 order):
		/// Name|Y (selectable, pre-selected), N (selectable) or H (not selectable)|hours left|department|colour.
		/// </summary>
		static Reply JobInfo4(Request r)
		{
			Rec job = Job(r, "injobno");
			Rec e = Employee(r, "man");
			string[] depts = Depts(e).Concat(new[] { r["dept"] }).ToArray();
			List<string> lines = new List<string> { "Select the stage(s) of job " + job["JobNo"] + " for " + e["name"] };
			foreach (Rec s in Data.Stages(job["JobNo"]))
			{
				string status = s.Is("complete") || !depts.Contains(s["dept"]) ? "H" : (Data.Same(e["job"], job["JobNo"]) && e["stages"].Split(',').Contains(s["no"])) || s["allocated"] == e["id"] ? "Y" : "N";
				lines.Add(s["name"] + "|" + status + "|" + Data.Hours(Data.Left(s)) + "|" + s["dept"] + "|" + Data.Department(s["dept"])["colour"]);
			}
			return Ret(string.Join("\r\n", lines));
		}

		static Reply JobHours(Request r)
		{
			Rec job = Job(r, "job");
			List<Rec> stages = Data.Stages(job["JobNo"]).Where(s => s["dept"] == r["dept"]).ToList();
			if (stages.Count == 0)
			{
				throw new FaultException("Job " + job["JobNo"] + " has no stage in department " + r["dept"]);
			}
			foreach (Rec s in stages)
			{
				s["allowed"] = Data.Hours(r.Double("reqdhrs") / stages.Count);
			}
			return Ret(StagesXml(job));
		}
		#endregion

		#region Clocking
		/// <summary>
		/// cangoon: Y when the job has an unfinished stage of the employee's departments, S when
		/// those stages have no time left (only a supervisor may clock them on), N otherwise; cangooff: Y when the employee is on something to clock off; line: the
		/// hours left on those stages.
		/// </summary>
		static Reply CanClock(Request r)
		{
			Rec e = Employee(r, "man");
			Rec job = Data.Job(r["jobon"]);
			string on = "N", line;
			if (job == null)
			{
				line = "Job " + r["jobon"] + " not found";
			}
			else if (job.Is("Finished") || job.Is("Collected"))
			{
				line = "Job " + job["JobNo"] + " is " + (job.Is("Collected") ? "collected" : "finished");
			}
			else
			{
				List<Rec> own = OwnStages(e, job["JobNo"]).Where(s => !s.Is("complete")).ToList();
				double left = own.Sum(s => Data.Left(s));
				on = own.Count == 0 ? "N" : left <= 0 ? "S" : "Y";
				line = own.Count == 0 ? "No open stage of job " + job["JobNo"] + " in your department" : left <= 0 ? "no time remaining on your stages" : Data.Hours(left) + " hours remaining on your stages";
			}
			return new Reply().S("cangoon", on).S("cangooff", e["job"] != "" ? "Y" : "N").S("line", line);
		}

		/// <summary>
		/// The clocking exchange. Each step may ask a question (out_Typ M = warning to confirm,
		/// S = reason to enter, B = yes/no) and remembers the answers so far in out_Sql; the last
		/// step clocks the employee off the current job and on to the new one (or off only when
		/// ontojob is empty) and answers M "... now clocked ...".
		/// </summary>
		static Reply NClock(Request r)
		{
			Rec e = Data.Employee(r["man"]);
			string target = r["ontojob"].Trim();
			Rec job = Data.Job(target);
			Dictionary<string, string> state = r["sql"].Split(';').Where(p => p.Contains("=")).ToDictionary(p => p.Split('=')[0], p => p.Substring(p.IndexOf('=') + 1));
			string Get(string key) => state.TryGetValue(key, out string v) ? v : "";
			Reply Ask(string type, string seq, string output, string message) => ClockReply(r, type, seq, output, message, state);
			if (e == null)
			{
				return Ask("E", "-1", "Clocking failed", "Employee " + r["man"] + " is not known");
			}
			bool special = target == "" || target == "BREAK" || target == "LUNCH" || target.ToLower() == "onsite";
			if (job == null && !special && target.All(char.IsDigit))
			{
				return Ask("E", "-1", "Clocking failed", "Job " + target + " not found");
			}
			List<Rec> stages = job == null ? new List<Rec>() : Data.Stages(job["JobNo"]);
			List<string> chosen = Enumerable.Range(0, stages.Count).Where(i => r["s" + (i + 1)] == "Y").Select(i => stages[i]["no"]).ToList();
			if (chosen.Count > 0)
			{
				state["stages"] = string.Join(",", chosen);
			}
			chosen = (Get("stages") != "" ? Get("stages") : r["stage"]).Split(',').Where(s => stages.Any(x => x["no"] == s)).ToList();
			if (job != null && stages.Count > 0 && chosen.Count == 0)
			{
				return Ask("E", "-1", "Clocking failed", "No stage of job " + target + " was selected");
			}
			if (job == null && !special && Get("reason") == "")
			{
				state["reason"] = r["warned"] == "N" || r["warned"] == "Y" ? "" : r["warned"];
			}
			if (Data.Same(e["job"], target) && e["stages"] == string.Join(",", chosen))
			{
				return Ask("E", "-1", "Nothing changed", e["name"] + " is already clocked on to " + target);
			}
			// 1: a warning to confirm when the job is finished or ready
			if (job != null && (job.Is("Finished") || job.Is("Ready")) && r["warned"] != "Y" && Get("warned") != "Y")
			{
				return Ask("M", "1", "Job " + target + " is marked as " + (job.Is("Finished") ? "finished" : "ready") + ". Clock on anyway?", "");
			}
			state["warned"] = "Y";
			// 2: a reason when the chosen stages have no time left
			List<Rec> picked = stages.Where(s => chosen.Contains(s["no"])).ToList();
			if (picked.Count > 0 && picked.Sum(s => Data.Left(s)) <= 0 && Get("reason") == "")
			{
				if (r["seq"] != "2")
				{
					return Ask("S", "2", "", "There is no time remaining on " + string.Join(", ", picked.Select(s => s["name"])) + ". Enter a reason to clock on");
				}
				if (r["answer"] != "Y" || r["par"].Trim() == "")
				{
					return Ask("E", "-1", "Clocking cancelled", "A reason is needed to clock on to a stage with no time remaining");
				}
				state["reason"] = r["par"].Trim();
			}
			// 3: whether the stages being left are complete
			List<Rec> leaving = Data.Stages(e["job"]).Where(s => e["stages"].Split(',').Contains(s["no"]) && !s.Is("complete")).ToList();
			if (leaving.Count > 0 && Get("complete") == "")
			{
				if (r["seq"] != "3")
				{
					return Ask("B", "3", "", "Is the " + string.Join(" and ", leaving.Select(s => s["name"])) + " stage of job " + e["job"] + " complete?");
				}
				state["complete"] = r["answer"] == "Y" ? "Y" : "N";
			}
			return Ask("M", "-1", ClockOver(e, target, chosen, leaving, Get("complete") == "Y", Get("reason"), out string message), message);
		}

		static Reply ClockReply(Request r, string type, string seq, string output, string message, Dictionary<string, string> state) =>
			new Reply().S("onresult", output).S("out_Man", r["man"]).S("out_job", r["ontojob"]).S("out_Seq", seq).S("out_Stage", state.TryGetValue("stages", out string s) ? s : r["stage"])
				.S("out_msg", message).S("out_Typ", type).S("out_Sql", string.Join(";", state.Select(kv => kv.Key + "=" + kv.Value))).S("out_Note", r["note"]).S("out_OStages", r["ostages"]);

		/// <summary>
		/// Closes the employee's open clock record, marks the left stages complete if so
		/// answered, and opens a record on the new job/stages.
		/// </summary>
		static string ClockOver(Rec e, string target, List<string> stages, List<Rec> leaving, bool complete, string reason, out string message)
		{
			message = "";
			Rec open = Data.Table("Clock").LastOrDefault(c => c["man"] == e["id"] && c["end"] == "");
			if (open != null)
			{
				open["end"] = Now;
				message = "Clocked off " + (open["job"] == "" ? "" : open["job"] + " ") + "after " + Data.Hours(Data.Length(open)) + " hours";
			}
			if (complete)
			{
				foreach (Rec s in leaving)
				{
					s["complete"] = "True";
				}
			}
			e["job"] = target == "onsite" ? "ONSITE" : target;
			e["stages"] = string.Join(",", stages);
			e["since"] = target == "" ? "" : Now;
			e["activity"] = "";
			if (target == "")
			{
				return e["name"] + " is now clocked off";
			}
			string type = Data.Job(target) != null ? "PROD" : target == "BREAK" || target == "LUNCH" ? target : target.ToLower() == "onsite" ? "ONSITE" : "NONREV";
			Rec clock = new Rec { ["man"] = e["id"], ["job"] = e["job"], ["stage"] = e["stages"], ["start"] = Now, ["end"] = "", ["type"] = type, ["note"] = reason };
			Data.Table("Clock").Add(clock);
			string names = StageNames(e);
			return e["name"] + " now clocked onto " + target + (names == "" ? "" : " (" + names.Replace("~", ", ") + ")");
		}
		#endregion

		#region Timesheets
		/// <summary>
		/// The employee's clock records in the date range as the timesheet HTML (soap.md §7.3):
		/// a row per record, a "Total (" line per day, the report totals after the last day.
		/// </summary>
		static Reply Times(Request r)
		{
			Rec e = Employee(r, "Aman");
			DateTime from = r.Values.ContainsKey("AstartDay") ? new DateTime(r.Int("AstartYear"), r.Int("AstartMonth"), r.Int("AstartDay")) : DateTime.Parse(r["Astart"], CultureInfo.InvariantCulture).Date;
			DateTime to = r.Values.ContainsKey("AendDay") ? new DateTime(r.Int("AendYear"), r.Int("AendMonth"), r.Int("AendDay")) : DateTime.Parse(r["Aend"], CultureInfo.InvariantCulture).Date;
			List<Rec> clocks = Data.Table("Clock").Where(c => c["man"] == e["id"] && Data.Time(c["start"]).Date >= from && Data.Time(c["start"]).Date <= to)
				.OrderBy(c => Data.Time(c["start"])).ToList();
			if (clocks.Count == 0)
			{
				return Ret("no timesheets in period");
			}
			string Dec(DateTime t) => Data.Hours(t.Hour + t.Minute / 60.0);
			const string T = "&#09;";
			double[] book = new double[3], work = new double[3];
			DateTime lastDay = Data.Time(clocks[clocks.Count - 1]["start"]).Date;
			string html = "<html><body><b>Timesheet for " + e["id"] + " " + from.ToString("dd/MM/yy") + " - " + to.ToString("dd/MM/yy") + "</b>\n";
			foreach (IGrouping<DateTime, Rec> day in clocks.GroupBy(c => Data.Time(c["start"]).Date))
			{
				bool firstRow = true;
				foreach (Rec c in day)
				{
					Rec job = Data.Job(c["job"]);
					double worked = Data.Length(c);
					double booked = c["type"] == "PROD" ? worked : 0;
					int kind = c["type"] == "PROD" ? 0 : c["type"] == "BREAK" || c["type"] == "LUNCH" ? 1 : 2;
					book[kind] += booked;
					work[kind] += worked;
					DateTime end = c["end"] == "" ? DateTime.Now : Data.Time(c["end"]);
					html += "<br><font size='10'>" + (firstRow ? day.Key.ToString("dd/MM/yy") : "") + T + (c["job"] == "" ? c["type"] : c["job"]) + T + (job?["RegNo"] ?? "") + T +
						(job == null ? c["note"].Replace("<", "") : job["Make"] + " " + job["Model"]) + T + Data.Hours(booked) + T + Dec(Data.Time(c["start"])) + T + Dec(end) + T +
						Data.Hours(worked) + T + c["type"] + "</font>\n";
					firstRow = false;
				}
				html += "<br><font size='10'>Day Summary Total (" + day.Key.ToString("dd/MM/yy") + ")</font>" + (day.Key == lastDay ? "" : "<br>\n");
			}
			double percent = work[0] == 0 ? 0 : 100 * book[0] / work.Sum();
			html += T + "Report Total" + T + Data.Hours(book.Sum()) + T + T + Data.Hours(work.Sum()) + T + "Revenue Hours" + T + Data.Hours(book[0]) + T + T + Data.Hours(work[0]) + T +
				percent.ToString("0.0", CultureInfo.InvariantCulture) + "%" + T + "Authorised Non-Rev" + T + Data.Hours(book[1]) + T + T + Data.Hours(work[1]) + T +
				"Unauthorised Non-Rev" + T + Data.Hours(book[2]) + T + T + Data.Hours(work[2]) + T + "</body></html>";
			return Ret(html);
		}
		#endregion
	}
}
