/*
 * Represents one note, with its number, user, date, decimal time, type, text and file name, and
 * converts lists of notes between formats. ToXML, ListToXML, ListFromXML and the string
 * constructor form a round trip over the project's tagged text format. FromKeyServerData reads a
 * different, line-based format: it parses each line with NotesListNoteFromKeyServerData and then
 * merges consecutive lines that belong to one note. NoteColor turns the note type code into an
 * RGBA colour for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace uk.co.RenbeFen
{
    public class NotesListNote
    {
        //Private member variables

        private int _NoteNo;

        private string _User = string.Empty;

        /// <summary>
        /// Stays DateTime.MinValue when no date is read, and also when a key-server date fails to
        /// parse.
        /// </summary>
        private DateTime _NoteDate = DateTime.MinValue;

        /// <summary>
        /// The string constructor fills this field directly, so the ".0" suffix that the property
        /// setter adds is not applied there.
        /// </summary>
        private string _NoteDecimalTime = string.Empty;

        private string _NoteType = string.Empty;

        private string _NoteText = string.Empty;

        private string _FullFileName = string.Empty;


        //Constructors
        public NotesListNote()
        { }

        public NotesListNote(string data)  // note that this is only meant to deserialise data that we serialise ourselves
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
                        case "NoteNo":
                            // Convert.ToInt32 throws FormatException for text that is not a
                            // number, and the exception escapes the constructor.
                            _NoteNo = Convert.ToInt32(Value);
                            break;
                        case "User":
                            _User = Value;
                            break;
                        case "NoteDate":
                            // Reads the format that DateTimeToString writes in ToXML.
                            _NoteDate = InterfaceLayer.SystemUtils.StringToDateTime(Value);
                            break;
                        case "NoteDecimalTime":
                            _NoteDecimalTime = Value;
                            break;
                        case "NoteType":
                            _NoteType = Value;
                            break;
                        case "NoteText":
                            _NoteText = Value;
                            break;
                        case "FullFileName":
                            _FullFileName = Value;
                            break;
                        default:
                            Debug.Output("NotesListNote: " + Constants.UnknownXML + DataItem);
                            break;
                    }
                }
                else
                {
                    Debug.Output("NotesListNote: " + Constants.UnknownXML + DataItem);
                }
            }
        }

        //methods
        public string ToXML(string Offset)
        {
            string Out = string.Empty;
            // Every line starts with Offset and each field gets one extra tab. The element is
            // always named Note, which is the only tag ListFromXML accepts.
            Out += Offset + "<Note>" + "\n";
            Out += Offset + "\t<NoteNo>" + NoteNo.ToString() + "</NoteNo>" + "\n";
            Out += Offset + "\t<User>" + User.ToString() + "</User>" + "\n";
            Out += Offset + "\t<NoteDate>" + InterfaceLayer.SystemUtils.DateTimeToString(NoteDate) + "</NoteDate>" + "\n";
            Out += Offset + "\t<NoteDecimalTime>" + NoteDecimalTime.ToString() + "</NoteDecimalTime>" + "\n";
            Out += Offset + "\t<NoteType>" + NoteType.ToString() + "</NoteType>" + "\n";
            Out += Offset + "\t<NoteText>" + NoteText.ToString() + "</NoteText>" + "\n";
            Out += Offset + "\t<FullFileName>" + _FullFileName.ToString() + "</FullFileName>" + "\n";
            Out += Offset + "</Note>" + "\n";
            return Out;
        }

        public static List<NotesListNote> ListFromXML(string data)  // returns a list of Notelist objects derived from the string data.  Limitation:  it only expects data that has been created with this class/.
        {
            string DataItem;
            string Value;
            List<NotesListNote> Out = new List<NotesListNote>();

            while (data.Length > 2)
            {
                data = XML.Parse(data, out DataItem, out Value);
                // Only Note elements become objects, in document order; anything else is logged
                // and skipped, so unrelated tags add no entries.
                if (DataItem != null && DataItem == "Note")
                {
                    Out.Add(new NotesListNote(Value));
                }
                else
                {
                    Debug.Output("NewNotes: " + Constants.UnknownXML + DataItem);
                }
            }
            return Out;
        }

        public static string ListToXML(List<NotesListNote> data, string Offset, string Title = "Notes")
        {
            string Out = string.Empty;
            // A null or empty list gives an empty string, so no empty wrapper element is written.
            // Otherwise each note is indented one tab deeper than the Title element.
            if (data != null && data.Count > 0)
            {
                Out += Offset + "<" + Title + ">" + "\n";
                foreach (NotesListNote Note in data)
                {
                    Out += Note.ToXML(Offset + "\t");
                }
                Out += Offset + "</" + Title + ">" + "\n";
            }
            return Out;
        }

        public static List<NotesListNote> FromKeyServerData(string input)
        {
            List<NotesListNote> Out = new List<NotesListNote>();

            // \r\n is replaced first so a Windows line break becomes one separator, not two.
            input = input.Replace("\r\n", "ﾘ"); 
            input = input.Replace("\r", "ﾘ"); 
            input = input.Replace("\n", "ﾘ"); 
            string[] lines = input.Split('ﾘ');
            foreach(string line in lines)
            {
                // An apostrophe is appended to each line before parsing. Lines that do not split
                // into exactly seven pieces, such as blank ones, come back null and are dropped.
                NotesListNote NewNote = NotesListNoteFromKeyServerData(line+ "'");
                if (NewNote != null) Out.Add(NewNote);
            }

            int i = 1;
            bool Tidy = false;

            // Lists of zero or one note skip merging. Tidy then stays false, so the final step
            // below does not index into the list.
            if (Out.Count > 1)
            {
                do //because the KS gives each line of notes a new note number and type it is possible to incorrectly join lines together, so check this before returning the data.
                {
                    // Neighbours with equal User, NoteDecimalTime and NoteType are treated as one
                    // note split over several lines. On a match, the later text is appended to the
                    // earlier note after \r\n and the later note is removed. i stays put, so the
                    // next neighbour is compared with the grown note.
                    if (Out[i].User == Out[i-1].User & Out[i].NoteDecimalTime  == Out[i-1].NoteDecimalTime & Out[i].NoteType == Out[i-1].NoteType)
                    {
                        Tidy = true;
                        NotesListNote Tmp = Out[i - 1];
                        Tmp.NoteText = Tmp.NoteText + "\r\n" + Out[i].NoteText;
                        Out.RemoveAt(i);
                    }
                    else
                    {
                        // Tidy is never reset, so once any merge has happened, every note closed
                        // here gets a trailing \r\n, merged or not. Example: A "one" and B "two"
                        // match and C differs. A becomes "one\r\ntwo\r\n", B is removed, and the
                        // final step below gives C a trailing \r\n too.
                        if (Tidy) Out[i - 1].NoteText += "\r\n"; //add a \r\n on the end of an aggregated note
                        i += 1;
                    }
                } while (i < Out.Count);
            }

            // Closes the last note in the list whenever any merge happened anywhere in it.
            if (Tidy) Out[i - 1].NoteText += "\r\n";

            return Out;
        }

        public static NotesListNote NotesListNoteFromKeyServerData(string input)
        {
            NotesListNote Out = null;
            // When the line starts with an apostrophe, the prepended "'," forms a "','" with it,
            // like the inner separators. The first field then lands at index 1, and index 0 is
            // ignored.
            input = "'," + input;
            input = input.Replace("','", "ﾘ");
            char[] split = new char[1] { 'ﾘ' };             
            string[] bits = input.Split(split);
            // Exactly seven pieces are required; any other count, including text that contains an
            // extra "','", returns null.
            if (bits.Length == 7)
            {
                Out = new NotesListNote();
                // Parse failures are not reported. A bad number leaves NoteNo at 0, and a date
                // must look like "05/03/2021" (dd/MM/yyyy, invariant culture), otherwise NoteDate
                // stays DateTime.MinValue.
                int.TryParse(bits[1].Replace("'", "").TrimStart() , out Out._NoteNo);
                // User is only trimmed at the start; unlike the other fields, its apostrophes are
                // kept.
                Out.User = bits[2].ToString().TrimStart();
                DateTime.TryParseExact(bits[3].Replace("'", "").TrimStart(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None , out Out._NoteDate); 
                // Goes through the property setter, so "9" is stored as "9.0".
                Out.NoteDecimalTime = bits[4].Replace("'", "").TrimStart();
                Out.NoteType = bits[5].Replace("'", "").TrimStart();
                // Every apostrophe in the text is removed, not only the delimiting ones, and any
                // \r is dropped.
                Out.NoteText = bits[6].Replace("'", "").Replace("\r", "").TrimStart();
            }
            return Out;
        }

        // Properties

        public int NoteNo
        {
            get { return _NoteNo; }
            set { _NoteNo = value; }
        }

        public string User
        {
            get { return _User; }
            set { _User = value; }
        }

        public DateTime NoteDate
        {
            get { return _NoteDate; }
            set { _NoteDate = value; }
        }

        public string NoteDecimalTime
        {
            get { return _NoteDecimalTime; }
            // Normalising here makes "9" and "9.0" compare equal in the merge in
            // FromKeyServerData; "9.5" is kept as it is.
            set
            {
                _NoteDecimalTime = value;
                if (!_NoteDecimalTime.Contains(".")) _NoteDecimalTime += ".0";  // times come in seconds with an extra '.0' added to them
            }
        }


        public string NoteType
        {
            get { return _NoteType; }
            set { _NoteType = value; }
        }

        public string FullFileName
        {
            get { return _FullFileName; }
            set { _FullFileName = value; }
        }

        /// <summary>
        /// Returns a new four-element RGBA array with channels from 0 to 1, starting from opaque
        /// white, so callers may change it freely. Matching on the type code is case-sensitive: "M"
        /// gives (0.5, 1, 0.5, 1), but "m" falls to the default.
        /// </summary>
        public float[] NoteColor
        {
            get
            {
                float[] Out = { 1, 1, 1, 1 };  // RGBA
                switch (_NoteType)
                {
                    case "M":
                        {
                            Out[0] = 0.5f;
                            Out[1] = 1f;
                            Out[2] = 0.5f;
                            Out[3] = 1f;
                            break;
                        }
                    case "S":
                        {
                            Out[0] = 1f;
                            Out[1] = 1f;
                            Out[2] = 0.5f;
                            Out[3] = 1f;
                            break;
                        }
                    case "C":
                        {
                            Out[0] = 1f;
                            Out[1] = 0.5f;
                            Out[2] = 0.5f;
                            Out[3] = 1f;
                            break;
                        }
                    case "B":
                        {
                            Out[0] = 0.73f;
                            Out[1] = 0.86f;
                            Out[2] = 1f;
                            Out[3] = 1f;
                            break;
                        }
                    case "P":
                        {
                            Out[0] = 0.83f;
                            Out[1] = 0.61f;
                            Out[2] = 0.85f;
                            Out[3] = 1f;
                            break;
                        }
                    case "E":
                        {
                            Out[0] = 1f;
                            Out[1] = 0.71f;
                            Out[2] = 0.43f;
                            Out[3] = 1f;
                            break;
                        }
                    case "±":
                        {
                            Out[0] = 0.71f;
                            Out[1] = 1f;
                            Out[2] = 1f;
                            Out[3] = 1f;
                            break;
                        }
                    case "F":
                        {
                            Out[0] = 0.99f;
                            Out[1] = 0.98f;
                            Out[2] = 0.66f;
                            Out[3] = 1f;
                            break;
                        }
                    case "H":
                        {
                            Out[0] = 0.73f;
                            Out[1] = 0.46f;
                            Out[2] = 1f;
                            Out[3] = 1f;
                            break;
                        }
                    case "T":
                        {
                            Out[0] = 1f;
                            Out[1] = 0.33f;
                            Out[2] = 0.33f;
                            Out[3] = 1f;
                            break;
                        }
                    case "L":
                        {
                            Out[0] = 0.81f;
                            Out[1] = 0.81f;
                            Out[2] = 0.81f;
                            Out[3] = 1f;
                            break;
                        }
                    case "W":
                        {
                            Out[0] = 0.7f;
                            Out[1] = 1f;
                            Out[2] = 0.5f;
                            Out[3] = 1f;
                            break;
                        }
                    case "z":
                        {
                            Out[0] = 0.65f;
                            Out[1] = 0.65f;
                            Out[2] = 1f;
                            Out[3] = 1f;
                            break;
                        }
                    case "R":
                        {
                            Out[0] = 0.95f;
                            Out[1] = 0.70f;
                            Out[2] = 0.91f;
                            Out[3] = 1f;
                            break;
                        }
                    case "O":
                        {
                            Out[0] = 0.91f;
                            Out[1] = 0.95f;
                            Out[2] = 0.70f;
                            Out[3] = 1f;
                            break;
                        }
                    case "X":
                        {
                            Out[0] = 1f;
                            Out[1] = 0.65f;
                            Out[2] = 0.65f;
                            Out[3] = 1f;
                            break;
                        }
                    case "I":
                        {
                            Out[0] = 0.72f;
                            Out[1] = 1f;
                            Out[2] = 1f;
                            Out[3] = 1f;
                            break;
                        }
                    // These three codes share one colour, and "z" above gives the same values as
                    // "Z" below.
                    case "d":
                    case "D":
                    case "f":
                        {
                            Out[0] = 1f;
                            Out[1] = 1f;
                            Out[2] = 0.67f;
                            Out[3] = 1f;
                            break;
                        }

                    case "Z":
                        {
                            Out[0] = 0.65f;
                            Out[1] = 0.65f;
                            Out[2] = 1f;
                            Out[3] = 1f;
                            break;
                        }

                    default:
                        {
                            // Out[0] is already 1, so every code not listed above, whether
                            // numeric, empty or otherwise, ends up as (1, 0.65, 0.65, 1).
                            int ID = -1;
                            if (int.TryParse(_NoteType, out ID)) Out[0] = 1f;
                            Out[1] = 0.65f;
                            Out[2] = 0.65f;
                            Out[3] = 1f;
                            break;
                        }
                }
                return Out;
            }
        }

        public string NoteText
        {
            get { return _NoteText; }
            set { _NoteText = value; }
        }

    }
}
