/*
 * Models one survey question with an integer answer and converts it to and from XML text. The
 * constructor and ListFromXML both call XML.Parse in a loop, which hands back the unread
 * remainder, so each pass takes one element until at most two characters are left. ListToXML wraps
 * each item's ToXML output in a CustomerSurvey element, indented one tab deeper.
 */
using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
	public class CollectionNoteQA
	{
		string _Question = string.Empty;
		/// <summary>
		/// Stays -1 when the parsed data has no Answer element.
		/// </summary>
		int _Answer = -1;

		public CollectionNoteQA()
		{
		}

		public CollectionNoteQA(string data)
		{
			while (data.Length > 2)
			{
				string Element;
				string ElementData;
				data = XML.Parse(data, out Element, out ElementData);

				// Elements other than Question and Answer are skipped without notice.
				switch (Element)
				{
					case "Question":
						_Question = ElementData;
						break;
					case "Answer":
						// Convert.ToInt32 throws FormatException on non-numeric text.
						_Answer = Convert.ToInt32(ElementData);
						break;
				}
			}
		}

		public string Question
		{
			set
			{
				_Question = value;
			}
			get
			{
				return _Question;
			}
		}

		public int Answer
		{
			set
			{
				_Answer = value;
			}
			get
			{
				return _Answer;
			}
		}

		public string ToXML(string Offset, bool PerformConversion = false)
		{
			string Data_Directory = string.Empty;
			Data_Directory += Offset + "<QAQuestion>\n";
			Data_Directory += Offset + "\t" + "<Question>" + InterfaceLayer.Parse.ToXML(Question, PerformConversion) + "</Question>\n";
			Data_Directory += Offset + "\t" + "<Answer>" + Answer.ToString() + "</Answer>\n";
			Data_Directory += Offset + "</QAQuestion>\n";

			return Data_Directory;
		}

		static public List<CollectionNoteQA> ListFromXML(string data)
		{
			List<CollectionNoteQA> A = new List<CollectionNoteQA>();
			while (data.Length > 2)
			{
				string Element;
				string ElementData;
				data = XML.Parse(data, out Element, out ElementData);

				// Elements other than QAQuestion are logged and dropped.
				if (Element != null && Element == "QAQuestion")
				{
					A.Add(new CollectionNoteQA(ElementData));
				}
				else
				{
					Debug.Output("NewCustomerSurvey: " + Constants.UnknownXML + Element);
				}
			}

			return A;
		}

		static public string ListToXML(List<CollectionNoteQA> data, string Offset, bool PerformConversion = false)
		{
			string Data_Directory = string.Empty;
			// A null or empty list gives an empty string, with no CustomerSurvey wrapper.
			if (data != null && data.Count > 0)
			{
				Data_Directory += Offset + "<CustomerSurvey>\n";

				foreach (CollectionNoteQA CNQ in data)
				{
					Data_Directory += CNQ.ToXML(Offset + "\t", PerformConversion);
				}

				Data_Directory += Offset + "</CustomerSurvey>\n";
			}

			return Data_Directory;
		}
	}
}
