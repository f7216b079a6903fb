// Replacement of the KeyServer (the app's SOAP server) for running and testing here: the seed file loaded into an in-memory model.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace KeyServer
{
	/// <summary>
	/// One record of the seed (an element's attributes by name); a missing field reads as "".
	/// </summary>
	public class Rec : Dictionary<string, string>
	{
		public Rec() : base(StringComparer.OrdinalIgnoreCase) { }

		public new string this[string name]
		{
			get => TryGetValue(name, out string v) ? v : "";
			set => base[name] = value ?? "";
		}

		public bool Is(string name) => this[name] == "Y" || this[name].ToLower() == "true";

		public double Num(string name) => double.TryParse(this[name], NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;
	}

	/// <summary>
	/// The server's data: tables of records by the seed's element names (Config, Workshop,
	/// Location, Department, Employee, User, Job, Stage, Part, Note, Image, Supp, Clock,
	/// Reminder, ImageCategory). Every call runs under Lock.
	/// </summary>
	public static class Data
	{
		public static readonly object Lock = new object();
		public static readonly Dictionary<string, List<Rec>> Tables = new Dictionary<string, List<Rec>>();
		public const string Stamp = "dd/MM/yyyy HH:mm:ss";

		/// <summary>
		/// Reads the seed; a date written T+n or T-n is today plus or minus n days (dd/MM/yyyy),
		/// H-n is the time n hours ago (dd/MM/yyyy HH:mm:ss).
		/// </summary>
		public static void Load(string file)
		{
			foreach (XElement e in XDocument.Load(file).Root.Elements())
			{
				Rec r = new Rec();
				foreach (XAttribute a in e.Attributes())
				{
					string v = Regex.Replace(a.Value, @"\bH-(\d+)\b", m => DateTime.Now.AddHours(-int.Parse(m.Groups[1].Value)).ToString(Stamp, CultureInfo.InvariantCulture));
					r[a.Name.LocalName] = Regex.Replace(v, @"\bT([+-]\d+)\b", m => DateTime.Today.AddDays(int.Parse(m.Groups[1].Value)).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
				}
				if (e.Value.Trim() != "")
				{
					r["text"] = e.Value.Trim();
				}
				Table(e.Name.LocalName).Add(r);
			}
		}

		public static List<Rec> Table(string name)
		{
			if (!Tables.TryGetValue(name, out List<Rec> t))
			{
				Tables[name] = t = new List<Rec>();
			}
			return t;
		}

		public static Rec Config => Table("Config").FirstOrDefault() ?? new Rec();

		public static Rec Employee(string id) => Table("Employee").FirstOrDefault(e => Same(e["id"], id) || Same(e["login"], id));

		public static Rec Job(string no) => Table("Job").FirstOrDefault(j => Same(j["JobNo"], no));

		public static Rec Department(string id) => Table("Department").FirstOrDefault(d => d["id"] == id) ?? new Rec();

		public static List<Rec> Stages(string job) => Table("Stage").Where(s => Same(s["job"], job)).OrderBy(s => s.Num("no")).ToList();

		public static bool Same(string a, string b) => a != "" && string.Equals(a.Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);

		public static DateTime Time(string text) =>
			DateTime.TryParseExact(text, Stamp, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime t) ? t : DateTime.MinValue;

		public static string Hours(double h) => h.ToString("0.00", CultureInfo.InvariantCulture);

		/// <summary>
		/// Hours booked by the clock records on a stage, the open one counted up to now.
		/// </summary>
		public static double Worked(Rec stage) =>
			stage.Num("worked") + Table("Clock").Where(c => Same(c["job"], stage["job"]) && c["stage"] == stage["no"]).Sum(c => Length(c));

		public static double Left(Rec stage) => stage.Num("allowed") - Worked(stage);

		public static double Length(Rec clock)
		{
			DateTime end = clock["end"] == "" ? DateTime.Now : Time(clock["end"]);
			return Math.Max(0, (end - Time(clock["start"])).TotalHours);
		}

		/// <summary>
		/// The employees clocked onto a job right now.
		/// </summary>
		public static List<Rec> OnJob(string job) => Table("Employee").Where(e => Same(e["job"], job)).ToList();
	}
}
