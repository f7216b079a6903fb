/*
 * Keeps a list of timesheets and the report totals for a period. The static GetTimeSheet fetches
 * the text from the demo or key server interface, and FromKeyServerData splits it into per-day
 * chunks for TimeSheet. CalculateTotals then sums the per-day totals and reads the report's own
 * summary figures from the final chunk.
 */
using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    public class TimeSheetList
    {
        private List<TimeSheet> _TimeSheets = new List<TimeSheet>();

        public TimeSheetList()
        { }

        public TimeSheet GetTimeSheet(DateTime TimeSheetDate, bool CreateIfNotFound = false)
        {
            TimeSheet theTimeSheet = null;
            // Scans every sheet without stopping early, so when dates repeat, the last match is
            // returned.
            foreach (TimeSheet timesheet in _TimeSheets)
                if (timesheet.TimesheetDate == TimeSheetDate)
                    theTimeSheet = timesheet;
            // A timesheet created here takes the requested date, so a later lookup for that date
            // finds it.
            if ((theTimeSheet == null) && (CreateIfNotFound == true))
            {
                theTimeSheet = new TimeSheet();
                theTimeSheet.TimesheetDate = TimeSheetDate;
                _TimeSheets.Add(theTimeSheet);
            }
            return theTimeSheet;
        }

        /// <summary>
        /// Returns null when the key server sends nothing, or when FromKeyServerData finds no
        /// timesheets.
        /// </summary>
        public static TimeSheetList GetTimeSheet(EmployeeDetails Employee, DateTime StartDate, DateTime EndDate)
        {
            TimeSheetList timesheetlist = null;

            if (ConfigMetaData.DemoMode)
                timesheetlist = DemoInterface.GetTimes(Employee, StartDate, EndDate);
            else
            {
                string data = KeyServerInterface.GetTimes(Employee, StartDate, EndDate);
                if (!string.IsNullOrEmpty(data))
                    timesheetlist = TimeSheetList.FromKeyServerData(data);
            }

            return timesheetlist;
        }
        
        public static TimeSheetList FromKeyServerData(string data)
        {
            TimeSheetList timesheetlist = null;

            // An exact "no timesheets in period" reply, in any letter case, yields null and is
            // stored as the interface's last error.
            if (data.ToLower() != "no timesheets in period")
            {
                timesheetlist = new TimeSheetList();
                // Each "Total (" marker ends one day's block, so each piece but the last is a
                // timesheet chunk. The last piece holds the report summary.
                string[] r = data.Split(new string[] { "Total (" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in r)
                {
                    TimeSheet timesheet = TimeSheet.FromKeyServerData(s);
                    if (timesheet != null)
                        timesheetlist._TimeSheets.Add(timesheet);
                }
                // The final piece is passed in because the report's summary lines follow the last
                // day total.
                timesheetlist.CalculateTotals(r[r.Length - 1]);
            }
            else
            {
                KeyServerInterface.LastError = data;
            }
            return timesheetlist;
        }

        public List<TimeSheet> TimeSheets
        {
            get
            {
                return _TimeSheets;
            }
            set
            {
                _TimeSheets = value;
            }
        }

        /// <summary>
        /// The *Calculated totals are sums of the parsed sheets, while TotalBook, TotalWork and the
        /// revenue figures are read from the server's own summary. The two sets can then be
        /// compared.
        /// </summary>
        public void CalculateTotals(string data)
        {
            TotalBookCalculated = 0;
            TotalWorkCalculated = 0;

            foreach (TimeSheet timesheet in _TimeSheets)
            {
                TotalBookCalculated += timesheet.TotalBook;
                TotalWorkCalculated += timesheet.TotalWork;
            }

            if (!data.ToLower().Contains("no timesheets in period"))
            {
                // Parsing starts at the first closing font tag, which skips the rest of the last
                // day total line.
                data = data.Substring(data.IndexOf("</font>"));
                string[] r = data.Split(new string[] { "&#09;" }, StringSplitOptions.None);

                for (int i = 0; i < r.Length; i++)
                {
                    if (r[i].Trim() == "Report Total")
                    {
                        // After a label, the next field is the booked value and the field two
                        // further on is the worked value. The field between them is skipped.
                        i++;
                        TotalBook = Convert.ToDouble(r[i]);
                        i += 2;
                        TotalWork = Convert.ToDouble(r[i]);
                    }
                    if (r[i].Trim() == "Revenue Hours")
                    {
                        i++;
                        RevenueHoursBook = Convert.ToDouble(r[i]);
                        i += 2;
                        RevenueHoursWork = Convert.ToDouble(r[i]);
                        i++;
                        // The revenue percentage follows the worked value and is read up to the
                        // percent sign. For example, "93.5%" gives 93.5.
                        RevenueHoursPercent = Convert.ToDouble(r[i].Substring(0, r[i].IndexOf("%")));
                    }
                    if (r[i].Trim() == "Authorised Non-Rev")
                    {
                        i++;
                        AuthorizedNonRevHoursBook = Convert.ToDouble(r[i]);
                        i += 2;
                        AuthorizedNonRevHoursWork = Convert.ToDouble(r[i]);
                    }
                    if (r[i].Trim() == "Unauthorised Non-Rev")
                    {
                        i++;
                        UnauthorizedNonRevHoursBook = Convert.ToDouble(r[i]);
                        i += 2;
                        UnauthorizedNonRevHoursWork = Convert.ToDouble(r[i]);
                    }
                }
            }
        }
        public double TotalBookCalculated { get; set; }
        public double TotalWorkCalculated { get; set; }
        public double TotalBook { get; set; }
        public double TotalWork { get; set; }
        public double RevenueHoursBook { get; set; }
        public double RevenueHoursWork { get; set; }
        public double RevenueHoursPercent { get; set; }
        public double AuthorizedNonRevHoursBook { get; set; }
        public double AuthorizedNonRevHoursWork { get; set; }
        public double UnauthorizedNonRevHoursBook { get; set; }
        public double UnauthorizedNonRevHoursWork { get; set; }
    }
}
