/*
 * Represents one diary entry, with its dates, employee, subject, notes, completion flags, colour
 * and type, which can be written to a tagged text form and rebuilt from it. The string constructor
 * accepts two tag sets: the mixed-case names that ToXML writes, and upper-case names from
 * server-side data, some of which need extra conversion. The DiaryNotes and SpecialNotes
 * properties pull single lines out of the multi-line Notes text.
 */
using System;
using System.Linq;

namespace uk.co.RenbeFen
{
    public class ManualDiaryEntry
    {
        //Private member variables

        private DateTime _StartDate;

        private DateTime _EndDate;

        private string _EmployeeName = string.Empty;

        private string _ID = string.Empty;

        private string _Subject = string.Empty;

        private string _Notes = string.Empty;

        private bool _Complete;

        private bool _CanComplete;

        /// <summary>
        /// Stays null until a colour tag is read or the property is set, and ToXML leaves out the
        /// Color element while it is null.
        /// </summary>
        private InterfaceLayer.Color _Colour;

        private string _Type = string.Empty;


        //Constructors
        public ManualDiaryEntry()
        { }

        //methods
        public string ToXML(string Offset = "")
        {
            string Out = string.Empty;
            Out += "<ManualDiaryEntry>" + "\n";
            // Dates go through DateTimeToString and booleans through ToString, so the string
            // constructor reads them back with StringToDateTime and Convert.ToBoolean.
            Out += Offset + "\t<StartDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_StartDate) + "</StartDate>" + "\n";
            Out += Offset + "\t<EndDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_EndDate) + "</EndDate>" + "\n";
            Out += Offset + "\t<EmployeeName>" + _EmployeeName + "</EmployeeName>" + "\n";
            Out += Offset + "\t<ID>" + _ID + "</ID>" + "\n";
            Out += Offset + "\t<Subject>" + _Subject + "</Subject>" + "\n";
            Out += Offset + "\t<Notes>" + _Notes + "</Notes>" + "\n";
            Out += Offset + "\t<Complete>" + _Complete.ToString() + "</Complete>" + "\n";
            Out += Offset + "\t<CanComplete>" + _CanComplete.ToString() + "</CanComplete>" + "\n";
            Out += Offset + "\t<Type>" + _Type.ToString() + "</Type>" + "\n";
            if (_Colour != null)
            {
                // Written under the Color tag, which the constructor reads as well as the Colour
                // spelling.
                Out += _Colour.ToXML(Offset + "\t", "Color");
            }
            Out += "</ManualDiaryEntry>" + "\n";
            return Out;
        }

        /// <summary>
        /// Tags are applied in the order they arrive, so when a field appears twice (for example
        /// Color and then COLOUR) the later one wins. Fields with no tag keep their defaults:
        /// DateTime.MinValue for the dates, false for the flags, empty strings, and a null colour.
        /// </summary>
        public ManualDiaryEntry(string data)
        {
            while (data.Length > 2)
            {
                string DataItem;
                string Value;
                data = XML.Parse(data, out DataItem, out Value);
                if (DataItem != null)
                {
                    switch (DataItem)                  
                    {
                        case "StartDate":
                            _StartDate = InterfaceLayer.SystemUtils.StringToDateTime( Value);
                            break;
                        case "EndDate":
                            _EndDate = InterfaceLayer.SystemUtils.StringToDateTime( Value);
                            break;
                        case "EmployeeName":
                            _EmployeeName = Value;
                            break;
                        case "ID":
                            _ID = Value;
                            break;
                        case "Subject":
                            _Subject = Value;
                            break;
                        case "Notes":
                            _Notes = Value;
                            break;
                        case "Complete":
                            // Convert.ToBoolean accepts True or False in any case; any other text
                            // throws FormatException out of the constructor.
                            _Complete = Convert.ToBoolean(Value);
                            break;
                        case "CanComplete":
                            _CanComplete = Convert.ToBoolean(Value);
                            break;
                        case "Colour":
                            _Colour = new InterfaceLayer.Color(Value);
                            break;
                        case "Color":
                            _Colour = new InterfaceLayer.Color(Value);
                            break;
                        case "Type":
                            _Type = Value;
                            break;

                        case "NAME":  // these are misnamed but inconsistant with other server side names. 
                            // Server names arrive with apostrophes written as the entity &#39;,
                            // which is turned back into a literal apostrophe here.
                            _EmployeeName = Value.Replace("&#39;", "'");
                            break;
                        case "STARTDATE":
                            _StartDate = InterfaceLayer.SystemUtils.StringToDateTime(Value);
                            break;
                        case "ENDDATE":
                            _EndDate = InterfaceLayer.SystemUtils.StringToDateTime(Value);
                            break;
                        case "SUBJECT":
                            _Subject = Value;
                            break;
                        case "COMPLETE":
                            _Complete = Convert.ToBoolean(Value);
                            break;
                        case "CANCOMPLETE":
                            _CanComplete = Convert.ToBoolean(Value);
                            break;
                        case "COLOUR":
                            // Server colours come as an integer rather than the nested element
                            // that the Colour and Color tags carry, so they go through
                            // ColorFromInteger. Text that is not a number throws from
                            // Convert.ToInt32.
                            _Colour = InterfaceLayer.Color.ColorFromInteger(Convert.ToInt32(Value));
                            break;
                        case "TYPE":
                            _Type = Value;
                            break;
                        case "NOTES":
                            // Keep only the text after the last private comment marker.
                            if (Value.Contains("/i&#62;"))
                            {
                                // Adding 7 skips the marker's seven characters, so
                                // "a/i&#62;b/i&#62;c" leaves "c". Notes without the marker are
                                // kept whole.
                                Value = Value.Substring(Value.LastIndexOf("/i&#62;") + 7);
                            }
                            _Notes = Value;
                            break;

                        default:
                            Debug.Output("ManualDiaryEntry: " + Constants.UnknownXML + DataItem);
                            break;

                    }
                }
                else
                {
                    Debug.Output("ManualDiaryEntry: " + Constants.UnknownXML + DataItem);
                }
            }
        }

        // Properties

        public  DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }

        public string EmployeeName
        {
            get { return _EmployeeName; }
            set { _EmployeeName = value; }
        }

        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Subject
        {
            get { return _Subject; }
            set { _Subject = value; }
        }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        public bool Complete
        {
            get { return _Complete; }
            set { _Complete = value; }
        }

        public bool CanComplete
        {
            get { return _CanComplete; }
            set { _CanComplete = value; }
        }

        public InterfaceLayer.Color Colour
        {
            get { return _Colour; }
            set { _Colour = value; }
        }

        // As we get more than one line in these notes we need to parse and split and there are two lines of use to people.
        public string DiaryNotes
        { get {
                string Out = string.Empty;
                // Replacing \r\n before a lone \r or \n turns each Windows line break into one
                // separator instead of two, which would otherwise add an empty line. A trailing
                // break still gives an empty last element: "x\ny\n" splits into x, y and an empty
                // string.
                string[] lines = _Notes.Replace("\r\n", "ﾘ").Replace("\r", "ﾘ").Replace("\n", "ﾘ").Split('ﾘ');
                // Needs at least three lines: "x\ny\nz" gives "y", while "x\ny" gives an empty
                // string.
                if (lines.Length > 2)
                {
                    Out = lines[lines.Length - 2];
                }
                return Out;
            }
        }
        public string SpecialNotes
        {
            get
            {
                string Out = string.Empty;
                string[] lines = _Notes.Replace("\r\n", "ﾘ").Replace("\r", "ﾘ").Replace("\n", "ﾘ").Split('ﾘ');
                // Needs at least two lines, so notes on a single line give an empty string rather
                // than the notes themselves. "x\ny\nz" gives "z", and "x\ny\n" gives an empty
                // string.
                if (lines.Length > 1)
                {
                    Out = lines[lines.Length - 1];
                }
                return Out;
            }
        }
    }
}
