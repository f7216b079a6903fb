/*
 * Builds a list of reminders either from nested XML or from a '¬'-separated string of
 * '|'-separated records, and writes the list back as XML. GetReminders fetches one user's
 * reminders through KeyServerInterface and sorts them newest first.
 */
using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
	public class ReminderList : List<ReminderListReminder>
	{
		public ReminderList()
		{

		}

		public ReminderList(string data, bool InputIsXML = false)
		{
			if (InputIsXML)
			{
				string Identifier;
				string Value;

				// Each XML.Parse call takes one element off the front of data and returns what is
				// left, so the loop ends once two or fewer characters remain.
				while (data.Length > 2)
				{
					data = XML.Parse(data, out Identifier, out Value);
					if (Identifier != null)
					{
						switch (Identifier)
						{
							case "Reminders":
								// The recursive call passes the XML flag, so the nested value is
								// parsed as XML.
								this.Add(new ReminderList(Value, true));
								break;
							case "Reminder":
								this.Add(new ReminderListReminder(Value, true));
								break;
							default:
								Debug.Output("Reminders: " + Constants.UnknownXML + Identifier);
								break;
						}
					}
					else
						Debug.Output("Reminders: " + Constants.UnknownXML + Identifier);
				}
			}
			else
			{
				// This is the new fixed format introduced during V1.3
				string[] parts = data.Split('¬');
				// Pieces that do not yield a reminder number are dropped, such as the empty piece
				// after a trailing '¬' or a record with the wrong field count.
				foreach (string part in parts)
				{
					ReminderListReminder reminderList = new ReminderListReminder(part);
					if ((reminderList != null) && (!string.IsNullOrEmpty(reminderList.ReminderNo)))
					{
						this.Add(reminderList);
					}
				}
			}
        }

		/// <summary>
		/// Adds a copy of each reminder rather than the same instance, and skips nulls and
		/// reminders whose ReminderNo is empty.
		/// </summary>
		public void Add(ReminderList input)
		{
			foreach (ReminderListReminder reminder in input)
			{
				if ((reminder != null) && (!string.IsNullOrEmpty(reminder.ReminderNo)))
				{
					this.Add(new ReminderListReminder(reminder));
				}
			}
		}

		public string ToXML(string offset = "")
		{
			string ret = string.Empty;

			if (this.Count > 0)
			{
				ret = ret + offset + "<Reminders>\n";

				foreach (ReminderListReminder reminder in this)
				{
					ret = ret + reminder.ToXML(offset + "\t");
				}
				ret = ret + offset + "</Reminders>\n";
			}

			return ret;
		}

		public static ReminderList GetReminders(string UserName)
		{
			ReminderList retVal = KeyServerInterface.GetReminders(UserName);

			if (retVal != null)
			{
				// Comparing r2 with r1 reverses the normal order, so the most recently set
				// reminder comes first.
				retVal.Sort((r1, r2) => r2.DateTimeSet.CompareTo(r1.DateTimeSet));
			}

			return retVal;
		}
	}
}
