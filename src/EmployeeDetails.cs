using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// What the server's employee-details reply says about one member of staff: current activity,
	/// permissions ("Y"/"N" flags), clocking and timesheet passwords and the last five jobs. It
	/// travels between screens as XML (ToXML and the string constructor).
	/// </summary>
	public class EmployeeDetails
	{
		#region Variable definitions
		private string _EmployeeID = string.Empty;
		private string _EmployeeName = string.Empty;
		private string _Department = string.Empty;
		private string _CurrentJob = string.Empty;
		private string _Status = string.Empty;
		private string _CurrentStage = string.Empty;
		private string _NonProd = string.Empty;
		private string _TimesheetPassword = string.Empty;
		private string _ClockPassword = string.Empty;
		private string _CanNonRev = string.Empty;
		private string _CanCtrl = string.Empty;
		private string _CanFinish = string.Empty;
		private string _CanReady = string.Empty;
		private string _CanValet = string.Empty;
		private string _CanSupp = string.Empty;
		private List<ProductiveListJob> _History = new List<ProductiveListJob>();
		#endregion

		#region Constructor Functions
		/// <summary>
		/// From the server's reply (EmployeeDets_Highlight), less the values the app does not use
		/// (efficiency, next stage and job, times, whole-job flag). History entries without a job
		/// number are left out.
		/// </summary>
		public EmployeeDetails(string man, string name, string department, string currentJob, string status, string canNonRev,
			string currentStage, string nonProd, string[] prevJobs, string[] jobDescriptions, bool[] highlights, string tsheetPwd, string clockPwd,
			string canCtrl, string canFinish, string canReady, string canValet, string canSupp)
		{
			_EmployeeID = man ?? string.Empty;
			_EmployeeName = name ?? string.Empty;
			_Department = department ?? string.Empty;
			_CurrentJob = currentJob ?? string.Empty;
			_Status = status ?? string.Empty;
			_CurrentStage = currentStage ?? string.Empty;
			_NonProd = nonProd ?? string.Empty;
			_TimesheetPassword = tsheetPwd ?? string.Empty;
			_ClockPassword = clockPwd ?? string.Empty;
			_CanNonRev = canNonRev ?? string.Empty;
			_CanCtrl = canCtrl ?? string.Empty;
			_CanFinish = canFinish ?? string.Empty;
			_CanReady = canReady ?? string.Empty;
			_CanValet = canValet ?? string.Empty;
			_CanSupp = canSupp ?? string.Empty;
			for (int i = 0; i < prevJobs.Length; i++)
			{
				if (!string.IsNullOrEmpty(prevJobs[i]))
					_History.Add(new ProductiveListJob(prevJobs[i], jobDescriptions[i] ?? string.Empty, highlights[i]));
			}
		}

		/// <summary>
		/// Reads back what ToXML wrote.
		/// </summary>
		public EmployeeDetails(string data)
		{
			string Identifier, Value;

			while (data.Length > 2)
			{
				data = XML.Parse(data, out Identifier, out Value);
				switch (Identifier)
				{
					case "EmployeeDetails": data = Value; break;
					case "EmployeeID": _EmployeeID = Value; break;
					case "EmployeeName": _EmployeeName = Value; break;
					case "Department": _Department = Value; break;
					case "CurrentJob": _CurrentJob = Value; break;
					case "Status": _Status = Value; break;
					case "CurrentStage": _CurrentStage = Value; break;
					case "NonProd": _NonProd = Value; break;
					case "TimesheetPassword": _TimesheetPassword = Value; break;
					case "ClockPassword": _ClockPassword = Value; break;
					case "CanNonRev": _CanNonRev = Value; break;
					case "CanCtrl": _CanCtrl = Value; break;
					case "CanFinish": _CanFinish = Value; break;
					case "CanReady": _CanReady = Value; break;
					case "CanValet": _CanValet = Value; break;
					case "CanSupp": _CanSupp = Value; break;
					case "History": HistoryFromXML(Value); break;
					default: Debug.Output("EmployeeDetails: " + Constants.UnknownXML + Identifier); break;
				}
			}
		}

		private void HistoryFromXML(string data)
		{
			string Identifier, Value;

			while (data.Length > 2)
			{
				data = XML.Parse(data, out Identifier, out Value);
				if (Identifier == "Job")
				{
					string jobNo = string.Empty, description = string.Empty;
					bool highlight = false;
					while (Value.Length > 2)
					{
						string item, itemValue;
						Value = XML.Parse(Value, out item, out itemValue);
						switch (item)
						{
							case "JobNo": jobNo = itemValue; break;
							case "Description": description = itemValue; break;
							case "Highlight": highlight = InterfaceLayer.Parse.ToBool(itemValue); break;
						}
					}
					_History.Add(new ProductiveListJob(jobNo, description, highlight));
				}
			}
		}
		#endregion

		#region Methods
		public string ToXML(string Offset = "")
		{
			string output = Offset + "<EmployeeDetails>\n";
			output += Offset + "\t<EmployeeID>" + _EmployeeID + "</EmployeeID>\n";
			output += Offset + "\t<EmployeeName>" + _EmployeeName + "</EmployeeName>\n";
			output += Offset + "\t<Department>" + _Department + "</Department>\n";
			output += Offset + "\t<CurrentJob>" + _CurrentJob + "</CurrentJob>\n";
			output += Offset + "\t<Status>" + _Status + "</Status>\n";
			output += Offset + "\t<CurrentStage>" + _CurrentStage + "</CurrentStage>\n";
			output += Offset + "\t<NonProd>" + _NonProd + "</NonProd>\n";
			output += Offset + "\t<TimesheetPassword>" + _TimesheetPassword + "</TimesheetPassword>\n";
			output += Offset + "\t<ClockPassword>" + _ClockPassword + "</ClockPassword>\n";
			output += Offset + "\t<CanNonRev>" + _CanNonRev + "</CanNonRev>\n";
			output += Offset + "\t<CanCtrl>" + _CanCtrl + "</CanCtrl>\n";
			output += Offset + "\t<CanFinish>" + _CanFinish + "</CanFinish>\n";
			output += Offset + "\t<CanReady>" + _CanReady + "</CanReady>\n";
			output += Offset + "\t<CanValet>" + _CanValet + "</CanValet>\n";
			output += Offset + "\t<CanSupp>" + _CanSupp + "</CanSupp>\n";
			output += Offset + "\t<History>\n";
			foreach (ProductiveListJob job in _History)
			{
				output += Offset + "\t\t<Job><JobNo>" + job.JobNo + "</JobNo><Description>" + job.JobDescription + "</Description><Highlight>" + job.Highlight + "</Highlight></Job>\n";
			}
			output += Offset + "\t</History>\n";
			output += Offset + "</EmployeeDetails>\n";
			return output;
		}

		/// <summary>
		/// The last jobs the employee worked on, most recent first.
		/// </summary>
		public List<ProductiveListJob> GetHistory()
		{
			return new List<ProductiveListJob>(_History);
		}

		/// <summary>
		/// An employee with a clocking password must give it before clocking.
		/// </summary>
		public bool ShouldCheckClockPassword()
		{
			return !string.IsNullOrEmpty(_ClockPassword);
		}

		public bool CheckClockPassword(string password)
		{
			return password == _ClockPassword;
		}

		/// <summary>
		/// Timesheets are only offered to an employee with a timesheet password, which must be given
		/// to open them.
		/// </summary>
		public bool ShouldCheckTimesheetPassword()
		{
			return !string.IsNullOrEmpty(_TimesheetPassword);
		}

		public bool CheckTimesheetPassword(string password)
		{
			return password == _TimesheetPassword;
		}

		/// <summary>
		/// Supplementary requests are shown to those allowed to make them, or to workshop control,
		/// and never on an invoiced job.
		/// </summary>
		public bool ShouldShowSuppSection(KeyServerJob job)
		{
			return (_CanSupp == "Y" || ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl)) && !job.IsInvoiced;
		}
		#endregion

		#region Accessor methods
		public string EmployeeID { get { return _EmployeeID; } }
		public string EmployeeName { get { return _EmployeeName; } }
		public string Department { get { return _Department; } }
		public string CurrentJob { get { return _CurrentJob; } }
		public string Status { get { return _Status; } }
		public string CurrentStage { get { return _CurrentStage; } }
		public string CanNonRev { get { return _CanNonRev; } }
		public string CanCtrl { get { return _CanCtrl; } }
		public string CanFinish { get { return _CanFinish; } }
		public string CanReady { get { return _CanReady; } }
		public string CanValet { get { return _CanValet; } }
		public string CanSupp { get { return _CanSupp; } }

		public bool CanFinishBool { get { return _CanFinish == "Y"; } }
		public bool CanReadyBool { get { return _CanReady == "Y"; } }
		public bool CanValetBool { get { return _CanValet == "Y"; } }

		/// <summary>
		/// The employee is non-productive staff (clocks on site rather than on stages).
		/// </summary>
		public bool NonProdBool { get { return _NonProd == "Y"; } }

		public bool ShouldShowSupplementaryRequest { get { return _CanSupp == "Y"; } }

		/// <summary>
		/// Job control allows updating jobs found by search, not only viewing them.
		/// </summary>
		public bool ShouldShowUpdateJob { get { return _CanCtrl == "Y"; } }
		#endregion
	}
}
