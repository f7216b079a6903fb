/*
 * Holds one line of a job's parts list parsed from pipe-delimited server text, and derives a
 * background colour from its location text. FromKeyServerData splits the text into lines, and
 * JobPartFromKeyServerData turns each five-column line into an instance. SplitLocationColor pulls
 * a font colour and bold text out of HTML-marked locations. Outside BusinessManager mode, a list
 * whose first line has type load is reshaped so that its columns move one place toward Location.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
	public class JobPart
	{
		private string _LineType = string.Empty;
		private string _Location = string.Empty;
		private string _Description = string.Empty;
		private string _Part = string.Empty;
		private int _Qty = 0;

		private Color _LocationFontColor = Color.ColorFromRGB(0x40, 0x40, 0x40);

		public JobPart() { }

		public static List<JobPart> FromKeyServerData(string input)
		{
			List<JobPart> result = new List<JobPart>();

			// All three line-ending styles become one separator character before splitting; \r\n
			// is replaced first so it yields one break, not two. Lines without exactly five
			// columns, including blank ones, come back null and are skipped.
			string[] lines = input.Replace("\r\n", "ﾘ").Replace('\r', 'ﾘ').Replace('\n', 'ﾘ').Split('ﾘ');

			foreach (string line in lines)
			{
				JobPart jobPart = JobPart.JobPartFromKeyServerData(line);
				if (jobPart != null) result.Add(jobPart);
			}

			if (!ConfigMetaData.BusinessManager && result.Count > 0)
			{
				// The first line acts as a header here and is removed. Every remaining row shifts
				// Description into Location (with Recieved and location rewritten), shifts Part
				// into Description, clears Part and sets Qty to int.MinValue.
				if (result[0].LineType == "load")
				{
					result.Remove(result[0]);

					for (int index = 0; index < result.Count; index++)
					{
						result[index].Location = result[index].Description.Replace("Recieved", "Received").Replace("location", "Location");
						result[index].Description = result[index].Part;
						result[index].Part = "";
						result[index].Qty = int.MinValue;
					}
				}
			}

			return result;
		}

		public static JobPart JobPartFromKeyServerData(string input)
		{
			JobPart result = null;

			// Expects exactly five pipe-separated columns: line type, location, description, part
			// and quantity; any other count returns null. Single quotes are stripped from each
			// column. Example: 'P'|'Bay 1'|'Filter'|'F1'|'2' gives LineType P, Location Bay 1,
			// Description Filter, Part F1 and Qty 2.
			string[] cols = input.Split('|');

			if (cols.Length == 5)
			{
				result = new JobPart();
				result._LineType = cols[0].Replace("'", "").Replace("\n", "");
				// A location carrying a font tag is not quote-stripped. Its bold text becomes the
				// location, and its hex colour replaces the default dark grey font colour.
				if (cols[1].Contains("<font color="))
				{
					string colPart1 = string.Empty;
					result._LocationFontColor = SplitLocationColor(cols[1], out colPart1);

					cols[1] = colPart1;
				}
				else cols[1] = cols[1].Replace("'", "");
				result._Location = cols[1];
				result._Description = cols[2].Replace("'", "");
				result._Part = cols[3].Replace("'", "");

				int qty = -1;
				// A quantity that does not parse as an int leaves Qty at 0.
				if (int.TryParse(cols[4].Replace("'", ""), out qty))
					result._Qty = Convert.ToInt32(cols[4].Replace("'", ""));
			}

			return result;
		}

		/// <summary>
		/// Requires a &lt;b&gt;…&lt;/b&gt; pair and a # followed by six hex digits. The output is
		/// the text after the last &lt;b&gt; that precedes the last &lt;/b&gt;. The six digits are
		/// reordered from RRGGBB to BBGGRR before conversion: #FF8000 becomes 0080FF, so the value
		/// 0x0080FF is passed to the Color constructor.
		/// </summary>
		private static Color SplitLocationColor(string input, out string output)
		{
			output = input.Substring(0, input.LastIndexOf("</b>"));
			output = output.Substring(output.LastIndexOf("<b>") + 3);

			string color = input.Substring(input.IndexOf("#") + 1);
			color = color.Substring(0, 6);
			color = color.Substring(4, 2) + color.Substring(2, 2) + color.Substring(0, 2);

			return new Color(Convert.ToInt32(color, 16));
		}

		public string LineType { get { return _LineType; } set { _LineType = value; } }

		public string Location { get { return _Location; } set { _Location = value; } }

		public float[] LocationColour
		{
			get
			{
				// Starts white with full alpha and only tints in BusinessManager mode; alpha is
				// never changed.
				float[] result = { 1f, 1f, 1f, 1f };

				if (ConfigMetaData.BusinessManager)
				{
					string locString = _Location.Replace("*", "").Trim();

					// Multi-word locations are reduced to a key. On Back…, On Order… and On Hold…
					// map to their status phrase, any other On… maps to On, and anything else maps
					// to its first word. Example: Stock Bay4 becomes Stock, which is tinted
					// yellow.
					if (locString.Contains(" "))
					{
						string[] locations = locString.Split(' ');

						if (locations.Length > 1 && locations[0] == "On")
							switch (locations[1])
							{
								case "Back":
									locString = "On Back Order";
									break;
								case "Order":
									locString = "On Order";
									break;
								case "Hold":
									locString = "On Hold";
									break;
								default:
									locString = locations[0].Trim();
									break;
							}
						else locString = locations[0];
					}

					switch (locString)
					{
						case "Due": // Due
							result[0] = 0.66f;
							result[1] = 1f;
							result[2] = 0.66f;
							break;
						case "Received": // Received
							result[0] = 1f;
							result[1] = 0.66f;
							result[2] = 1f;
							break;
						case "Service":
						case "Charge": // Service
							result[0] = 0.66f;
							result[1] = 1f;
							result[2] = 1f;
							break;
						case "Bookable": // Bookable
							result[0] = 0.66f;
							result[1] = 0.66f;
							result[2] = 1f;
							break;
						case "Stock": // Stock
							result[0] = 1f;
							result[1] = 1f;
							result[2] = 0.66f;
							break;
						case "On Hold":
							result[0] = 0.75f;
							result[1] = 0.75f;
							result[2] = 0.75f;
							break;
						case "On Order":
							result[0] = 0f;
							result[1] = 1f;
							result[2] = 0f;
							break;
						case "On Back Order":
							result[0] = 0.66f;
							result[1] = 1f;
							result[2] = 0.66f;
							break;
						case "Available": // Available
							result[0] = 1f;
							result[1] = 0.72f;
							result[2] = 0.15f;
							break;
						default:
							// Any unlisted key, including the On left by an unrecognised On
							// phrase, is tinted pink like Received. Only Not stays white.
							if (locString != "Not")
							{
								result[0] = 1f;
								result[1] = 0.66f;
								result[2] = 1f;
							}
							break;
					}
				}

				return result;
			}
		}

		public string Description { get { return _Description; } set { _Description = value; } }

		public string Part { get { return _Part; } set { _Part = value; } }

		public int Qty { get { return _Qty; } set { _Qty = value; } }

		public Color LocationFontColor { get { return _LocationFontColor; } set { _LocationFontColor = value; } }
	}
}
