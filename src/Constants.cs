/*
 * Holds shared application values: user-facing message text, file and folder names, layout sizes,
 * delays, permission keys and report category codes, plus two path helpers. Nearly all members are
 * public static fields rather than constants, so any code can reassign them at runtime and every
 * later reader sees the new value; only the ReportCategories members are const. GetFullPath merges
 * '/'-separated fragments into one rooted path and can create its parent folders first.
 * ChangeFileExtension rewrites the text after the last dot of a file name.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace uk.co.RenbeFen
{
    public class Constants
    {
        /// <summary>
        /// Positions of the fields in a '|'-separated reminder record. MaxALLElements stays one
        /// past the field count, as ReminderListReminder expects.
        /// </summary>
        public enum ReminderAindeElement
        {
            /// <summary>
            /// Members count up from 0 in declaration order, so ReminderNo indexes field 0 and
            /// DateTimeSet indexes field 6 of the split record.
            /// </summary>
            ReminderNo,
            SentTo,
            Content,
            Type,
            Identifier,
            SentBy,
            DateTimeSet,
            /// <summary>
            /// The explicit value stays at 8 if entries above are added or removed, so adding a
            /// field means updating this number by hand.
            /// </summary>
            MaxALLElements = 8
        }

        public static String SSLHash = "8DA7737E629C6220E6963FBD50247DF01A918671";
        public static Int32 iPhoneXCornerOffset = 32;
        public static Boolean UseLayoutsAsSections = false;
        public static String ConnectionError = "The server appears to be offline. Please try again in a few minutes.";
        public static String ConnectionFailure = "A connection to the server could not be established. Check that you are within your wifi range.";
        public static String TimeoutError = "The server is currently busy. Please try again in a few minutes.";
        public static String ServerNotReadyError = "The server is currently starting up and is not yet ready to process requests. Please try again in a few moments.";
        public static String PullDownToRefresh = "Pull down to refresh";
        /// <summary>
        /// A prefix, not a whole message: the XML readers in this code append the unrecognised
        /// element name to it before logging.
        /// </summary>
        public static String UnknownXML = "Unknown XML Parameter Name: ";
        /// <summary>
        /// Contains an HTML line break, so it only reads as two lines where the text is rendered as
        /// HTML.
        /// </summary>
        public static String NoConfig = "The server information has not been set.<br>Please enter the server information in the devices Settings app.";
        public static String NoVehiclesInLocation = "No vehicles found for this location.";
        public static String PersistentDataFileName = "persistentdata.xml";
        public static String CheckInOutDataFileName = "checkinoutdata.xml";
        public static String EstimateDataFileName = "estimatedata.xml";
        public static String ImageServerConfigFileName = "ImageServerConfig";
        /// <summary>
        /// A DateTime format: two-digit day, month and four-digit year joined by dashes, then
        /// 24-hour hours, minutes, seconds and four fractional-second digits with no separators.
        /// </summary>
        public static String ImageFilenameFormat = "dd-MM-yyyy-HHmmssffff";
        public static String ReportFolder = "Reports";
        public static String DocumentsFolder
        {
            // SpecialFolderOption.Create makes the personal folder if it does not exist yet, so
            // this path is usable on first run.
            get {return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create);}
        }
        public static String PreferencesFolder
        {
            // Asks for the same folder without the Create option, so it can return an empty string
            // while that folder is still missing.
            get {return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);}
        }
        public static Double TimeDelaySmall = 0.35;
        public static Double TimeDelayBetweenAlerts = 0.5;
        public static String HedgehogName = "Damage Diagram";
        public static String NoSuppliments = "No Supplementary Requests Found";
        public static String MustChangePassword = "Change Password on ELROMEX.";
        public static String UnknownJob = "RENBEFENUnknown";
        public static String LogToServerFolder = "RENBEFENLog";
        public static String ImagesFolder = "SavedImages";
        public static String FilesFolder = "SavedFiles";
        public static String QueuedServerCallsFolder = "QueuedServerCalls";
        /// <summary>
        /// Scheme prefixes for an address: the first for plain HTTP, the second for HTTP over TLS.
        /// </summary>
        public static String AddressHeader = "http://";
        public static String AddressHeaderEncrypted = "https://";
        public static String JobSpecFileName = "ARC_AiDE_JobSpec";
        /// <summary>
        /// Built from JobSpecFileName at type initialisation, so it is the same name wrapped in an
        /// XML CDATA section and follows that field only as it was when the type was first used.
        /// </summary>
        public static String JobSpecFileName2 = "<![CDATA[" + JobSpecFileName + "]]>";
        public static String ErrorLogFileName = "ErrorLog";
        public static String CantFinish = "Unable to flag as Finished, member of staff is active or time remaining on the job";
        public static String AwaitingUploadString = ".AwaitingUpload";
        public static Boolean SwipeForJobSpec = true;
        public static String KeyServerJobListFileName = "KeyServerJobList.xml";
        public static String KeyServerEstimateListFileName = "KeyServerEstimateList.xml";
        public static Boolean AlwaysShowDemoModeHelp = false;
        public static Boolean ShowAllItems = false;
        public static Boolean IgnoreCameraStatus = false;
        public static float MenuIconSizeInches = 0.55F;
        public static float FooterSizeInches = 0.15F;
        public static float StandardCellHeightInches = 0.33F;
        public static float DisclosureIndicatorHeightInches = 0.12F;
        public static float TextElementHeightInches = 0.33F;
        public static float JobCellHeightInches = 0.4F;
        public static String PreferencesNameHeader = "uk.co.renbefen";
        public static DateTime DefaultReportXMLDate = new DateTime(2014, 1, 1);
        public static String WorkshopCategory = "WORKSHOP";
        public static String LocationCategory = "LOCATION";
        public static String GDPRMessagesFileName = "GDPRMessages";
        public static String GDPRLoginWarningMessage = "LoginWarning";
        public static String GDPRNoDirectMarketingWarning = "NoDirectMarketingWarn";
        public static String GDPRNoPersonalData = "NoPersonalData";
        public static Int32 NetworkTimeOut = 15000; //15 Sec
        public static String UpdateWebAddress = "https://itunes.apple.com/gb/app/renbefen-lite/id664629139?mt=8";
        public static String UpdateItunesURI = "https://itunes.apple.com/gb/app/renbefen-lite/id664629139?mt=8";
        public static string[] Quotes = { "", "Here be dragons...", "Trophy: Expert at the arcade game 'Hypersports'", "Have you tried turning it off and on again?", "Rule 1...Cardio", "That's a big twinkie", "Hasta La Vista, Baby", "That's no moon...", "If I'm not back in five minutes... just wait longer", "Seeya Suckers...err...Hiya Suckers", "Danger, RSI detected", "No fighting in here, this is the war room", "I am serious...and don't call me Shirley", "This one time, at band camp...",
            "Uh-oh! Kwyjibo on the loose!", "Kiss my shiny metal ass!", "Samsonite...I was way off!", "We're gonna get you down...and down safe",
            "See, because of me, now they have a warning.", "That isn't funny. And I'm a Clownfish, I know funny!",
            "We have to get the old folks home to the Old Folks Home!", "Red M&M...Blue M&M...They're all the same colour in the end!",
            "Zed woz ere. KWYJIBO!!"
        };
        /// <summary>
        /// Built once at type initialisation; each of the four-character keys appears once in the
        /// list.
        /// </summary>
        public static KeyValuePairList DateQuotes = new KeyValuePairList( new[] {     
            new KeyValuePair("0504", "May the Fourth be with you"),
            new KeyValuePair("0505", "Revenge of the Fifth"),
            new KeyValuePair("0101", "Happy New Year!!"),
            new KeyValuePair("1225", "Merry Christmas!"),
            new KeyValuePair("1226", "Boxing Day! Where's my gloves?"),
            new KeyValuePair("0213", "Remember Valentines Day"),
            new KeyValuePair("0214", "Hope you remembered Valentines Day!"),
            new KeyValuePair("0312", "AT LAST, SIR TERRY, WE MUST WALK TOGETHER"),
            new KeyValuePair("0501", "Mayday! Mayday!!"),
            new KeyValuePair("1013", "Celebrate the birthday of RenbeFens programmer!"),
            new KeyValuePair("0525", "So long, and thanks for all the fish.")
        });
        /// <summary>
        /// Splits every fragment on '/', keeps the non-empty segments in order and joins them under
        /// a leading "/". For example {"/var/data", "Reports/a.xml"} with checkExists 1 gives
        /// segments var, data, Reports, a.xml, makes sure "/var/data/Reports" exists, and returns
        /// "/var/data/Reports/a.xml".
        /// </summary>
        public static string GetFullPath( string[] paths, int checkExists = 0 )
        {
            List<string> thepaths = new List<string>();
            string thepath = string.Empty;
            try {
                foreach (string p in paths) {
                    string[] temppaths = p.Split( '/' );
                    foreach (string pa in temppaths) {
                        // Dropping empty pieces removes leading, trailing and doubled slashes, so
                        // "a//b/" yields just a and b.
                        if (string.IsNullOrEmpty( pa ) == false) {
                            thepaths.Add( pa );
                        }
                    }
                }

                // checkExists is how many trailing segments to leave off when making the folder;
                // it must not exceed the segment count, since a larger value gives a negative
                // array size and the call throws.
                if (checkExists != 0) {
                    string[] temppaths = new string[thepaths.Count - checkExists];
                    for (int i = 0; i < thepaths.Count - checkExists; i++) {
                        temppaths[i] = thepaths[i];
                    }
                    // The "/" prefix roots the result whether or not the input began with a slash.
                    string exists = "/" + Path.Combine( temppaths );
                    // CreateDirectory also creates any missing intermediate folders; the Exists
                    // test only skips the call when the folder is already there.
                    if (Directory.Exists( exists ) == false) {
                        Directory.CreateDirectory( exists );
                    }
                }

                string[] thepaths2 = new string[thepaths.Count];
                for (Int32 i = 0; i < thepaths.Count; i++) {
                    thepaths2[i] = thepaths[i];
                }

                // With no segments at all, Path.Combine returns an empty string and the result is
                // just "/".
                thepath = "/" + Path.Combine( thepaths2 );
            }
            finally {
                // The finally only drops the list reference; there is no catch, so any exception
                // from splitting or creating folders still reaches the caller.
                thepaths = null;
            }

            return thepath;
        }
        /// <summary>
        /// Keeps everything up to and including the last dot and appends the new extension:
        /// "report.old.xml" with "pdf" gives "report.old.pdf", "notes" with "txt" gives
        /// "notes.txt", and an empty extension strips it, so "a.xml" with "" gives "a".
        /// </summary>
        public static string ChangeFileExtension( string fileName, string fileExtension )
        {
            string newFileName = fileName;
            // The test looks for a dot after position 0, so a name such as ".profile" is treated
            // as having no extension and gains one: ".profile" with "txt" becomes ".profile.txt".
            if (newFileName.IndexOf( "." ) > 0) {
                newFileName = newFileName.Substring( 0, newFileName.LastIndexOf( "." ) + 1 );
            }
            else {
                newFileName += ".";
            }
            if (fileExtension.Length > 0) {
                newFileName += fileExtension;
            }
            else {
                // Removes the dot kept or added above, so an empty extension leaves no trailing
                // dot: "notes" with "" returns "notes".
                newFileName = newFileName.Substring( 0, newFileName.Length - 1 );
            }
            return newFileName;
        }

        /// <summary>
        /// Permission keys as text; each field's value is the string that is looked up, not the
        /// field name.
        /// </summary>
        public class Permissions
        {
            public static String WorkshopControl = "WorkshopControl";
            public static String VehicleCollection = "VehicleCollection";
            public static String VehicleCheckIn = "VehicleCheckIn";
            /// <summary>
            /// The stored key is "ProductiveStatus", which differs from this field's name.
            /// </summary>
            public static String ProductiveClockOn = "ProductiveStatus";
            public static String Reminders = "Reminders";
            public static String Estimates = "Estimates";
            /// <summary>
            /// Inside Permissions this name refers to the key "MustChangePassword", not to the
            /// outer Constants.MustChangePassword message text.
            /// </summary>
            public static String MustChangePassword = "MustChangePassword";
            public static String CanClockLateOn = "CanClockLateOn";
            public static String CanUseWorkshop = "CanUseWorkshop";
            public static String CanUseLocation = "CanUseLocation";
            public static String CanViewCustomerDetails = "CanViewCustomerDetails";
            public static String CanEditCustomerDetails = "CanEditCustomerDetails";
        }
        /// <summary>
        /// Consecutive codes from 0 to 11; as const values they are compiled into the code that
        /// uses them, so renumbering needs every user rebuilt.
        /// </summary>
        public class ReportCategories
        {
            public const Int32 ProductiveClockOn = 0;
            public const Int32 ProductiveClockOff = 1;
            public const Int32 ProductiveCheckSheet = 2;
            public const Int32 VehicleCheckIn = 3;
            public const Int32 VehicleCheckOut = 4;
            public const Int32 VehicleCollection = 5;
            public const Int32 VehicleDelivery = 6;
            public const Int32 Estimates = 7;
            public const Int32 WorkshopControl = 8;
            public const Int32 CourtesyCarCollection = 9;
            public const Int32 CourtesyCarDelivery = 10;
            public const Int32 CourtesyCarChangeOver = 11;
        }
    }
}
