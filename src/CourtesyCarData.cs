/*
 * Turns courtesy-car changeover text into objects and pairs them with jobs to build events, and
 * reads and writes per-car notes as XML. Text is split into CR LF lines, and each line must have
 * nine '|'-separated fields to become a CourtesyCarChangeOver. FindMatchingCourtesyCarEvent
 * changes the items it matches by clearing that car slot's date and registration, so a matched
 * slot cannot pair again on a later call. The notes readers pull one element per loop pass through
 * XML.Parse, and each ToXML writes back the element names the readers accept.
 */
using System;
using System.Collections.Generic;
using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
    public class CourtesyCarChangeOverList
    {
        /// <summary>
        /// For every item with the job's JobNo, each car slot whose calendar day equals the job's
        /// due-in day yields one Event, so one changeover can give two. Comparing .Date ignores the
        /// time of day, so the 10:00 or 14:00 set during parsing does not block a match. Returns an
        /// empty list when Items is null; each event takes ConfigMetaData.EmployeeID as it is at
        /// call time.
        /// </summary>
        public EventList FindMatchingCourtesyCarEvent( KeyServerJob job ) {
            EventList events = new EventList();
            if (_Items != null) {
                foreach (CourtesyCarChangeOver changeover in _Items) {
                    if (changeover.JobNo == job.JobNo) {
                        if (changeover.Car1Date.Date == job.DueInDate.Date) {
                            events.EventItems.Add( new Event( job, changeover, ConfigMetaData.EmployeeID, true ) );
                            //need to remove the matching data
                            changeover.Car1Date = DateTime.MinValue;
                            changeover.Car1RegNo = "";
                        }
                    }
                    if (changeover.JobNo == job.JobNo) {
                        if (changeover.Car2Date.Date == job.DueInDate.Date) {
                            events.EventItems.Add( new Event( job, changeover, ConfigMetaData.EmployeeID, true ) );
                            //need to remove the matching data
                            changeover.Car2Date = DateTime.MinValue;
                            changeover.Car2RegNo = "";
                        }
                    }
                }
            }
            return events;
        }

        /// <summary>
        /// Lines are split only on CR LF: text with bare LF line ends stays one long line, fails
        /// the nine-field test and gives an empty list. Lines that do not parse, such as a blank
        /// trailing line, are skipped.
        /// </summary>
        public static CourtesyCarChangeOverList FromKeyServerData( string input )
        {
            CourtesyCarChangeOverList newCarList = new CourtesyCarChangeOverList();
            string[] cars = input.Split( new[] { "\r\n" }, StringSplitOptions.None );
            foreach (string c in cars) {
                if (CourtesyCarChangeOver.FromKeyServerData( c ) != null) {
                    newCarList._Items.Add( CourtesyCarChangeOver.FromKeyServerData( c ) );
                }
            }
            return newCarList;
        }

        public List<CourtesyCarChangeOver> Items {
            set {_Items = value;}
            get {return _Items;}
        }
        private List<CourtesyCarChangeOver> _Items = new List<CourtesyCarChangeOver>();
    }

    public class CourtesyCarChangeOver
    {
        private string _JobNo;
        private string _Car1RegNo;
        private DateTime _Car1Date;
        private Boolean _Car1PM;
        private string _Car2RegNo;
        private DateTime _Car2Date;
        private Boolean _Car2PM;
        private string _Description;
        private string _FullDescription;

        public static CourtesyCarChangeOver FromKeyServerData( string input )
        {
            CourtesyCarChangeOver carChange = null;
            // Field order: 0 job number, 1 and 2 first car registration and date, 3 first car PM
            // flag, 4 to 6 the same for the second car, 7 description, 8 full description. Any
            // count other than nine returns null, and single quotes are stripped from every field.
            string[] fields = input.Split( '|' );
            if (fields.Length == 9) {
                carChange = new CourtesyCarChangeOver();
                carChange.JobNo = fields[0].Replace( "'", "" );
                carChange.Car1RegNo = fields[1].Replace( "'", "" );
                // The length test runs on the field before quotes are removed, so an empty field
                // or a quoted empty '' leaves the date at DateTime.MinValue. Other text must be
                // exactly dd/MM/yyyy, or ParseExact throws a FormatException that escapes through
                // the list builder as well.
                if (fields[2].Length > 3) {
                    carChange.Car1Date = DateTime.ParseExact( fields[2].Replace( "'", "" ), "dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo );
                }
                if (fields[3].Length > 3) {
                    // Convert.ToBoolean accepts "True" or "False" in any letter case and throws on
                    // other text; a short field leaves the flag false.
                    carChange.Car1PM = Convert.ToBoolean( fields[3].Replace( "'", "" ) );
                }
                // A PM slot is set to 14:00 on its day and any other to 10:00. The hours are added
                // even when no date was read, giving DateTime.MinValue plus ten hours.
                if (carChange.Car1PM) {
                    carChange.Car1Date = carChange.Car1Date.AddHours( 14 );
                }
                else {
                    carChange.Car1Date = carChange.Car1Date.AddHours( 10 );
                }

                carChange.Car2RegNo = fields[4].Replace( "'", "" );
                if (fields[5].Length > 3) {
                    carChange.Car2Date = DateTime.ParseExact( fields[5].Replace( "'", "" ), "dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo );
                }
                if (fields[6].Length > 3) {
                    carChange.Car2PM = Convert.ToBoolean( fields[6].Replace( "'", "" ) );
                }
                carChange.Description = fields[7].Replace( "'", "" );
                carChange.FullDescription = fields[8].Replace( "'", "" );
            }
            return carChange;
        }

        public string JobNo {
            set {_JobNo = value;}
            get {return _JobNo;}
        }
        public string Car1RegNo {
            set {_Car1RegNo = value;}
            get {return _Car1RegNo;}
        }
        public DateTime Car1Date {
            set {_Car1Date = value;}
            get {return _Car1Date;}
        }
        public Boolean Car1PM {
            set {_Car1PM = value;}
            get {return _Car1PM;}
        }
        public string Car2RegNo {
            set {_Car2RegNo = value;}
            get {return _Car2RegNo;}
        }
        public DateTime Car2Date {
            set {_Car2Date = value;}
            get {return _Car2Date;}
        }
        public Boolean Car2PM {
            set {_Car2PM = value;}
            get {return _Car2PM;}
        }
        public string Description {
            set {_Description = value;}
            get {return _Description;}
        }
        public string FullDescription {
            set {_FullDescription = value;}
            get {return _FullDescription;}
        }
    }

    public class CourtesyCarNotesList : List<CourtesyCarNotes>
    {
        public CourtesyCarNotesList()
        {
        }
        /// <summary>
        /// data holds the list's child elements. Each XML.Parse call yields the next element's name
        /// and value and returns the remaining text; the loop stops once two or fewer characters
        /// remain.
        /// </summary>
        public CourtesyCarNotesList( string data )
        {
            while (data.Length > 2) {
                string theName = String.Empty;
                string theValue = String.Empty;
                data = XML.Parse( data, out theName, out theValue );
                if (theName != null) {
                    switch (theName) {
                    case "DBXML":
                        // Clear drops anything read earlier, then the wrapped content goes through
                        // this same constructor, so a DBXML element replaces earlier entries
                        // instead of adding to them.
                        Clear();
                        CourtesyCarNotesList DBXML = new CourtesyCarNotesList( theValue );
                        AddRange( DBXML );
                        break;
                    // CCar and CourtesyCarNotes both hold one car's notes; CourtesyCarNotes is the
                    // element name that CourtesyCarNotes.ToXML writes.
                    case "CCar":
                        Add( new CourtesyCarNotes( theValue ) );
                        break;
                    case "CourtesyCarNotes":
                        Add( new CourtesyCarNotes( theValue ) );
                        break;
                    default:
                        Debug.Output( "CourtesyCarNotesList: " + Constants.UnknownXML + theName );
                        break;
                    }
                }
                else {
                    Debug.Output( "CourtesyCarNotesList: " + Constants.UnknownXML + theName );
                }
            }

        }
        /// <summary>
        /// Offset is the indent prefix and each note goes one tab deeper; an empty list still
        /// writes the opening and closing tags.
        /// </summary>
        public string ToXML( string Offset )
        {
            string output = string.Empty;

            output += Offset + "<CourtesyCarNotesList>\n";
            foreach (CourtesyCarNotes carnote in this) {
                output += carnote.ToXML( Offset + "\t" );
            }
            output += Offset + "</CourtesyCarNotesList>\n";

            return output;
        }

        /// <summary>
        /// Compares exact, case-sensitive text and does not stop at the first hit, so with
        /// duplicate registrations the last one wins; returns null when nothing matches.
        /// </summary>
        public CourtesyCarNotes GetCourtesyCarNote( String RegNo )
        {
            CourtesyCarNotes CarNote = null;
            foreach (CourtesyCarNotes note in this) {
                if (note.RegNo == RegNo)
                {
                    CarNote = note;
                }
            }
            return CarNote;
        }

    }

    public class CourtesyCarNotes
    {
        private string _RegNo = String.Empty;
        private List<string> _Notes = new List<string>();

        public CourtesyCarNotes()
        {
        }
        /// <summary>
        /// Each Note element adds one entry in document order, while a later REG or RegNo element
        /// overwrites the registration read before it.
        /// </summary>
        public CourtesyCarNotes( string data )
        {
            _Notes.Clear();
            while (data.Length > 2) {
                string theName = String.Empty;
                string theValue = String.Empty;
                data = XML.Parse( data, out theName, out theValue );
                if (theName != null) {
                    switch (theName) {
                    case "REG":
                    case "RegNo":
                        // Reads the element REG, or RegNo as written by ToXML, with quotes
                        // stripped.
                        _RegNo = theValue.Replace( "\"", "" );
                        break;
                    case "Note":
                        _Notes.Add( theValue );
                        break;
                    default:
                        Debug.Output( "CourtesyCarNotes: " + Constants.UnknownXML + theName );
                        break;
                    }
                }
                else {
                    Debug.Output( "CourtesyCarNotes: " + Constants.UnknownXML + theName );
                }
            }
        }
        /// <summary>
        /// Writes RegNo first and then one Note per entry, in list order; these are the element
        /// names the constructor reads back.
        /// </summary>
        public string ToXML( string Offset )
        {
            string output = string.Empty;

            output += Offset + "<CourtesyCarNotes>\n";
            output += Offset + "\t<RegNo>" + _RegNo + "</RegNo>\n";
            foreach (String note in _Notes) {
                output += Offset + "\t<Note>" + note + "</Note>\n";
            }
            output += Offset + "</CourtesyCarNotes>\n";

            return output;
        }

        public string RegNo {
            set {_RegNo = value;}
            get {return _RegNo;}
        }
        public List<string> Notes {
            set {_Notes = value;}
            get {return _Notes;}
        }
    }
}
