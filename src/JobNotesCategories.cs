/*
 * Maps one-character job note type codes to display labels and colours, and turns the note types
 * used in a list of notes into an ordered code string. An instance is a fixed list of code/label
 * pairs, filled by the constructor and searched linearly from either side. The static members work
 * from a separate order string that also contains codes absent from that list. GetUsedCategories
 * collects the distinct upper-cased codes, and GetSortedString reorders them by their position in
 * GetAllCategories.
 */
using System.Collections.Generic;
using System.Linq;

namespace uk.co.RenbeFen
{
	public class JobNotesCategories : List<KeyValuePair>
	{
		public JobNotesCategories()
		{
			// FindByKey and FindByValue compare with ==, so codes and labels must match exactly
			// and case-sensitively.
			Add(new KeyValuePair("M", "Manual Comments"));
			Add(new KeyValuePair("C", "Customer Details Changed"));
			Add(new KeyValuePair("S", "Job Details Changed"));
			Add(new KeyValuePair("B", "Courtesy Car Bookings"));
			Add(new KeyValuePair("P", "Purchase Orders"));
			Add(new KeyValuePair("I", "Invoicing Information"));
			Add(new KeyValuePair("H", "Hours Allowed Changes"));
			Add(new KeyValuePair("D", "Dates Due In/Out Changed"));
			Add(new KeyValuePair("E", "Estimate Links"));
			Add(new KeyValuePair("T", "Workshop Events"));
			Add(new KeyValuePair("W", "Complaints Added"));
			Add(new KeyValuePair("L", "Printing Documents"));
			Add(new KeyValuePair("Z", "SMS Text Messages"));
			Add(new KeyValuePair("X", "External"));
			Add(new KeyValuePair("R", "Reminders Set"));
			Add(new KeyValuePair("O", "Other Charges"));
			Add(new KeyValuePair("0", "Customer Communications"));
		}

		/// <summary>
		/// Scans every pair without stopping, so if a key were added twice the last matching label
		/// would be returned. Returns null when no pair has the key.
		/// </summary>
		public string FindByKey(string key)
		{
			string result = null;

			foreach (KeyValuePair item in this)
				if (item.Key == key)
					result = item.Value;

			return result;
		}

		/// <summary>
		/// Reverse lookup from label to code, using the same full scan: the last match wins, and
		/// null is returned for an unknown label.
		/// </summary>
		public string FindByValue(string value)
		{
			string result = null;

			foreach (KeyValuePair item in this)
				if (item.Value == value)
					result = item.Key;

			return result;
		}

		/// <summary>
		/// Returns an RGBA array with components from 0 to 1, and alpha is always 1. Any code
		/// without a case, including null, keeps plain white (1,1,1,1). Several cases cover codes
		/// that the constructor never adds. The array goes through
		/// InterfaceLayer.Style.ProcessColor before it is returned.
		/// </summary>
		public static float[] GetNoteColor(string key)
		{
			float[] result = { 1f, 1f, 1f, 1f };

			switch (key)
			{
				case "M":
					result[0] = 0.5f;
					result[1] = 1f;
					result[2] = 0.5f;
					result[3] = 1f;
					break;
				case "S":
					result[0] = 1f;
					result[1] = 1f;
					result[2] = 0.5f;
					result[3] = 1f;
					break;
				case "C":
					result[0] = 1f;
					result[1] = 0.5f;
					result[2] = 0.5f;
					result[3] = 1f;
					break;
				case "B":
					result[0] = 0.73f;
					result[1] = 0.86f;
					result[2] = 1f;
					result[3] = 1f;
					break;
				case "P":
					result[0] = 0.83f;
					result[1] = 0.61f;
					result[2] = 0.85f;
					result[3] = 1f;
					break;
				case "E":
					result[0] = 1f;
					result[1] = 0.71f;
					result[2] = 0.43f;
					result[3] = 1f;
					break;
				case "±":
					result[0] = 0.71f;
					result[1] = 1f;
					result[2] = 1f;
					result[3] = 1f;
					break;
				case "F":
					result[0] = 0.99f;
					result[1] = 0.98f;
					result[2] = 0.66f;
					result[3] = 1f;
					break;
				case "H":
					result[0] = 0.73f;
					result[1] = 0.46f;
					result[2] = 1f;
					result[3] = 1f;
					break;
				case "T":
					result[0] = 1f;
					result[1] = 0.33f;
					result[2] = 0.33f;
					result[3] = 1f;
					break;
				case "L":
					result[0] = 0.81f;
					result[1] = 0.81f;
					result[2] = 0.81f;
					result[3] = 1f;
					break;
				case "W":
					result[0] = 0.7f;
					result[1] = 1f;
					result[2] = 0.5f;
					result[3] = 1f;
					break;
				case "z":
					result[0] = 0.65f;
					result[1] = 0.65f;
					result[2] = 1f;
					result[3] = 1f;
					break;
				case "R":
					result[0] = 0.95f;
					result[1] = 0.7f;
					result[2] = 0.91f;
					result[3] = 1f;
					break;
				case "O":
					result[0] = 0.91f;
					result[1] = 0.95f;
					result[2] = 0.7f;
					result[3] = 1f;
					break;
				case "X":
					result[0] = 1f;
					result[1] = 0.65f;
					result[2] = 0.65f;
					result[3] = 1f;
					break;
				case "I":
					result[0] = 0.72f;
					result[1] = 1f;
					result[2] = 1f;
					result[3] = 1f;
					break;
				// Three codes share one pale yellow colour.
				case "d":
				case "D":
				case "f":
					result[0] = 1f;
					result[1] = 1f;
					result[2] = 0.67f;
					result[3] = 1f;
					break;
				case "Z":
					result[0] = 0.65f;
					result[1] = 0.65f;
					result[2] = 1f;
					result[3] = 1f;
					break;
				case "0":
					result[0] = 1f;
					result[1] = 0.65f;
					result[2] = 0.65f;
					result[3] = 1f;
					break;
				default:
					break;
			}

			return InterfaceLayer.Style.ProcessColor(result);
		}

		public static string GetAllCategories()
		{
			// The character order here is the display order used by GetSortedString. Lower-case
			// and symbol codes are entries distinct from the upper-case letters.
			return "MSCBPE±FHTLWzROXIdDfZ0";
		}

		public static string GetUsedCategories(List<NotesListNote> input)
		{
			string result = string.Empty;

			// Codes are upper-cased before the duplicate check and before being appended, so "m"
			// and "M" count once. An empty NoteType always counts as contained and adds nothing.
			foreach (NotesListNote item in input)
				if (!result.ToUpper().Contains(item.NoteType.ToUpper()))
					result += item.NoteType.ToUpper();

			return GetSortedString(result);
		}

		/// <summary>
		/// Walks the order string and deletes each character that is missing from input, leaving
		/// the used codes in display order. Example: input "TMH" keeps M, H and T and returns
		/// "MHT". Codes in input that are not in the order string are dropped. Because
		/// GetUsedCategories passes upper-case text, lower-case codes are never kept from it.
		/// </summary>
		private static string GetSortedString(string input)
		{
			string allCategories = GetAllCategories();

			for (int index = 0; index < allCategories.Length;)
			{
				string value = allCategories.Substring(index, 1);

				if (input.Contains(value))
				{
					index++;
				}
				else
				{
					allCategories = allCategories.Substring(0, index) + allCategories.Substring(index + 1);

					// After a deletion, the next character has moved into position index. Stepping
					// back one re-tests a character that was already kept, which costs one extra
					// comparison before index moves on again.
					if (index > 0)
						index--;
				}
			}

			return allCategories;
		}
	}
}
