/*
 * Parses HTML-formatted supplementary request listings from the key server into JobSupp rows, and
 * forwards request and lookup calls to KeyServerInterface. HTMLToJobSupp drops any bold header,
 * then splits rows on <br> and columns on the &#09; tab entity. FromKeyServerData adds a
 * placeholder row when nothing was parsed, so its callers always get at least one entry.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace uk.co.RenbeFen
{
	public class JobSupp
	{
		string _Job = string.Empty;
		DateTime _SuppDate = DateTime.MinValue;
		string _Request = string.Empty;
		string _Status = string.Empty;
		string _Reason = string.Empty;

		public JobSupp() { }

		public JobSupp(string job, DateTime suppDate, string request, string status)
		{
			_Job = job;
			_SuppDate = suppDate;
			_Request = request;
			_Status = status;
		}

		public static List<JobSupp> HTMLToJobSupp(string input, bool TrueEmployeeFalseJob)
		{
			List<JobSupp> suppList = new List<JobSupp>();
			// Everything up to the first </b>, and then up to the following <br>, is discarded, so
			// a bold heading and the rest of its line never become a row.
			if (input.Contains("</b>"))
			{
				input = input.Substring(input.IndexOf("</b>") + 4);
				input = input.Substring(input.IndexOf("<br>") + 4);
			}
			// A row wrapped onto an indented continuation line is joined back, so its columns stay
			// on one row.
			input = input.Replace("<br> &#09; &#09;", "&#09;");
			if (input.Contains("<br>") && input.Contains("&#09;"))
			{
				foreach (string line in input.Split(new string[] { "<br>" }, StringSplitOptions.None))
				{
					string[] cols = line.Split(new string[] { "&#09;" }, StringSplitOptions.RemoveEmptyEntries);
					// A row needs at least four non-empty columns: job, date, request and status.
					// A fifth column is taken as the reason, and any further columns are ignored.
					// Empty columns are removed before counting, so a blank field shifts the
					// fields after it to the left.
					if (cols.Length > 3)
					{
						JobSupp javs = new JobSupp();

						javs._Job = cols[0].Trim();
						// A job number wrapped in a link keeps only the text between the first >
						// and the next <.
						if (javs._Job.Contains("</a>"))
						{
							javs._Job = javs._Job.Substring(javs._Job.IndexOf(">") + 1);
							javs._Job = javs._Job.Substring(0, javs._Job.IndexOf("<")).Trim();
						}

						DateTime suppDate = DateTime.MinValue;
						// After any trailing markup is cut, the date must be exactly dd/MM/yy;
						// otherwise SuppDate stays DateTime.MinValue.
						if (DateTime.TryParseExact(RemoveHTMLTail(cols[1]).Trim(), "dd/MM/yy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out suppDate))
							javs._SuppDate = suppDate;

						javs._Request = RemoveHTMLTail(cols[2]).Trim();
						javs._Status = cols[3].Trim();

						if (cols.Length > 4)
							javs._Reason = cols[4].Trim();

						suppList.Add(javs);
					}
				}
			}
			else
			{
				input = "";
			}

			return suppList;
		}

		/// <summary>
		/// For use with Job Supps.
		/// </summary>
		private static string RemoveHTMLTail(string input)
		{
			// Cuts at the first < and trims, so Brakes <i>urgent</i> gives Brakes.
			string result = input;
			if (result.Contains("<"))
				result = result.Substring(0, result.IndexOf("<"));
			return result.Trim();
		}

		public static List<JobSupp> FromKeyServerData(string input, bool SuppJob)
		{
			List<JobSupp> result = HTMLToJobSupp(input, SuppJob);
			// The placeholder has only Request set; Job and Status are empty and SuppDate is
			// DateTime.MinValue.
			if (result.Count == 0)
			{
				JobSupp js = new JobSupp();
				js.Request = Constants.NoSuppliments;
				result.Add(js);
			}
			return result;
		}

		public static List<JobSupp> GetSuppJob(KeyServerJob job)
		{
			return KeyServerInterface.GetSuppJob(job);
		}

		public static List<JobSupp> GetSuppMan(EmployeeListEmployee emp)
		{
			return KeyServerInterface.GetSuppMan(emp);
		}

		public static string JobSuppRequest(KeyServerJob Job, EmployeeListEmployee Man, List<string> SuppText, string SuppType, out string SuppReference)
		{
			// The out value is first set empty, then replaced by whatever the KeyServerInterface
			// call assigns.
			SuppReference = string.Empty;
			return KeyServerInterface.JobSuppRequest(Job, Man, SuppText, SuppType, out SuppReference);
		}

		public string Job { get { return _Job; } set { _Job = value; } }

		public DateTime SuppDate { get { return _SuppDate; } set { _SuppDate = value; } }

		public string Request { get { return _Request; } set { _Request = value; } }

		public string Status { get { return _Status; } set { _Status = value; } }

		public string Reason { get { return _Reason; } set { _Reason = value; } }
	}
}
