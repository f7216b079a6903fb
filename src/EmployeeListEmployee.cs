/*
 * Holds one employee's row in the workshop staff list: identity, department, current clock
 * activity, time figures and capability flags. A record can be built from an EmployeeDetails
 * object, from tag/value text read by XML.Parse, or from a pipe-delimited key server line whose
 * fields are wrapped in single quotes. ToXML writes the tag form back out in the same shape the
 * string constructor reads. Derived properties turn the job number, other-activity code and stage
 * name into display text, an icon and the ShouldShow flags that decide which clock actions are
 * offered. The remaining calls pass this employee's ID to KeyServerInterface.
 */
using System;
using System.Collections.Generic;
using static uk.co.RenbeFen.InterfaceLayer.SystemUtils;
using static uk.co.RenbeFen.InterfaceLayer.Parse;
using static uk.co.RenbeFen.ConfigMetaData;
using static uk.co.RenbeFen.Constants;


namespace uk.co.RenbeFen
{
	/// <summary>
	/// Plain data holder plus display logic; every stored value is also reachable through a
	/// read/write property, so callers can fill an instance field by field, as
	/// EmployeeFromKeyServerData does.
	/// </summary>
	public class EmployeeListEmployee
	{
        // basic non derived employee data:
        private float _Efficiency;
		/// <summary>
		/// Hours left on the current job; ActivityIcon scales it by _Efficiency to choose the
		/// spanner colour.
		/// </summary>
		private float _TimeRemaining;
		private float _TimeWorked;
		private float _TimeBooked;
		private bool _CanValet;
		private bool _CanReady;
		private bool _CanFinish;
		private bool _CanControl;

        // ifc spec changes: new data: CanNonRev
        private bool _CanNonRev;

        private String _Name = String.Empty;
		private String _ID = String.Empty;

        private String _UserLogin = String.Empty;

        // departments
        private String _DepartmentID = String.Empty;
		private String _DepartmentDescription = String.Empty;

        // clock activity & times
        private String _ClockedOntoJobNumber = String.Empty;
		private String _OtherActivity = String.Empty;
		/// <summary>
		/// Stays DateTime.MinValue when no start time was supplied or the key server text did not
		/// match the expected format.
		/// </summary>
		private DateTime _StartTime = DateTime.MinValue;
		private String _StageName = String.Empty;

        // ifc spec changes:
        private String _AllDepartmentsAssigned = String.Empty;

        /// <summary>
        /// -1 means no workshop was given or the key server value did not parse as an integer.
        /// </summary>
        private int _WorkshopId = -1;

		/// <summary>
		/// Leaves all fields at their defaults; EmployeeFromKeyServerData uses it and then sets
		/// fields through the properties.
		/// </summary>
		public EmployeeListEmployee ()
		{
		}


		/// <summary>
		/// Copies only name, ID, department, job, status and stage; the other capability flags stay
		/// false until AddEmployeeDetails(EmployeeDetails) is called.
		/// </summary>
		public EmployeeListEmployee (EmployeeDetails input)
		{
			_Name = input.EmployeeName;
			_ID = input.EmployeeID;
			_DepartmentID = input.Department;
			_ClockedOntoJobNumber = input.CurrentJob;
			_OtherActivity = input.Status;
			_StageName = input.CurrentStage;
            // Only the exact string "Y" gives true, so "y", "N", empty or any other value all give
            // false.
            if (input.CanNonRev == "Y")
            {
                _CanNonRev = true;
            }
            else
            {
                _CanNonRev = false;
            }
		}


		public EmployeeListEmployee (string data)
		{
			// XML.Parse returns the unread remainder, which is fed back on each pass; the loop
			// stops once two or fewer characters are left.
			while (data.Length > 2) {
				String key, value;
				data = XML.Parse (data, out key, out value);
				switch (key) {
				case "EmployeeListEmployee":
					// The wrapper element written by ToXML arrives here: its inner text is parsed
					// into a temporary instance and copied over this one, so the output of ToXML
					// can be read straight back. That copy overwrites every field, including any
					// set earlier in the same loop.
					FromEmployeeListEmployee (new EmployeeListEmployee (value));
					break;
				case "Name":
					_Name = value;
					break;
				case "ID":
					_ID = value;
					break;
                case "UserLogin":
                    _UserLogin = value;
                    break;
				case "Efficiency":
					_Efficiency = (float)System.Convert.ToDouble (value);
					break;
				case "DepartmentID":
					_DepartmentID = value;
					break;
				case "DepartmentDescription":
					_DepartmentDescription = value;
					break;
				case "ClockedOntoJobNumber":
					_ClockedOntoJobNumber = value;
					break;
				case "OtherActivity":
					_OtherActivity = value;
					break;
				case "StartTime":
					_StartTime = StringToDateTime (value);
					break;
				case "StageName":
					_StageName = value;
					break;
				case "TimeRemaining":
					_TimeRemaining = (float)System.Convert.ToDouble (value);
					break;
				case "TimeWorked":
					_TimeWorked = (float)System.Convert.ToDouble (value);
					break;
				case "TimeBooked":
					_TimeBooked = (float)System.Convert.ToDouble (value);
					break;
				case "CanValet":
					// Convert.ToBoolean accepts "True"/"False" in any letter case, which is what
					// bool.ToString writes in ToXML.
					_CanValet = System.Convert.ToBoolean (value);
					break;
				case "CanReady":
					_CanReady = System.Convert.ToBoolean (value);
					break;
				case "CanControl":
					_CanControl = System.Convert.ToBoolean (value);
					break;
				case "CanFinish":
					_CanFinish = System.Convert.ToBoolean (value);
					break;

                // ifc spec changes:
                case "CanNonRev":
                    _CanNonRev = System.Convert.ToBoolean(value);
                    break;
                case "AllDepartmentsAssigned":
                    _AllDepartmentsAssigned = value;
                    break;
                    
                // storekeeper
                case "WorkshopId":
                    _WorkshopId = ToInteger(value);
                    break;

				default:
					// Unknown tags are logged and skipped, so extra elements do not stop the
					// parse.
					Debug.Output ("EmployeeListEmployee: " + Constants.UnknownXML + key);
					break;
				}
			}
		}


		/// <summary>
		/// Offset is put before every line and the child elements get one extra tab, so nested
		/// lists can indent this block. The parser matches tags by name, so element order here does
		/// not matter to the string constructor.
		/// </summary>
		public string ToXML (String Offset = "")
		{
			String result = String.Empty;
			result += Offset + "<EmployeeListEmployee>" + "\n";
			result += Offset + "\t<Name>" + _Name + "</Name>" + "\n";
			result += Offset + "\t<ID>" + _ID + "</ID>" + "\n";
            result += Offset + "\t<UserLogin>" + _UserLogin + "</UserLogin>" + "\n";
			result += Offset + "\t<Efficiency>" + _Efficiency.ToString () + "</Efficiency>" + "\n";
			result += Offset + "\t<DepartmentID>" + _DepartmentID + "</DepartmentID>" + "\n";
			result += Offset + "\t<DepartmentDescription>" + _DepartmentDescription + "</DepartmentDescription>" + "\n";
			result += Offset + "\t<ClockedOntoJobNumber>" + _ClockedOntoJobNumber + "</ClockedOntoJobNumber>" + "\n";
			result += Offset + "\t<OtherActivity>" + _OtherActivity + "</OtherActivity>" + "\n";
			result += Offset + "\t<StartTime>" + DateTimeToString (_StartTime) + "</StartTime>" + "\n";
			result += Offset + "\t<StageName>" + _StageName + "</StageName>" + "\n";
			result += Offset + "\t<TimeRemaining>" + _TimeRemaining.ToString () + "</TimeRemaining>" + "\n";
			result += Offset + "\t<TimeWorked>" + _TimeWorked.ToString () + "</TimeWorked>" + "\n";
			result += Offset + "\t<TimeBooked>" + _TimeBooked.ToString () + "</TimeBooked>" + "\n";
			result += Offset + "\t<CanValet>" + _CanValet.ToString () + "</CanValet>" + "\n";
			result += Offset + "\t<CanReady>" + _CanReady.ToString () + "</CanReady>" + "\n";
			result += Offset + "\t<CanControl>" + _CanControl.ToString () + "</CanControl>" + "\n";
			result += Offset + "\t<CanFinish>" + _CanFinish.ToString () + "</CanFinish>" + "\n";
            result += Offset + "\t<CanNonRev>" + _CanNonRev.ToString() + "</CanNonRev>" + "\n";
            result += Offset + "\t<WorkshopId>" + _WorkshopId.ToString() + "</WorkshopId>" + "\n";

            result += Offset + "\t<AllDepartmentsAssigned>" + _AllDepartmentsAssigned + "</AllDepartmentsAssigned>" + "\n";
            result += Offset + "</EmployeeListEmployee>" + "\n";
			return result;
		}


		/// <summary>
		/// Copies every stored field through the public properties; the string constructor relies
		/// on it to unwrap a nested EmployeeListEmployee element.
		/// </summary>
		public void FromEmployeeListEmployee (EmployeeListEmployee input)
		{
			this.Name = input.Name;
			this.ID = input.ID;
            this.UserLogin = input.UserLogin;
			this.Efficiency = input.Efficiency;
			this.DepartmentID = input.DepartmentID;
			this.DepartmentDescription = input.DepartmentDescription;
			this.ClockedOntoJobNumber = input.ClockedOntoJobNumber;
			this.OtherActivity = input.OtherActivity;
			this.StartTime = input.StartTime;
			this.StageName = input.StageName;
			this.TimeRemaining = input.TimeRemaining;
			this.TimeWorked = input.TimeWorked;
			this.TimeBooked = input.TimeBooked;
			this.CanValet = input.CanValet;
			this.CanReady = input.CanReady;
			this.CanControl = input.CanControl;
			this.CanFinish = input.CanFinish;
            this.CanNonRev = input.CanNonRev;
            this.AllDepartmentsAssigned = input.AllDepartmentsAssigned;
            this.WorkshopId = input.WorkshopId;
		}


		/// <summary>
		/// Returns the full name whose initials equal employeeInitials1, or the input unchanged
		/// when it is null, empty or has no match. The loop does not stop at the first match, so
		/// when two names share initials the later one in the list wins.
		/// </summary>
		public static String GetNameFromInitials (List<String> employeeNames, String employeeInitials1)
		{
			String result = employeeInitials1;
			if (!String.IsNullOrEmpty (result)) {
				foreach (String s in employeeNames) {
					if (GetInitials (s) == employeeInitials1) {
						result = s;
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Takes the first character, then repeatedly cuts at the next space, trims, and adds the
		/// first character of what remains. Example: "Anne  Marie Lee" gives "A", then "Marie Lee"
		/// adds "M", then "Lee" adds "L", giving "AML". Trimming also folds runs of spaces
		/// together, and a trailing space adds nothing.
		/// </summary>
		private static String GetInitials (String input)
		{
			String result = String.Empty;
			if (input.Length > 0) {
				result = input.Substring (0, 1);
				while (input.Contains (" ")) {
					input = input.Substring (input.IndexOf (' ')).Trim ();
					if (input.Length > 0) {
						result += input.Substring (0, 1);
					}
				}
			}
			return result;
		}
		
		
		/// <summary>
		/// Splitting on the characters of NewLine turns "\r\n" into two separators, which leaves
		/// empty entries; those have too few fields, so EmployeeFromKeyServerData returns null and
		/// they are dropped.
		/// </summary>
		public static List<EmployeeListEmployee> FromKeyServerData (String input)
		{
			List<EmployeeListEmployee> result = new List<EmployeeListEmployee> ();
			foreach (String dataLine in input.Split (System.Environment.NewLine.ToCharArray ())) {
				if (EmployeeFromKeyServerData (dataLine) != null) {
					result.Add (EmployeeFromKeyServerData (dataLine));
				}
			}
			return result;
		}


		/// <summary>
		/// Sets all five capability flags from "Y"/other strings, so each call overwrites earlier
		/// values with true or false; CanCtrl feeds CanControl.
		/// </summary>
		public void AddEmployeeDetails (EmployeeDetails input)
		{
			if (input.CanValet == "Y")
			{
				_CanValet = true;
			}
			else
			{
				_CanValet = false;
			}
			if (input.CanFinish == "Y")
			{
				_CanFinish = true;
			}
			else
			{
				_CanFinish = false;
			}
			if (input.CanNonRev == "Y")
			{
				_CanNonRev = true;
			}
			else
			{
				_CanNonRev = false;
			}
			if (input.CanReady == "Y")
			{
				_CanReady = true;
			}
			else
			{
				_CanReady = false;
			}
			if (input.CanCtrl == "Y")
			{
				_CanControl = true;
			}
			else
			{
				_CanControl = false;
			}
		}


		/// <summary>
		/// Expects exactly five '|' fields: field 1 is the department, field 2 the name, field 4 a
		/// flag string read by position (valet, ready, finish, control). Fields 0 and 3 are not
		/// used. The length test runs on the raw field, so "'YNYY'" (six characters) passes and
		/// becomes "YNYY". Unlike the other overload, a flag here is only ever set to true, never
		/// cleared.
		/// </summary>
		public void AddEmployeeDetails (String input)
		{
			var parts = input.Split ('|');
			if (parts.Length == 5) {
				_DepartmentID = parts [1].Replace ("'", "");
				_Name = parts [2].Replace ("'", "");
				if (parts [4].Length > 4) {
					String flags = parts [4].Replace ("'", "");

                    if (flags.Substring(0, 1) == "Y")
					{
						_CanValet = true;
					}
                    if (flags.Substring(1, 1) == "Y")
					{
						_CanReady = true;
					}
                    if (flags.Substring(2, 1) == "Y")
					{
						_CanFinish = true;
					}
                    if (flags.Substring(3, 1) == "Y")
					{
						_CanControl = true;
					}
				}
			}
		}


		/// <summary>
		/// Needs at least 14 '|' fields or returns null. Field order: 0 department ID, 1 department
		/// description, 2 ID, 3 name, 4 efficiency, 5 job, 6 other activity, 7 start time, 8 stage,
		/// 9 time remaining, 10 time worked, 11 time booked, 12 user login, 13 assigned
		/// departments, 14 workshop ID. Single quotes are removed from each field before use.
		/// </summary>
		public static EmployeeListEmployee EmployeeFromKeyServerData (String input)
		{
			EmployeeListEmployee result = null;
			var parts = input.Split ('|');
			// Parse problems are gathered here and reported once per line at the end, rather than
			// stopping the parse.
			String errors = String.Empty;
            if (parts.Length > 13)
            {
				result = new EmployeeListEmployee ();
				result.DepartmentID = parts [0].Replace ("'", "");
				result.DepartmentDescription = parts [1].Replace ("'", "");
				result.ID = parts [2].Replace ("'", "");
				result.Name = parts [3].Replace ("'", "");
				double temp = -1;
                // Double.TryParse uses the current culture; a failure sets Efficiency to -1 and
                // records an error, while the three time fields fall back to 0 instead.
                if (Double.TryParse(parts[4].Replace("'", ""), out temp))
                {
					result.Efficiency = (float)temp;
				} else {
                    errors += "ERROR: ID: " + result.ID + ", Name: " + result.Name + ": " + "Invalid Value For Efficiency: " + parts[4] + "\n";
                    result.Efficiency = -1;
				}
				result.ClockedOntoJobNumber = parts [5].Replace ("'", "");
				result.OtherActivity = parts [6].Replace ("'", "");
                // Only a field that is exactly two quotes counts as empty and keeps the default; a
                // bare empty field is still parsed, which for the time fields records an error.
                if (parts[7] != "''")
                {
					try {
						DateTime time = DateTime.MinValue;
						// The start time must be day/month/year with 24-hour time, read with the
						// invariant culture; text that does not match leaves StartTime at MinValue
						// without any error message.
						if (DateTime.TryParseExact (parts [7].Replace ("'", ""), 
                            "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, 
                            System.Globalization.DateTimeStyles.AllowInnerWhite, out time)) {
							result.StartTime = time;
						}
					} catch (Exception e) {
						KeyServerInterface.ParseException (e, "EmployeeFromKeyServerData");
					}
				}
				result.StageName = parts [8].Replace ("'", "");
                if (parts[9] != "''")
                {
                    if (Double.TryParse(parts[9].Replace("'", ""), out temp))
                    {
						result.TimeRemaining = (float)temp;
					} else {
                        errors += "ERROR: ID: " + result.ID + ", Name: " + result.Name + ": " + "Invalid Value For Time Remaining: " + parts[9] + "\n";
                        result.TimeRemaining = 0;
					}
				}
                if (parts[10] != "''")
                {
                    if (Double.TryParse(parts[10].Replace("'", ""), out temp)) {
						result.TimeWorked = (float)temp;
					} else {
                        errors += "ERROR: ID: " + result.ID + ", Name: " + result.Name + ": " + "Invalid Value For Time Worked: " + parts[10] + "\n";
                        result.TimeWorked = 0;
					}
				}
                if (parts[11] != "''")
                {
                    if (Double.TryParse(parts[11].Replace("'", ""), out temp))
                    {
						result.TimeBooked = (float)temp;
					} else {
                        errors += "ERROR: ID: " + result.ID + ", Name: " + result.Name + ": " + "Invalid Value For Time Booked: " + parts[11] + "\n";
                        result.TimeBooked = 0;
					}
				}
                if (parts[12] != "''")
                {
                    result.UserLogin = parts[12].Replace("'", "");
                }

                // The assigned-departments field is only read when a fifteenth field exists, so a
                // line with exactly 14 fields leaves AllDepartmentsAssigned empty.
                if (parts.Length > 14)
                {
                    if (parts[13] != "''")
                    {
                        result.AllDepartmentsAssigned = parts[13].Replace("'", "");
                    }
                    else
                    {
                        // A blank assigned list falls back to the home department, so
                        // CanWorkDepartment still accepts that department.
                        result.AllDepartmentsAssigned = result.DepartmentID;
                    }
                }

                // storekeeper
                if (parts.Length > 14)
                {
                    int temp2 = -1;
                    // On a failed parse temp2 is discarded and WorkshopId keeps its default of -1.
                    if (int.TryParse(parts[14].Replace("'", ""), out temp2))
                    {
                        result.WorkshopId = temp2;
                    }
                }
                if (errors != String.Empty) {
					LastUploadStatus.AddMessage ("EmployeeListEmployee: FromKeyServerData: Some errors were encountered: \n" + errors, "", 1);
				}
			}
			return result;
		}

        /// <summary>
        /// Looks up by name through KeyServerInterface; nothing in this instance is used.
        /// </summary>
        public static EmployeeListEmployee GetEmployeeObject (String EmployeeName)
        {
            return KeyServerInterface.GetEmployeeObject (EmployeeName);
        }

        /// <summary>
        /// Passes the sort choice on to KeyServerInterface.GetEmployeeList together with a fixed
        /// "0" argument.
        /// </summary>
        public static List<EmployeeListEmployee> GetEmployeeList (bool SortDepartments)
        {
            return KeyServerInterface.GetEmployeeList (SortDepartments, "0");
        }

        /// <summary>
        /// The remaining server calls use this employee's _ID as the key, so they need ID to be
        /// filled first.
        /// </summary>
        public EmployeeDetails GetEmployeeDetails ()
        {
            return KeyServerInterface.GetEmployeeDetails (this._ID);
        }


        public List<ProductiveListJob> GetAllocated ()
        {
			return KeyServerInterface.GetAllocated (this._ID);
		}


        /// <summary>
        /// Hands the whole instance to JobSupp.GetSuppMan rather than just the ID.
        /// </summary>
        public List<JobSupp> GetSupp()
        {
			return JobSupp.GetSuppMan(this);
		}


        /// <summary>
        /// The key server gives the returned string and both out values; the three overloads below
        /// only swap a KeyServerJob for its JobNo and land here.
        /// </summary>
        public string CanClock (String ClockOffJob, String ClockOnJob, out String CanClockOff, out String FooterNote)
        {
			return KeyServerInterface.CanClock (this._ID, ClockOffJob, ClockOnJob, out CanClockOff, out FooterNote);
		}


		public string CanClock (KeyServerJob ClockOffJob, KeyServerJob ClockOnJob, out String CanClockOff, out String FooterNote)
		{
			return CanClock (ClockOffJob.JobNo, ClockOnJob.JobNo, out CanClockOff, out FooterNote);
		}


		public string CanClock (String ClockOffJob, KeyServerJob ClockOnJob, out String CanClockOff, out String FooterNote)
		{
			return CanClock (ClockOffJob, ClockOnJob.JobNo, out CanClockOff, out FooterNote);
		}


		public string CanClock (KeyServerJob ClockOffJob, String ClockOnJob, out String CanClockOff, out String FooterNote)
		{
			return CanClock (ClockOffJob.JobNo, ClockOnJob, out CanClockOff, out FooterNote);
		}


        /// <summary>
        /// Matches when DepartmentNumber appears anywhere in the assigned-departments text, or when
        /// it is "all" in any letter case; the list is checked first.
        /// </summary>
        public bool CanWorkDepartment(String DepartmentNumber)
        {
            if (this._AllDepartmentsAssigned.Contains(DepartmentNumber) == true) return true;
            if (DepartmentNumber.ToLower() == "all") return true;
            return false;
        }


        //=======================
        //vvvvv properties vvvvv
        //=======================


		public string Name {
			get{return _Name; } set{ _Name = value; }
		}
		public string ID {
			get{return _ID; } set{ _ID = value; }
		}
		public String UserLogin {
            get { return _UserLogin; } set { _UserLogin = value; }
        }


        // ***************************************

		public float Efficiency {
			// Read as a percentage by ActivityIcon; -1 marks a key server value that failed to
			// parse.
			get{return _Efficiency; } set{ _Efficiency = value; }
		}
		// departments
		public string DepartmentID {
			get{return _DepartmentID; } set{ _DepartmentID = value; }
		}
		public string DepartmentDescription {
			get{return _DepartmentDescription; } set{ _DepartmentDescription = value; }
		}

        // ***************************************

		public String ClockedOntoJobNumber {
			get{return _ClockedOntoJobNumber; } set{ _ClockedOntoJobNumber = value; }
		}
		/// <summary>
		/// True when the job number starts with a letter, so "LUNCH", "BREAK" and "ONSITE" count as
		/// well as lettered job codes, while "12345" or an empty job gives false.
		/// </summary>
		public bool ClockedOntoNonRevJob {
			get {
                var result = false;
                if (!String.IsNullOrEmpty(_ClockedOntoJobNumber))
                {
                    result = Char.IsLetter(_ClockedOntoJobNumber.ToCharArray (0, 1) [0]);
                }
				return result;
			}
		}

        // ***************************************

		public string OtherActivity {
			get{return _OtherActivity; } set{ _OtherActivity = value; }
		}
		public DateTime StartTime {
			get{return _StartTime; } set{ _StartTime = value; }
		}
		public string StageName {
			get{return _StageName; } set{ _StageName = value; }
		}
		public float TimeRemaining {
			get{return _TimeRemaining; } set{ _TimeRemaining = value; }
		}
		public float TimeWorked {
			get{return _TimeWorked; } set{ _TimeWorked = value; }
		}
		public float TimeBooked {
			get{return _TimeBooked; } set{ _TimeBooked = value; }
		}

        // ***************************************

        public String AllDepartmentsAssigned
        {
            get { return _AllDepartmentsAssigned; } set { _AllDepartmentsAssigned = value; }
        }

        /// <summary>
        /// -1 unless a workshop ID was parsed or set.
        /// </summary>
        public int WorkshopId
        {
            get { return _WorkshopId; } set { _WorkshopId = value; }
        }



        //====================
        // DERIVE PROPERTIES 
        //====================

        public float[] DepartmentColor
		{
			// Colour is looked up by department ID through Stage.GetStageColor.
			get {
				return Stage.GetStageColor(_DepartmentID);
			}
		}
        /// <summary>
        /// Picks the text in order: job number, then the other-activity code mapped to a label (an
        /// unknown code is shown as is), then the stage name. The onsite, break and lunch checks
        /// then replace that text, with the later check winning; for example, job "BREAK" first
        /// gives "On Job BREAK" and is then replaced by "On Break Since" plus the time.
        /// ShouldShowRevJob and ShouldShowClockOnJob test this text for "On Job" and "Onsite".
        /// </summary>
        public String CurrentActivityShort
        {
            get
            {
                String result = String.Empty;
                if (this.ClockedOntoJobNumber != "")
                {
                    result = "On Job " + this.ClockedOntoJobNumber;
                }
                else if (this.OtherActivity != "")
                {
                    switch (_OtherActivity)
                    {
                        case "A":
                            result += "Annual Holiday"; break;
                        case "B":
                            result += "Statutory Holiday"; break;
                        case "C":
                            result += "Sick"; break;
                        case "D":
                            result += "Sick"; break;
                        case "E":
                            result += "Training Course"; break;
                        case "F":
                            result += "Absent"; break;
                        case "G":
                            result += "Absent"; break;
                        case "H":
                            result += "Work Offsite"; break;
                        default:
                            result += this.OtherActivity; break;
                    }
                }
                else if (this.StageName != "")
                {
                    result = this.StageName;
                }
                if ((_ClockedOntoJobNumber.ToUpper() == "ONSITE") || (_StageName == "On Site"))
                {
                    result = "Onsite since " + InterfaceLayer.Time.TimeToDecimalTime(this.StartTime);
                }
                if (_ClockedOntoJobNumber == "BREAK")
                {
                    result = "On Break Since " + InterfaceLayer.Time.TimeToDecimalTime(StartTime);
                }
                if (_ClockedOntoJobNumber == "LUNCH")
                {
                    result = "On Lunch Since " + InterfaceLayer.Time.TimeToDecimalTime(StartTime);
                }
                return result;
            }
        }


        /// <summary>
        /// Converts e.g. 09:53 time to 9.8
        /// </summary>
        public String StartTimeDecimal
        {
            get
            {
                // The hour without a leading zero, followed by a literal dot; the minutes then
                // become tenths by integer division, which truncates: 14:05 gives 50/60 = 0, so
                // "14.0", and 14:06 gives 60/60 = 1, so "14.1".
                String result = _StartTime.ToString("H.");
                int temp = 0;
                if (int.TryParse(StartTime.ToString("mm"), out temp))
                {
                    temp = (temp*10)/60; 
                    if (temp > 10) temp = 9;
                    result += temp.ToString("0");
                }
                return result;
			}
		}


		/// <summary>
		/// Longer form of CurrentActivityShort with the same precedence and overrides, except that
		/// a job line names the stage and the start time. ShouldShowEndShift reads this text.
		/// </summary>
		public String CurrentActivity {
			get {
				String result = String.Empty;
				if (this.ClockedOntoJobNumber != "") {
					// lets say that clocked onto twin stage with ~ as separator:
					if (this.StageName.Contains ("~")) {
						result = "On " + this.StageName.Replace ("~", "&");
						if (result.Trim ().Substring (result.Length - 1) == "&") {
							result = result.Trim ().Substring (0, result.Length - 1);
						}
						if (result.LastIndexOf ("&") >= 0) {
							result = result.Substring (0, result.LastIndexOf ("&")) + " and " + result.Substring (result.LastIndexOf ("&") + 1);
						}
						result = result.Replace ("&", ", ");
						result = result + " Stages";
					} else {
						result = "On " + this.StageName + " Stage";
					}
					result = result + " of Job " + this.ClockedOntoJobNumber;
                    result = result + " since " + InterfaceLayer.Time.TimeToDecimalTime(this.StartTime);
                } else if (this.OtherActivity != "") {
					switch (_OtherActivity) {
					case "A":
						result += "Annual Holiday";
						break;
					case "B":
						result += "Statutory Holiday";
						break;
					case "C":
						result += "Sick";
						break;
					case "D":
						result += "Sick";
						break;
					case "E":
						result += "Training Course";
						break;
					case "F":
						result += "Absent";
						break;
					case "G":
						result += "Absent";
						break;
					case "H":
						result += "Work Offsite";
						break;
					default:
						result += this.OtherActivity;
						break;
					}
				} else if (this.StageName != "") {
					result = this.StageName;
				}
				// overrides:
                if ((_ClockedOntoJobNumber.ToUpper() == "ONSITE") || (_StageName == "On Site")) {
                    result = "Onsite Since " + InterfaceLayer.Time.TimeToDecimalTime(this.StartTime);
				}
				if (_ClockedOntoJobNumber == "BREAK") {
                    result = "On Break Since " + InterfaceLayer.Time.TimeToDecimalTime(StartTime);
                }
				if (_ClockedOntoJobNumber == "LUNCH") {
					result = "On Lunch Since " + InterfaceLayer.Time.TimeToDecimalTime(StartTime);
				}
				return result;
			}
		}


        public InterfaceLayer.BuiltInImage ActivityIcon
        {
            get
            {
                // Stays null when no job is set, the activity code is unknown and no override
                // applies.
                InterfaceLayer.BuiltInImage result = null;
                if (this.ClockedOntoJobNumber != "")
                {
                    // real
                    int x = 0;
                    // A job number that does not start with a digit gets the pink spanner and
                    // skips the time check.
                    if (!int.TryParse(_ClockedOntoJobNumber.Substring(0, 1), out x))
                    {
                        result = ImageStore.SpannerIconPink;
                    }
                    else
                    {
                        Double time = _TimeRemaining;
                        // Efficiency is treated as a percentage of the remaining time, and 0 and
                        // 100 leave the time unchanged. Example: 2 hours at 20 gives 0.4, which is
                        // amber; more than 0.5 is the plain spanner, and less than 0.01 is red. An
                        // efficiency of -1 makes the time negative, so the icon is red.
                        if ((_Efficiency != 0) && (_Efficiency != 100))
                        {
                            time = (time * (Double)_Efficiency) / 100;
                        }
                        if (time > 0.5)
                        {
                            result = ImageStore.SpannerIcon;
                        } else if (time < 0.01) {
                            result = ImageStore.SpannerIconRed;
                        } else {
                            result = ImageStore.SpannerIconAmber;
                        }
                    }

                    // overrides
                    if (_ClockedOntoJobNumber == "LUNCH")
                    {
                        result = ImageStore.LunchIcon;
                    }

                    if (_ClockedOntoJobNumber == "BREAK")
                    {
                        result = ImageStore.BreakIcon;
                    }
                }
                else
                {
                    switch (this.OtherActivity)
                    {
                        case "A":
                            result = ImageStore.HolidayIcon;
                            break;
                        case "B":
                            result = ImageStore.HolidayIcon;
                            break;
                        case "C":
                            result = ImageStore.SicknessIcon;
                            break;
                        case "D":
                            result = ImageStore.SicknessIcon;
                            break;
                        case "E":
                            result = ImageStore.TrainingIcon;
                            break;
                        case "F":
                            result = ImageStore.AbsenceIcon;
                            break;
                        case "G":
                            result = ImageStore.AbsenceIcon;
                            break;
                        case "H":
                            result = ImageStore.CourtesyCarIcon;
                            break;
                        default:
                            if ((_StageName == "On Site") || (_ClockedOntoJobNumber == "ONSITE"))
                            {
                                result = ImageStore.OnSiteIcon;
                            }
                            break;
                    }
                }

                // overrides
                if ((_StageName == "On Site") || (_ClockedOntoJobNumber == "ONSITE"))
                {
                    result = ImageStore.OnSiteIcon;
                }

                if (_ClockedOntoJobNumber == "LUNCH")
                {
                    result = ImageStore.LunchIcon;
                }

                if (_ClockedOntoJobNumber == "BREAK")
                {
                    result = ImageStore.BreakIcon;
                }

                return result;
            }
        }


		public string SortOrder
		{
			get {
				// Department ID followed directly by the name with no separator, e.g. "12" +
				// "Smith" gives "12Smith", so lists group by department and then sort by name.
				return _DepartmentID + _Name;
			}
		}



		public bool CanValet
		{
			get {
				return _CanValet;
			}
			set {
				_CanValet = value;
			}
		}
		public bool CanReady
		{
			get {
				return _CanReady;
			}
			set {
				_CanReady = value;
			}
		}
		public bool CanFinish
		{
			get {
				return _CanFinish;
			}
			set {
				_CanFinish = value;
			}
		}
		public bool CanControl
		{
			get {
				return _CanControl;
			}
			set {
				_CanControl = value;
			}
		}

        // ifc spec changes
        public bool CanNonRev
        {
            get
            {
                return _CanNonRev;
            }
            set
            {
                _CanNonRev = value;
            }
        }




        //=================
        // display flags
        //=================

        public bool IsNonProd
        {
            get
            {
               // Case-insensitive match on "non prod" anywhere in the department description.
               return DepartmentDescription.ToLower().Contains("non prod");
            }
        }

        
        public bool ShouldShowRevJob
        {
            get
            {
                // "On Job" only survives when a job number is set and none of the onsite, break or
                // lunch replacements applied.
                if (this.CurrentActivityShort.Contains("On Job")) return true;
                return false;
            }
        }

        public bool ShouldShowClockOnLate
        {
            get {
                // Needs the stage to be exactly "LATE", and then shows when the session lacks the
                // CanClockLateOn permission or nobody is logged in.
                return (_StageName == "LATE") && (!Security.Contains(Permissions.CanClockLateOn) || !LoggedIn);
            }
        }

        public bool ShouldShowClockOnJob
        {
            get
            {
                // True only after the onsite replacement in CurrentActivityShort has applied.
                if (CurrentActivityShort.Contains("Onsite")) return true;
                return false;
            }
        }



		public bool ShouldShowProductiveClockOnSite {
			get {
				// Productive departments only, with no job currently clocked, and then subject to
				// the CanClockOnsite setting.
				return !IsNonProd && (_ClockedOntoJobNumber == "") && CanClockOnsite;
			}
		}
        public bool ShouldShowNonProductiveClockOnSite
        {
            get
            {
                // Non-productive departments, hidden once the employee already shows as onsite.
                return (IsNonProd && !this.CurrentActivityShort.Contains("Onsite"));
            }
        }
        public bool ShouldShowClockOnBreak
        {
            get
            {
                // Requires a job number or an "on site" stage in any letter case, and is never
                // offered while on lunch or break; otherwise CanClockBreak decides.
                if ((_ClockedOntoJobNumber != "") || (_StageName.ToLower() == "on site"))
                {
                    if ((_ClockedOntoJobNumber != "LUNCH") && (_ClockedOntoJobNumber != "BREAK"))
                    {
                        return CanClockBreak;
                    }
                }
                return false;
            }
        }

        public bool ShouldShowClockOnLunch
        {
            get
            {
                // Same gate as ShouldShowClockOnBreak, with CanClockLunch deciding.
                if ((_ClockedOntoJobNumber != "") || (_StageName.ToLower() == "on site"))
                {
                    if ((_ClockedOntoJobNumber != "LUNCH") && (_ClockedOntoJobNumber != "BREAK"))
                    {
                        return CanClockLunch;
                    }
                }
                return false;
            }
        }

        public bool ShouldShowEndShift
        {
            get
            {
                // && binds tighter than ||, so this reads as (job set and the activity code found
                // in "ABCDEFGH") or an onsite activity. An empty OtherActivity counts as found,
                // because every string contains the empty string.
                if (!String.IsNullOrEmpty(ClockedOntoJobNumber) && "ABCDEFGH".Contains(OtherActivity) || CurrentActivity == "On Site" || CurrentActivity.Contains("Onsite"))
                {
                    return true;
                }
                return false;
            }
        }


        public bool IsWorkshopController
        {
            get
            {
                // Depends only on the current session's permissions, not on any field of this
                // employee.
                return Security.Contains(Permissions.CanUseWorkshop);
            }
        }

    } // class EmployeeListEmployee
} // namespace
