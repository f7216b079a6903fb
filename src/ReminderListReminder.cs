/*
 * Represents one reminder, filled from an XML fragment, from a single '|'-separated record, or by
 * copying another reminder. ToXML writes the same element names that the XML branch reads, so its
 * output parses back. CreateReminder and SetAsActioned pass the fields, or the reminder itself, to
 * KeyServerInterface. Fields start as empty strings, false and DateTime.MinValue, so a partly
 * parsed reminder still has usable values.
 */
using System;
using System.Linq;

namespace uk.co.RenbeFen
{
	public class ReminderListReminder
	{
		private bool _Escalate = false;
		private string _ReminderNo = string.Empty;
		private string _SentBy = string.Empty;
		private string _Content = string.Empty;
		private string _Type = string.Empty;
		private string _Identifier = string.Empty;
		private string _SentTo = string.Empty;
		private DateTime _DateTimeSet = DateTime.MinValue;

		public ReminderListReminder()
		{

		}

		public ReminderListReminder(ReminderListReminder input)
		{
			CopyReminder(input);
		}

		/// <summary>
		/// data must not be null. Any field that is missing from the input keeps its default.
		/// </summary>
		public ReminderListReminder(string data, bool InputIsXML = false)
		{
			string Identifier;
			string Value;

			if (InputIsXML)
			{
				while (data.Length > 2)
				{
					data = XML.Parse(data, out Identifier, out Value);
					if (Identifier != null)
					{
						switch (Identifier)
						{
							// An enclosing Reminder element is parsed recursively and copied in. A
							// bare field list and one wrapped in Reminder tags therefore give the
							// same result.
							case "Reminder":
								this.CopyReminder(new ReminderListReminder(Value, true));
								break;
							case "ReminderNo":
								// HtmlDecode undoes entity escaping such as the &amp; that
								// SecurityElement.Escape produces in ToXML.
								_ReminderNo = System.Net.WebUtility.HtmlDecode(Value);
								break;
							case "SentBy":
								_SentBy = System.Net.WebUtility.HtmlDecode(Value);
								break;
							case "Content":
								_Content = System.Net.WebUtility.HtmlDecode(Value);
								break;
							case "Type":
								_Type = System.Net.WebUtility.HtmlDecode(Value);
								break;
							case "Identifier":
								_Identifier = System.Net.WebUtility.HtmlDecode(Value);
								break;
							case "SentTo":
								_SentTo = System.Net.WebUtility.HtmlDecode(Value);
								break;
							case "DateTimeSet":
								_DateTimeSet = InterfaceLayer.SystemUtils.StringToDateTime(Value);
								break;
							case "Escalate":
								// Convert.ToBoolean accepts "True" or "False" in any case and
								// throws FormatException on other text. ToXML writes bool.ToString
								// output, so its own XML always reads back.
								_Escalate = Convert.ToBoolean(Value);
								break;
							default:
								Debug.Output("Reminder: " + Constants.UnknownXML + Identifier);
								break;
						}
					}
					else
						Debug.Output("Reminder: " + Constants.UnknownXML + Identifier);
				}
			}
			else
			{
				// This is the new fixed format from AiDE Port AND new from RenbeFen KeyServer V1.3 (and beyond we should hope)
				string[] elements = data.Split('|');
				// The record is used only when its field count is exactly one less than
				// MaxALLElements. With any other count, every field keeps its default and the
				// empty ReminderNo makes ReminderList drop it. Escalate is not part of this format
				// and stays false.
				if (elements.Length == (((int)Constants.ReminderAindeElement.MaxALLElements) - 1))
				{
					// Since we always wrap values in single quotes we can strip them ALL back out of the values at this point:
					_ReminderNo = elements[(int)Constants.ReminderAindeElement.ReminderNo].Replace("'","");
					_SentTo = elements[(int)Constants.ReminderAindeElement.SentTo].Replace("'","");
					_Content = elements[(int)Constants.ReminderAindeElement.Content].Replace("'","");
					_Type = elements[(int)Constants.ReminderAindeElement.Type].Replace("'","");
					_Identifier = elements[(int)Constants.ReminderAindeElement.Identifier].Replace("'", "");
					_SentBy = elements[(int)Constants.ReminderAindeElement.SentBy].Replace("'", "");
					_DateTimeSet = InterfaceLayer.SystemUtils.StringToDateTime(elements[(int)Constants.ReminderAindeElement.DateTimeSet].Replace("'", ""));
				}
			}
		}

		/// <summary>
		/// Overwrites every field, Escalate included. input must not be null.
		/// </summary>
		public void CopyReminder(ReminderListReminder input)
		{
			_ReminderNo = input.ReminderNo;
			_SentBy = input.SentBy;
			_Content = input.Content;
			_Type = input.Type;
			_Identifier = input.Identifier ;
			_SentTo = input.SentTo;
			_DateTimeSet = input.DateTimeSet;
			_Escalate = input.Escalate;
		}

		/// <summary>
		/// Text values are written with XML special characters escaped.
		/// </summary>
		public string ToXML(string Offset = "")
		{
			string ret = string.Empty;

			ret = ret + Offset + "<Reminder>\n";
			ret = ret + Offset + "\t<ReminderNo>" + System.Security.SecurityElement.Escape(_ReminderNo) + "</ReminderNo>\n";
			ret = ret + Offset + "\t<SentBy>" + System.Security.SecurityElement.Escape(_SentBy) + "</SentBy>\n";
			ret = ret + Offset + "\t<Content>" + System.Security.SecurityElement.Escape(_Content) + "</Content>\n";
			ret = ret + Offset + "\t<Type>" + System.Security.SecurityElement.Escape(_Type) + "</Type>\n";
			ret = ret + Offset + "\t<Identifier>" + System.Security.SecurityElement.Escape(_Identifier) + "</Identifier>\n";
			ret = ret + Offset + "\t<SentTo>" + System.Security.SecurityElement.Escape(_SentTo) + "</SentTo>\n";
			ret = ret + Offset + "\t<DateTimeSet>" + InterfaceLayer.SystemUtils.DateTimeToString(this.DateTimeSet) + "</DateTimeSet>\n";
			// Escalate is written as "True" or "False" by bool.ToString, which the parsing
			// constructor's Convert.ToBoolean reads back.
			ret = ret + Offset + "\t<Escalate>" + _Escalate + "</Escalate>\n";
			ret = ret + Offset + "</Reminder>\n";

			return ret;
		}

		public string CreateReminder()
		{
			return KeyServerInterface.CreateReminder(_SentTo, _SentBy, _Content, _Type, _Identifier, _Escalate, _DateTimeSet);
		}

		public string SetAsActioned()
		{
			return KeyServerInterface.SetReminderDone(this);
		}

		public string ReminderNo
		{
			get { return _ReminderNo; }
			set { _ReminderNo = value; }
		}

		public string SentBy
		{
			get { return _SentBy; }
			set { _SentBy = value; }
		}

		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}

		public string Type
		{
			get { return _Type; }
			set { _Type = value; }
		}

		public string Identifier
		{
			get { return _Identifier; }
			set { _Identifier = value; }
		}

		public string SentTo
		{
			get { return _SentTo; }
			set { _SentTo = value; }
		}

		public DateTime DateTimeSet
		{
			get { return _DateTimeSet; }
			set { _DateTimeSet = value; }
		}

		public bool Escalate
		{
			get { return _Escalate; }
			set { _Escalate = value; }
		}

	}
}
