/*
 * Builds one timesheet from a chunk of key server markup. It finds the date in rows that start
 * with a dd/MM/yy style value and turns each row ending in "</font>" into a TimeSheetItem. It then
 * sums booked and worked hours. TimeSheetList calls FromKeyServerData once per chunk.
 */
using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    public class TimeSheet
    {
        private DateTime _TimesheetDate = DateTime.MinValue;
        private List<TimeSheetItem> _TimeSheetItems = new List<TimeSheetItem>();

        public TimeSheet() { }
        public static TimeSheet FromKeyServerData(string data)
        {
            TimeSheet timesheet = new TimeSheet();

            // A chunk containing a closing html tag is treated as not being a timesheet, and null
            // is returned. TimeSheetList then skips it.
            if (data.Contains("</html>"))
                return null;

            // Each row in the markup begins with this break-and-font prefix. Empty pieces are
            // dropped.
            string[] r = data.Split(new string[] { "<br><font size='10'>" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in r)
            {
                if (s.Trim().Substring(s.Trim().Length - 7) == "</font>")
                {
                    // A slash at offsets 2 and 5 marks a row that starts with a date such as
                    // 03/04/12.
                    if (s.Substring(2, 1) == "/" && s.Substring(5, 1) == "/")
                    {
                        DateTime newdate = DateTime.MinValue;
                        // First tries the day-first string with the current culture, then the
                        // swapped month-first string, then an exact invariant dd/MM/yy parse. The
                        // year check rejects parses that land before 1901. A later dated row
                        // overwrites the date set by an earlier one.
                        if (DateTime.TryParse(s.Substring(0, 2) + "/" + s.Substring(3, 2) + "/" + s.Substring(6, 2), out newdate) && newdate.Year > 1900)
                            timesheet._TimesheetDate = newdate;
                        else if (DateTime.TryParse(s.Substring(3, 2) + "/" + s.Substring(0, 2) + "/" + s.Substring(6, 2), out newdate) && newdate.Year > 1900)
                            timesheet._TimesheetDate = newdate;
                        else if (DateTime.TryParseExact(s.Substring(0, 8), "dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out newdate))
                            timesheet._TimesheetDate = newdate;
                    }
                    // Every row that ends in "</font>" becomes an item, whether or not it carried
                    // a date.
                    timesheet._TimeSheetItems.Add(TimeSheetItem.FromKeyServerData(s));
                }
            }
            timesheet.CalculateTotals();
            return timesheet;
        }

        public DateTime TimesheetDate
        {
            get
            {
                return _TimesheetDate;
            }
            set
            {
                _TimesheetDate = value;
            }
        }

        public List<TimeSheetItem> TimeSheetItems
        {
            get
            {
                return _TimeSheetItems;
            }
            set
            {
                _TimeSheetItems = value;
            }
        }

        /// <summary>
        /// Book hours are summed over every item. Work hours of BREAK and LUNCH items go to
        /// TotalNonRevAuth and all others to TotalWork. For example, JOB with work 1.2 and LUNCH
        /// with work 0.5 give TotalWork 1.2 and TotalNonRevAuth 0.5.
        /// </summary>
        private void CalculateTotals()
        {
            TotalBook = 0;
            TotalWork = 0;
            TotalNonRevAuth = 0;
            foreach (TimeSheetItem timesheetitem in _TimeSheetItems)
            {
                TotalBook += timesheetitem.Book;
                if (timesheetitem.Type == "BREAK" || timesheetitem.Type == "LUNCH")
                    TotalNonRevAuth += timesheetitem.Work;
                else
                    TotalWork += timesheetitem.Work;
            }
        }

        public double TotalBook { get; set; }
        public double TotalWork { get; set; }
        public double TotalNonRevAuth { get; set; }
        public double TotalNonRevNonAuth { get; set; }
    }
}
