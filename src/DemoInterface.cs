/*
 * Builds the data shown in demo mode without a server: a timesheet list for a date range and a
 * one-page help PDF. GetTimes fills each weekday with the same five items made by DemoItem and
 * adds them up into day and list totals. GetDemoPDF writes the PDF objects as text and records
 * where each one starts, so the cross-reference table at the end can point to them.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// Made-up data shown in demo mode (ConfigMetaData.DemoMode) in place of the server's.
	/// </summary>
	public class DemoInterface
	{
		/// <summary>
		/// A working day for every weekday of the period: two jobs, a break and lunch, in decimal
		/// hours as the server reports them; the totals are worked out from the items.
		/// </summary>
		public static TimeSheetList GetTimes(EmployeeDetails employee, DateTime startDate, DateTime endDate)
		{
			TimeSheetList list = new TimeSheetList();
			// Index 0 sums PROD items and index 1 sums breaks and lunch. book[1] stays 0 because
			// DemoItem books nothing for non-PROD items.
			double[] book = new double[2], work = new double[2];
			// Both ends are inclusive and times of day are dropped, so Monday to Friday of one
			// week gives five timesheets.
			for (DateTime day = startDate.Date; day <= endDate.Date; day = day.AddDays(1))
			{
				if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
					continue;

				TimeSheet timesheet = new TimeSheet();
				timesheet.TimesheetDate = day;
				timesheet.TimeSheetItems.Add(DemoItem("D1001", "DE11 MOA", "Ford Focus", 8.0, 10.5, "PROD"));
				timesheet.TimeSheetItems.Add(DemoItem("", "", "", 10.5, 10.75, "BREAK"));
				timesheet.TimeSheetItems.Add(DemoItem("D1002", "DE22 MOB", "Vauxhall Astra", 10.75, 12.5, "PROD"));
				timesheet.TimeSheetItems.Add(DemoItem("", "", "", 12.5, 13.0, "LUNCH"));
				timesheet.TimeSheetItems.Add(DemoItem("D1001", "DE11 MOA", "Ford Focus", 13.0, 16.5, "PROD"));
				// Each day comes to 2.5 + 1.75 + 3.5 = 7.75 PROD hours, all of them booked, and
				// 0.75 hours of break and lunch in TotalNonRevAuth.
				foreach (TimeSheetItem item in timesheet.TimeSheetItems)
				{
					int kind = item.Type == "PROD" ? 0 : 1;
					book[kind] += item.Book;
					work[kind] += item.Work;
					timesheet.TotalBook += item.Book;
					if (kind == 0)
						timesheet.TotalWork += item.Work;
					else
						timesheet.TotalNonRevAuth += item.Work;
				}
				list.TimeSheets.Add(timesheet);
			}
			list.TotalBook = list.TotalBookCalculated = book[0] + book[1];
			// Unlike a day's TotalWork, this total includes break and lunch, which makes 8.5 hours
			// per day.
			list.TotalWork = list.TotalWorkCalculated = work[0] + work[1];
			list.RevenueHoursBook = book[0];
			list.RevenueHoursWork = work[0];
			// For one day this is 100 × 7.75 / 8.5 = 91.2. A range with no weekdays gives 0.
			list.RevenueHoursPercent = list.TotalWork == 0 ? 0 : Math.Round(100 * book[0] / list.TotalWork, 1);
			list.AuthorizedNonRevHoursBook = book[1];
			list.AuthorizedNonRevHoursWork = work[1];
			return list;
		}

		private static TimeSheetItem DemoItem(string job, string reg, string make, double start, double end, string type)
		{
			TimeSheetItem item = new TimeSheetItem();
			item.Job = job == "" ? type : job;
			item.Reg = reg;
			item.Make = make;
			item.Start = start;
			item.End = end;
			item.Work = end - start;
			item.Book = type == "PROD" ? item.Work : 0;
			item.Type = type;
			return item;
		}

		/// <summary>
		/// A one-page PDF saying that this is demo mode, served as the help document.
		/// </summary>
		public static byte[] GetDemoPDF()
		{
			string text = "BT /F1 18 Tf 72 720 Td (RenbeFen - Demo Mode) Tj 0 -30 Td /F1 12 Tf (Demo data is shown: no server is used.) Tj ET";
			string[] objects =
			{
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
				"<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream"
			};
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			List<int> offsets = new List<int>();
			for (int i = 0; i < objects.Length; i++)
			{
				// The text is ASCII, so the builder's length equals the object's byte position in
				// the file.
				offsets.Add(pdf.Length);
				pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
			}
			int xref = pdf.Length;
			// Entry 0 is the free entry, so the table has one more entry than there are objects.
			pdf.Append("xref\n0 " + (objects.Length + 1) + "\n0000000000 65535 f \n");
			foreach (int offset in offsets)
				pdf.Append(offset.ToString("D10") + " 00000 n \n");
			pdf.Append("trailer\n<< /Size " + (objects.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			return Encoding.ASCII.GetBytes(pdf.ToString());
		}
	}
}
