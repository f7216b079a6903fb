// Replacement of the KeyServer (the app's SOAP server) for running and testing here: parts, notes, images and documents, reminders, supplementary requests.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace KeyServer
{
	public static partial class Operations
	{
		#region Parts and notes
		static Reply Parts(Request r)
		{
			string job = Job(r, "job")["JobNo"];
			return Ret(string.Join("\r\n", Data.Table("Part").Where(p => Data.Same(p["job"], job)).OrderBy(p => p["type"])
				.Select(p => string.Join("|", new[] { p["type"], p["location"], p["description"], p["part"], p["qty"] }.Select(Q)))));
		}

		static Reply Notes(Request r)
		{
			string job = Job(r, "job")["JobNo"];
			return Ret(string.Join("\r\n", Data.Table("Note").Where(n => Data.Same(n["job"], job))
				.Select(n => "'" + string.Join("','", n["no"], n["user"], n["date"], n["time"], n["type"], n["text"].Replace("','", "' , '")) + "'")));
		}
		#endregion

		#region Images and documents
		/// <summary>
		/// The job's images and documents: &lt;Photos&gt; of &lt;Photo&gt; records (the file
		/// itself in base64 under Image unless metadata only); an empty list is the empty root
		/// that PhotoList's serializer branch reads.
		/// </summary>
		static string Images(string job, bool withData)
		{
			// SortOrder keeps each category's photos together (the app starts a section at each change of category).
			List<Rec> categories = Data.Table("ImageCategory");
			List<Rec> images = Data.Table("Image").Where(i => Data.Same(i["job"], job) && i["kind"] != "ccpdf")
				.OrderBy(i => categories.FindIndex(c => c["id"] == i["category"])).ToList();
			if (images.Count == 0)
			{
				return "<AndNowForSomethingCompletelyDifferent/>";
			}
			StringBuilder xml = new StringBuilder("<Photos>");
			for (int n = 0; n < images.Count; n++)
			{
				Rec i = images[n];
				Rec category = categories.FirstOrDefault(c => c["id"] == i["category"]) ?? new Rec();
				xml.Append("<Photo><PhotoFileName>" + i["file"] + "</PhotoFileName><Category>" + i["category"] + "</Category><CategoryName>" + category["desc"] +
					"</CategoryName><Caption>" + i["caption"] + "</Caption><Notes>" + i["notes"] + "</Notes><JobNo>" + i["job"] + "</JobNo><MD5>" + Md5Of(i) +
					"</MD5><URL>" + i["id"] + "</URL><EstimateImage>" + (category.Is("est") ? "True" : "False") + "</EstimateImage><RecordView>" +
					(category.Is("recordview") ? "True" : "False") + "</RecordView><SuppReference>" + i["supp"] + "</SuppReference><CreatedDate>" + i["created"] +
					"</CreatedDate><SortOrder>" + n + "</SortOrder>" + (withData ? "<Image>" + i["text"] + "</Image>" : "") + "</Photo>");
			}
			return xml.Append("</Photos>").ToString();
		}

		static string Md5Of(Rec image)
		{
			if (image["md5"] == "")
			{
				image["md5"] = Md5(Convert.FromBase64String(image["text"]));
			}
			return image["md5"];
		}

		/// <summary>
		/// A stored file by its id (the URL of its Photo record), in base64.
		/// </summary>
		static Reply Download(Request r) => Ret(Need(Data.Table("Image").FirstOrDefault(i => i["id"] == r["job"]), "Document " + r["job"])["text"]);

		/// <summary>
		/// "kind|job|file name": Y when that file is already stored for the job, else N.
		/// </summary>
		static Reply UploadCheck(Request r)
		{
			string[] p = (r["CheckList"] + "||").Split('|');
			return Ret(Data.Table("Image").Any(i => Data.Same(i["job"], p[1]) && Data.Same(i["file"], p[2])) ? "Y" : "N");
		}

		static Rec Store(string job, string category, string caption, string file, string data, string user, string kind)
		{
			byte[] bytes;
			try
			{
				bytes = Convert.FromBase64String(data);
			}
			catch (FormatException)
			{
				throw new FaultException("The file " + file + " is not valid base64");
			}
			Rec image = new Rec { ["no"] = NextNo("Image", "no"), ["job"] = job, ["category"] = category, ["caption"] = caption,
				["file"] = file, ["created"] = Now, ["user"] = user, ["kind"] = kind, ["text"] = data, ["md5"] = Md5(bytes) };
			image["id"] = "D" + image["no"];
			Data.Table("Image").Add(image);
			return image;
		}

		/// <summary>
		/// An uploaded image or file, stored and then listed for its job; "" means done.
		/// </summary>
		static Reply Upload(Request r)
		{
			Rec image = Store(r["Job"], r["Category"], r["Caption"], r["FileName"] == "" ? r["Name"] : r["FileName"], r["Image"], r["user"], r.Bool("IsAJob") ? "job" : "estimate");
			image["name"] = r["Name"];
			image["supp"] = r["SuppRequest"];
			return Ret("");
		}

		/// <summary>
		/// A viewed image gets a note on its job saying who viewed it.
		/// </summary>
		static Reply ImageViewed(Request r)
		{
			Rec image = Need(Data.Table("Image").FirstOrDefault(i => i["id"] == r["ID"] || i["file"] == r["Name"]), "Image " + r["Name"]);
			DateTime now = DateTime.Now;
			Data.Table("Note").Add(new Rec { ["no"] = NextNo("Note", "no"), ["job"] = image["job"], ["user"] = r["USER"], ["date"] = now.ToString("dd/MM/yyyy"),
				["time"] = ((int)now.TimeOfDay.TotalSeconds).ToString(), ["type"] = "V", ["text"] = "Image " + image["file"] + " viewed by " + r["USER"] });
			return new Reply();
		}

		static Reply UploadPdf(Request r)
		{
			Rec pdf = Store(r["JobNumber"], r["Category"], r["Caption"], r["FileName"], r["PDF"], "", "ccpdf");
			pdf["xml"] = r["XML"];
			return new Reply();
		}

		/// <summary>
		/// The last courtesy-car PDF uploaded for the job and its event XML; "" when none.
		/// </summary>
		static Reply GetPdf(Request r)
		{
			Rec pdf = Data.Table("Image").LastOrDefault(i => i["kind"] == "ccpdf" && Data.Same(i["job"], r["JobNumber"]));
			return new Reply().S("PDF", pdf?["text"] ?? "").S("XML", pdf?["xml"] ?? "");
		}

		/// <summary>
		/// The stored PDF documents the device's list (&lt;File&gt; entries with MD5) lacks,
		/// as the ArrayOfFile the app deserializes.
		/// </summary>
		static Reply SheetDetails(Request r)
		{
			string known = r["XMLToCheck"];
			string files = string.Concat(Data.Table("Image").Where(i => i["file"].ToLower().EndsWith(".pdf") && !known.Contains(Md5Of(i)))
				.Select(i => "<File><Name>" + i["caption"] + "</Name><ActualFileName>" + i["file"] + "</ActualFileName><MD5>" + i["md5"] + "</MD5><JobNo>" + i["job"] + "</JobNo></File>"));
			return Ret("<?xml version=\"1.0\" encoding=\"utf-8\"?><ArrayOfFile>" + files + "</ArrayOfFile>");
		}
		#endregion

		#region Reminders
		/// <summary>
		/// Open reminders sent to the user: '¬' between records of 7 fields
		/// (no, sent to, content, type, identifier, sent by, date set).
		/// </summary>
		static Reply Reminders(Request r) => Ret(string.Join("¬", Data.Table("Reminder").Where(x => Data.Same(x["to"], r["user"]) && !x.Is("done"))
			.Select(x => string.Join("|", new[] { x["no"], x["to"], x["content"], x["type"], x["ident"], x["by"], x["set"] }.Select(Q)))));

		static Reply NewReminder(Request r)
		{
			if (Data.Employee(r["reminduser"]) == null && !Data.Table("User").Any(u => Data.Same(u["name"], r["reminduser"])))
			{
				throw new FaultException("User " + r["reminduser"] + " not found");
			}
			Rec x = new Rec { ["no"] = NextNo("Reminder", "no"), ["to"] = r["reminduser"], ["by"] = r["setbyuser"], ["content"] = r["note"], ["type"] = r["rtype"],
				["ident"] = r["ident"], ["escalate"] = r.Bool("escalate") ? "Y" : "N", ["set"] = r["showfrom"] == "" ? Now : r["showfrom"] };
			Data.Table("Reminder").Add(x);
			return Ret("Reminder " + x["no"] + " set for " + x["to"]);
		}

		static Reply ReminderDone(Request r)
		{
			Rec x = Need(Data.Table("Reminder").FirstOrDefault(m => m["no"] == r["reminder"].Replace("'", "").Trim()), "Reminder " + r["reminder"]);
			x["done"] = "Y";
			x["doneby"] = r["user"];
			return Ret("Reminder " + x["no"] + " done");
		}
		#endregion

		#region Supplementary requests
		static readonly Dictionary<string, string> SuppTypes = new Dictionary<string, string> { ["F"] = "Parts", ["G"] = "Labour", ["H"] = "Other" };

		static string SuppHtml(Func<Rec, bool> which) => "<b>Supplementary Requests</b><br>" + string.Concat(Data.Table("Supp").Where(which)
			.Select(s => s["job"] + "&#09;" + Data.Time(s["date"]).ToString("dd/MM/yy") + "&#09;" + s["request"].Replace("<", "").Replace("\r", "").Replace("\n", " ") +
				"&#09;" + s["status"] + "&#09;" + s["reason"] + "<br>"));

		static Reply SuppRequest(Request r)
		{
			Rec job = Job(r, "job");
			Rec e = Employee(r, "man");
			if (r["request"].Trim() == "")
			{
				throw new FaultException("The request is empty");
			}
			string type = SuppTypes.TryGetValue(r["types"], out string t) ? t : r["types"];
			string no = NextNo("Supp", "no");
			Rec s = new Rec { ["ref"] = DateTime.Now.ToString("yyyyMMddHHmmss") + no, ["no"] = no, ["job"] = job["JobNo"], ["man"] = e["id"],
				["date"] = Now, ["type"] = type, ["request"] = type + ": " + r["request"].Trim(), ["status"] = "Pending", ["reason"] = "" };
			Data.Table("Supp").Add(s);
			return new Reply().S("return", "Supplementary request " + s["ref"] + " submitted for job " + job["JobNo"]).S("Request_ID", s["ref"]);
		}
		#endregion
	}
}
