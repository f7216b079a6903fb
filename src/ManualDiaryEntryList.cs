/*
 * Keeps a list of diary entries, builds it from tagged text, and finds entries by employee name or
 * by subject. The string constructor finds the outer list tag and passes its body to FromXML.
 * FromXML turns each child element into a ManualDiaryEntry through that class's string
 * constructor.
 */
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    public class ManualDiaryEntryList
    {
        /// <summary>
        /// Public and mutable, and the lookup methods read it directly, so entries that callers add
        /// or remove show up in later lookups.
        /// </summary>
        public List<ManualDiaryEntry> Items = new List<ManualDiaryEntry>();

        public ManualDiaryEntryList()
        { }

        /// <summary>
        /// Exact, case-sensitive match on EmployeeName. Returns a new list, empty when nobody
        /// matches, so changing it does not affect Items.
        /// </summary>
        public List<ManualDiaryEntry> GetItemsForMan(string man)
        {
            List<ManualDiaryEntry> Out = new List<ManualDiaryEntry>();

            foreach (ManualDiaryEntry Entry in Items)
            {
                if (Entry.EmployeeName == man)
                {
                    Out.Add(Entry);
                }
            }

            return Out;
        }

        public ManualDiaryEntry GetItem(string jobNo, string itemName)
        {
            ManualDiaryEntry Out = null;
            // Subjects are matched as item name, a space, then job number: itemName "Survey" with
            // jobNo "1234" matches only the subject "Survey 1234".
            string MatchItem = itemName + " " + jobNo;

            // Keeps scanning after a hit, so the last matching entry is returned; the result is
            // null when none match.
            foreach (ManualDiaryEntry Entry in Items)
            {
                if (Entry.Subject == MatchItem)
                {
                    Out = Entry;
                }
            }

            return Out;
        }

        /// <summary>
        /// Each recognised outer tag replaces Items rather than adding to it, so if both tags
        /// appear only the entries from the last one remain. Other tags are logged and skipped.
        /// </summary>
        public ManualDiaryEntryList(string data)
        {
            while (data.Length > 2)
            {
                string DataItem;
                string Value;
                data = XML.Parse(data, out DataItem, out Value);
                if (DataItem != null)  // handle 2 different cases where xml can have different tags.
                {
                    switch (DataItem)
                    {
                        case "OMGNAFX":
                            Items = FromXML(Value);
                            break;
                         
                        case "ManualDiaryEntryList":   // as we store this object this case should be used for them
                            Items = FromXML(Value);
                            break;
                        default:
                            Debug.Output("ManualDiaryEntryList: " + Constants.UnknownXML + DataItem);
                            break;
                    }
                }
                else
                {
                    Debug.Output("ManualDiaryEntryList: " + Constants.UnknownXML + DataItem);
                }
            }
        }

        private List<ManualDiaryEntry> FromXML(string data)  // this routine takes the xml list of diary items and creates diaryentry objects and stores them in the diary list.
        {
            List<ManualDiaryEntry> Out = new List<ManualDiaryEntry>();

            while (data.Length > 2)
            {
                string DataItem;
                string Value;
                data = XML.Parse(data, out DataItem, out Value); 
                if (DataItem != null)  // handle 2 different cases where xml can have different tags.
                {
                    // Every child with either tag becomes one entry, in document order; other tags
                    // are logged and left out of the result.
                    switch (DataItem)
                    {
                        case "ANOTHERDIARYENTRY":
                            Out.Add(new ManualDiaryEntry(Value));
                            break;
                        case "ManualDiaryEntryList":   // as we store this object this case should be used for them
                            Out.Add(new ManualDiaryEntry(Value));
                            break;
                        default:
                            Debug.Output("ManualDiaryEntryList: FromXML: " + Constants.UnknownXML + DataItem);
                            break;
                    }
                }
                else
                {
                    Debug.Output("ManualDiaryEntryList: FromXML: " + Constants.UnknownXML + DataItem);
                }
            }
            return Out ;
        }

    }
}
