/*
 * Holds one timesheet row: job, registration, make, booked, start, end and worked values, and a
 * type. FromKeyServerData fills these by splitting a row of key server markup on the tab entity.
 */
using System;

namespace uk.co.RenbeFen
{ 
    public class TimeSheetItem
    {
        private string _Job = "";
        private string _Reg = "";
        private string _Make = "";
        private double _Book = 0;
        private double _Start = 0;
        private double _End = 0;
        private double _Work = 0;
        private string _Type = "";

        public TimeSheetItem() { }

        public static TimeSheetItem FromKeyServerData(string data)
        {
            TimeSheetItem timesheetitem = null;

            // Total rows give null instead of an item.
            if (!data.Contains("Total ("))
            {
                // Splits on the HTML tab entity and keeps empty fields, so column positions stay
                // fixed.
                string[] r = data.Split(new string[] { "&#09;" }, StringSplitOptions.None);
                timesheetitem = new TimeSheetItem();
                // Field 0 is not read. The row needs at least four fields for these indexes.
                timesheetitem._Job = r[1].Trim();
                timesheetitem._Reg = r[2].Trim();
                timesheetitem._Make = r[3].Trim();

                timesheetitem._Book = Convert.ToDouble(r[r.Length - 5].Trim());
                timesheetitem._Start = Convert.ToDouble(r[r.Length - 4].Trim());
                timesheetitem._End = Convert.ToDouble(r[r.Length - 3].Trim());
                timesheetitem._Work = Convert.ToDouble(r[r.Length - 2].Trim());
                // The type is the final field, with the trailing font closing tag removed.
                timesheetitem._Type = r[r.Length - 1].Trim().Replace("</font>", "");
            }
            return timesheetitem;
        }
        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                _Job = value;
            }
        }
        public string Reg
        {
            get
            {
                return _Reg;
            }
            set
            {
                _Reg = value;
            }
        }
        public string Make
        {
            get
            {
                return _Make;
            }
            set
            {
                _Make = value;
            }
        }
        public double Book
        {
            get
            {
                return _Book;
            }
            set
            {
                _Book = value;
            }
        }
        public double Start
        {
            get
            {
                return _Start;
            }
            set
            {
                _Start = value;
            }
        }
        public double End
        {
            get
            {
                return _End;
            }
            set
            {
                _End = value;
            }
        }
        public double Work
        {
            get
            {
                return _Work;
            }
            set
            {
                _Work = value;
            }
        }
        public string Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }
    }
}
