/*
 * Holds the app's configuration and the logged-in user's state in static fields that are kept in
 * two stores. Device-level settings such as server address, port, demo mode and image categories
 * are read from and written to InterfaceLayer.SystemSettings keys. User, company, colour and
 * location data are serialized by ToXML and FromXML into an AES-encrypted configuration.xml.
 * Creating an instance runs LoadConfiguration, seeds defaults when no server address exists,
 * parses the auto-refresh interval, wipes remote data when the delete flag is set, and resets the
 * login when demo mode has changed since the last save. SaveConfiguration writes the file and
 * pushes the device settings back to the preferences, while several getters fill in defaults on
 * first read.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Hardware;
using Android.Opengl;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using Object = Java.Lang.Object;
using Uri = Android.Net.Uri;

namespace uk.co.RenbeFen {
    /// <summary>
    /// Every member is static except the constructor. Constructing an instance is the step that
    /// loads the file and brings the shared static state into a consistent starting condition.
    /// </summary>
    public class ConfigMetaData {
        // Currently logged in user
        static string _UserName = null;
        static string _EmployeeName = null;
        static string _EmployeeID = null;
        static string _DefaultCCLogoFileName = null;
        /// <summary>
        /// Stored as an int: FromXML reads it with Convert.ToInt32, and ToXML writes it with
        /// ToString.
        /// </summary>
        static int _UserPassword = 0;
        static bool _LoggedIn = false;
        /// <summary>
        /// Starts null, but the Security getter replaces null with an empty SecurityDescriptor.
        /// Code that reads through the property therefore never sees null.
        /// </summary>
        static SecurityDescriptor _Security = null;
        static TimeSpan _DifferenceBetweenServerAndDeviceTime = new TimeSpan(0);
        /// <summary>
        /// The colour fields stay null until FromXML sets them or their property getter fills in
        /// the matching InterfaceLayer.Color default.
        /// </summary>
        static InterfaceLayer.Color _BackCol;
        static InterfaceLayer.Color _TextCol;
        static InterfaceLayer.Color _HighCol;
        static InterfaceLayer.Color _ButtonCol;
        static InterfaceLayer.Color _TitleCol;
        static InterfaceLayer.Color _SrvCol;
        static InterfaceLayer.Color _DigitalClockCol;
        static bool _CanClockLunch = false;
        static bool _CanClockOnsite = false;
        static bool _CanClockBreak = false;
        static bool _ShowWorkshopCompletionDate = false;
        /// <summary>
        /// Loaded from the "deleteremotedata" preference. The constructor acts on it once and then
        /// stores it as false.
        /// </summary>
        static bool _DeleteRemoteData = false;
        /// <summary>
        /// The getter returns whatever was last assigned. The reload triggered by the setter reads
        /// through InterfaceLayer.SystemSettings, not through this field.
        /// </summary>
        static ISharedPreferences _Preferences = null;
        static bool _CameraCompatibilityMode = false;
        public static KeyServerJobList TempJobList = null;

        public static ISharedPreferences Preferences {
            get {
                return _Preferences;
            }
            // After the preferences store is replaced, the device-level fields are reloaded so
            // they match the new store.
            set {
                _Preferences = value;
                UpdateSystemSettings();
            }
        }

        /// <summary>
        /// Copies each device-level preference key into its static field. These are the same keys
        /// SaveConfiguration writes back, apart from "version", which is written but never read
        /// here. _AutoRefreshMinutes is not recomputed here; only the constructor parses
        /// _AutoRefreshString into minutes.
        /// </summary>
        static void UpdateSystemSettings()
        {
            _ServerIPAddress = InterfaceLayer.SystemSettings.GetString("serveraddress");
            _ServerPort = InterfaceLayer.SystemSettings.GetString("serverport");
            _SystemDistanceIndicator = InterfaceLayer.SystemSettings.GetString("mileageindicator");
            _DefaultImageCategory = InterfaceLayer.SystemSettings.GetString("defaultimagecategory");
            _RepairMethodCategory = InterfaceLayer.SystemSettings.GetString("repairmethodcategory");
            _UnknownCategory = InterfaceLayer.SystemSettings.GetString("unknowncategory");
            _CurrentWorkshopId = InterfaceLayer.SystemSettings.GetString("selectedworkshop");
            _DemoMode = InterfaceLayer.SystemSettings.GetBool("demomode");
            _GlobalImages = InterfaceLayer.SystemSettings.GetBool("globalimages");
            _DeleteRemoteData = InterfaceLayer.SystemSettings.GetBool("deleteremotedata");
            _AlsoSaveImagesToImageLibrary = InterfaceLayer.SystemSettings.GetBool("saveimagestolibrary");
            _AutoRefreshString = InterfaceLayer.SystemSettings.GetString("autorefreshstring");
            _LogToServer = InterfaceLayer.SystemSettings.GetBool("logtoserver");
            _ServerRequiresEncryption = InterfaceLayer.SystemSettings.GetBool("serverrequiresencryption");
        }

        /// <summary>
        /// Android context held statically for the whole app. Nothing in this class reads it.
        /// </summary>
        static Context _MainActivity;
        public static Context MainActivity
        {
            get { return _MainActivity; }
            set { _MainActivity = value; }
        }


        /// <summary>
        /// LoadConfiguration runs first so that file-held values, notably the last known demo mode,
        /// are in memory before the checks below compare against them.
        /// </summary>
        public ConfigMetaData() {
            LoadConfiguration();
            // An empty or null server address is treated as a first run. Defaults are written to
            // the fields and the preferences and committed. UpdateSystemSettings then re-reads
            // them, which also fills fields this block does not set, such as the mileage
            // indicator. The XML is then saved and committed again. Because "deleteremotedata" is
            // set true here and read back, a first run also goes through ClearRemoteData below.
            if (string.IsNullOrEmpty(_ServerIPAddress)) {
                _ServerIPAddress = "0.0.0.0";
                _ServerPort = "2446";
                _ServerRequiresEncryption = true;
                _DemoMode = true;
                _GlobalImages = true;
                // The logo file name is kept only in the XML file, not in the preferences, so it
                // reaches disk through the SaveConfiguration call below.
                _DefaultCCLogoFileName = "CAR_LOGO.JPG";
                InterfaceLayer.SystemSettings.SetString("version", _VersionNumber);
                InterfaceLayer.SystemSettings.SetString("serveraddress", "0.0.0.0");
                InterfaceLayer.SystemSettings.SetString("serverport", "2446");
                InterfaceLayer.SystemSettings.SetString("mileageindicator", "Miles");
                InterfaceLayer.SystemSettings.SetString("defaultimagecategory", "AA");
                InterfaceLayer.SystemSettings.SetString("repairmethodcategory", "RM");
                InterfaceLayer.SystemSettings.SetString("unknowncategory", "UK");
                InterfaceLayer.SystemSettings.SetString("selectedworkshop", "-1");
                InterfaceLayer.SystemSettings.SetBool("demomode", true);
                InterfaceLayer.SystemSettings.SetBool("globalimages", true);
                InterfaceLayer.SystemSettings.SetBool("deleteremotedata", true);
                InterfaceLayer.SystemSettings.SetBool("saveimagestolibrary", false);
                InterfaceLayer.SystemSettings.SetString("autorefreshstring", "60");
                InterfaceLayer.SystemSettings.SetBool("logtoserver", false);
                InterfaceLayer.SystemSettings.SetBool("serverrequiresencryption", true);
                InterfaceLayer.SystemSettings.CommitPreferences();

                UpdateSystemSettings();

                SaveConfiguration();
                InterfaceLayer.SystemSettings.CommitPreferences();
            }

            // On a failed parse TryParse sets val to 0 and returns false, so _AutoRefreshMinutes
            // keeps its earlier value. For example, "60" gives 60, while "abc" or null leaves the
            // field as it was (60 at start-up).
            int val = 60;
            if (int.TryParse(_AutoRefreshString, out val))
            {
                _AutoRefreshMinutes = val;
            }


            // ClearRemoteData saves while the flag is still true. The flag is then cleared and
            // saved again so the stored preference becomes false and the wipe runs only once.
            if (_DeleteRemoteData) {

                ClearRemoteData();

                _DeleteRemoteData = false;
                SaveConfiguration();
            }

            // This fallback port goes into the field and the settings store but is not committed
            // here. It reaches storage with the next CommitPreferences, for example through
            // SaveConfiguration.
            if (_ServerPort == null)
            {
                _ServerPort = "2445";
                InterfaceLayer.SystemSettings.SetString("serverport", "2445");
            }
            // _LastKnownDemoMode comes from the file's LastKnownDemoMode tag, which ToXML fills
            // from _DemoMode. A mismatch therefore means the demomode preference changed since the
            // last save. Saving afterwards records the current mode, so the reset happens once.
            // ClearRemoteData also forces this mismatch.
            if (_LastKnownDemoMode != _DemoMode) {
                // Demo mode has changed, so clear the logged on user.
                _UserName = "";
                _UserPassword = 0;
                _LoggedIn = false;
                _Security = new SecurityDescriptor();
                SaveConfiguration();
            }


        }

        /// <summary>
        /// Consumes the inner XML one element at a time. XML.Parse returns the remaining text, and
        /// the loop stops once two or fewer characters are left. Tags that are absent leave their
        /// fields unchanged. Convert calls throw on malformed values, and the exception propagates
        /// to the caller, so fields parsed before the bad element keep their new values.
        /// </summary>
        public static void FromXML(string data) {
            while(data.Length > 2) {
                string Tag, Item;
				data = XML.Parse(data, out Tag, out Item);

                if (Tag != null) {
                    switch (Tag) {
                        case "UserName":
                            _UserName = Item;
                            break;
                        case "EmployeeName":
                            _EmployeeName = Item;
                            break;
                        case "EmployeeID":
                            _EmployeeID = Item;
                            break;
                        case "UserPassword":
                            _UserPassword = Convert.ToInt32(Item);
                            break;
                        case "UserPasswordDigest":
                            _UserPasswordDigest = Item;
                            break;
                        case "DefaultCCLogoFileName":
                            _DefaultCCLogoFileName = Item;
                            break;
                        case "LastKnownDemoMode":
                            // Convert.ToBoolean accepts the "True" and "False" text that
                            // bool.ToString produces in ToXML.
                            _LastKnownDemoMode = Convert.ToBoolean(Item);
                            break;
                        case "LoggedIn":
                            _LoggedIn = Convert.ToBoolean(Item);
                            break;
                        case "UserNameLastUsed":
                            // The exact format matches the one ToXML writes. Any other layout
                            // throws FormatException.
                            _UserNameLastUsed = DateTime.ParseExact(Item, "dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case "Security":
                            _Security = new SecurityDescriptor(Item);
                            break;
                        case "PhotoFunctions":
                            _PhotoFunctions = Convert.ToBoolean(Item);
                            break;
                        case "BusinessManager":
                            _BusinessManager = Convert.ToBoolean(Item);
                            break;
                        case "SeparateValetAndQC":
                            _SeparateValetAndQC = Convert.ToBoolean(Item);
                            break;
                        case "AllowableDailyMileage":
                            _AllowableDailyMileage = Convert.ToDouble(Item);
                            break;
                        case "ExcessMileageCharge":
                            _ExcessMileageCharge = Convert.ToDouble(Item);
                            break;
                        case "EmployeeListEmployee":
                            _LoggedOnEmployeeDetails = new EmployeeListEmployee(Item);
                            break;
                        case "BackCol":
                            _BackCol = new InterfaceLayer.Color(Item);
                            break;
                        case "TextCol":
                            _TextCol = new InterfaceLayer.Color(Item);
                            break;
                        case "DigitalClockCol":
                            _DigitalClockCol = new InterfaceLayer.Color(Item);
                            break;
                        case "HighCol":
                            _HighCol = new InterfaceLayer.Color(Item);
                            break;
                        case "ButtonCol":
                            _ButtonCol = new InterfaceLayer.Color(Item);
                            break;
                        case "TitleCol":
                            _TitleCol = new InterfaceLayer.Color(Item);
                            break;
                        case "SrvCol":
                            _SrvCol = new InterfaceLayer.Color(Item);
                            break;
                        case "CanClockOnsite":
                            _CanClockOnsite = Convert.ToBoolean(Item);
                            break;
                        case "CanClockBreak":
                            _CanClockBreak = Convert.ToBoolean(Item);
                            break;
                        case "CanClockLunch":
                            _CanClockLunch = Convert.ToBoolean(Item);
                            break;
                        case "UseServerReporting":
                            _UseServerReporting = Convert.ToBoolean(Item);
                            break;
                        case "SuppReqImageCategory":
                            // Written by ToXML only when non-empty, so when the tag is missing the
                            // property keeps its empty default.
                            SuppReqImageCategory = Item;
                            break;
                        case "ShowWorkshopCompletionDate":
                            _ShowWorkshopCompletionDate = Convert.ToBoolean(Item);
                            break;
                        case "CompanyName":
                            _CompanyName = Item;
                            break;
                        case "VehicleOptionDetailNames":
                            // The nested element holds a list of Description children, which
                            // PopulateVehicleOptionDetailNames unpacks.
                            PopulateVehicleOptionDetailNames(Item);
                            break;
                        case "AlsoSaveImagesToImageLibrary":
                            _AlsoSaveImagesToImageLibrary = Convert.ToBoolean(Item);
                            break;
                        case "NextUpdateCheckDate":
                            // Read with Convert.ToDateTime in the current culture, matching the
                            // culture-dependent default ToString used in ToXML.
                            _NextUpdateCheckDate = Convert.ToDateTime(Item);
                            break;
                        case "WkLcXML":
                            // The locations data arrives under the WkLcXML tag, not under a tag
                            // named after the field.
                            _Locations = new LocationTypes(Item);
                            break;
                        case "CameraRotation":
                            _CameraRotation = Convert.ToInt32(Item);
                            break;
                        case "CameraCompatibilityMode":
                            _CameraCompatibilityMode = Convert.ToBoolean(Item);
                            break;
                        default:

                            Debug.Output("ConfigXML: " + Constants.UnknownXML + Tag);
                            break;
                    }
                }
                else
                {
                    // XML.Parse produced no tag. The message is logged and the loop continues with
                    // the remaining text.
                    Debug.Output("ConfigXML: " + Constants.UnknownXML + Tag);
                }
            }
        }

        /// <summary>
        /// Clears the list first so a reload replaces the names instead of appending to them. Only
        /// Description elements are kept, in document order. An element with no children leaves the
        /// list empty.
        /// </summary>
        static void PopulateVehicleOptionDetailNames(string data) {
            _VehicleOptionDetailNames.Clear();
            while (data.Length > 2) {
                string Tag, Item;
                data = XML.Parse(data, out Tag, out Item);
                if (Tag != null && Tag == "Description")
                {
                    _VehicleOptionDetailNames.Add(Item);
                }
                else
                {
                    Debug.Output("PopulateVehicleOptionDetailNames : Invalid parameter name: " + Tag + "; " + Item);
                }
            }
        }

        public static string UserName {
            get {
                return _UserName;
            }
            set {
                _UserName = value;
            }
        }

        public static int UserPassword {
			get {
				return _UserPassword;
			}
            set {
                _UserPassword = value;
            }
		}

		public static string UserPasswordDigest {
			get {
				return _UserPasswordDigest;
			}
			set {
				_UserPasswordDigest = value;
			}
		}

        public static bool LoggedIn {
			get {
				return _LoggedIn;
			}
			set {
				_LoggedIn = value;
			}
		}


		public static DateTime UserNameLastUsed {
			get {
				return _UserNameLastUsed;
			}
			set {
				_UserNameLastUsed = value;
			}
		}

		public static string ServerIPAddress {
			get {
				return _ServerIPAddress;
			}
			set {
				_ServerIPAddress = value;
			}
		}

		public static string ServerPort {
			get {
				return _ServerPort;
			}
			set {
				_ServerPort = value;
			}
		}

        public static bool ServerRequiresEncryption {
            get {
                return _ServerRequiresEncryption;
            }
            set {
                _ServerRequiresEncryption = value;
            }
        }

        /// <summary>
        /// Builds the SOAP endpoint from the scheme header, address and port. For address A, port P
        /// and encryption on, the result is Constants.AddressHeaderEncrypted + "A:P/soap/". It is
        /// rebuilt on every read, so changes to the address, port or encryption flag take effect at
        /// once.
        /// </summary>
        public static string URL {
            get {
                if (ServerRequiresEncryption)
                {
                    return Constants.AddressHeaderEncrypted + _ServerIPAddress + ":" + _ServerPort + "/soap/";
                }
                else
                {
                    return Constants.AddressHeader + _ServerIPAddress + ":" + _ServerPort + "/soap/";
                }
            }
        }

        public static bool DemoMode {
			get {
				return _DemoMode;
			}
			set {
				_DemoMode = value;
			}
		}

        public static bool GlobalImages
        {
            get
            {
                return _GlobalImages;
            }
            set
            {
                _GlobalImages = value;
            }
        }

		public static bool CanClockOnsite {
			get {
				return _CanClockOnsite;
			}
			set {
				_CanClockOnsite = value;
			}
		}

		public static bool CanClockBreak {
			get {
				return _CanClockBreak;
			}
			set {
				_CanClockBreak = value;
			}
		}

		public static bool CanClockLunch {
			get {
				return _CanClockLunch;
			}
			set {
				_CanClockLunch = value;
			}
		}

        public static bool ShowWorkshopCompletionDate {
            get {
                return _ShowWorkshopCompletionDate;
            }
            set {
                _ShowWorkshopCompletionDate = value;
            }
        }

        public static bool UseServerReporting {
            get {
                return _UseServerReporting;
            }
            set {
                _UseServerReporting = value;
            }
        }

        public static bool LogToServer {
            get {
                return _LogToServer;
            }
            set {
                _LogToServer = value;
            }
        }

        /// <summary>
        /// The setter trims surrounding whitespace, so it expects a non-null value.
        /// </summary>
        public static string CompanyName {
            get { return _CompanyName; }
            set { _CompanyName = value.Trim(); }
        }

        /// <summary>
        /// Lazily creates an empty descriptor, so callers and ToXML always get an object.
        /// </summary>
        public static SecurityDescriptor Security {
			get {
				if (_Security == null) {
					_Security = new SecurityDescriptor();
				}
				return _Security;
			}
			set {
				_Security = value;
			}
        }

		public static bool SeparateValetAndQC {
			get {
				return _SeparateValetAndQC;
			}
			set {
				_SeparateValetAndQC = value;
			}
		}

		/// <summary>
		/// Every assignment also stamps UserNameLastUsed with the local time, including when the
		/// name is cleared to an empty string.
		/// </summary>
		public static string EmployeeName {
			get {
				return _EmployeeName;
			}
			set {
	            UserNameLastUsed = DateTime.Now;
				_EmployeeName = value;
			}
		}

		public static string EmployeeID {
			get {
				return _EmployeeID;
			}
			set {
				_EmployeeID = value;
			}
		}

		public static string DefaultCCLogoFileName {
			get {
				return _DefaultCCLogoFileName;
			}
			set {
				_DefaultCCLogoFileName = value;
			}
		}

		/// <summary>
		/// Takes the first letter, then repeatedly drops up to the next space, trims, and appends
		/// the next first letter. For example, "Ann Marie Smith" gives "A", then "AM", then "AMS".
		/// Trim makes runs of spaces count once. A null or empty name gives an empty string.
		/// </summary>
		public static string EmployeeInitials {
			get {
				string EmpInits = string.Empty;
				if (!string.IsNullOrEmpty(_EmployeeName)) {
					string EmpName = _EmployeeName.Trim();

					EmpInits = EmpName.Substring(0,1);
					while (EmpName.Contains(" ")) {
						EmpName = EmpName.Substring(EmpName.IndexOf(" ")).Trim();
						EmpInits += EmpName.Substring(0, 1);
					}
				}
				return EmpInits;
			}
		}

		/// <summary>
		/// The category getters replace only null with their default. An empty string is returned
		/// as stored.
		/// </summary>
		public static string DefaultImageCategory {
			get {
				if (_DefaultImageCategory == null) {
					_DefaultImageCategory = "AA";
				}
				return _DefaultImageCategory;
			}
			set {
				_DefaultImageCategory = value;
			}
		}

		public static string RepairMethodCategory {
			get {
				if (_RepairMethodCategory == null)
				{
					_RepairMethodCategory = "RM";
				}
				return _RepairMethodCategory;
			}
			set {
				_RepairMethodCategory = value;
			}
		}

		public static string UnknownCategory {
			get {
				if (_UnknownCategory == null) {
					_UnknownCategory = "UK";
				}
				return _UnknownCategory;
			}
			set {
				_UnknownCategory = value;
			}
		}

		public static bool PhotoFunctions {
			get {
				return _PhotoFunctions;
			}
			set {
				_PhotoFunctions = value;
			}
		}

		/// <summary>
		/// Setting Attributes
		/// </summary>

		public static string UserNameView {
			get {
				return _UserNameView;
			}
			set {
				_UserNameView = value;
			}
		}
		
		public static string UserIDView {
			get {
				return _UserIDView;
			}
			set {
				_UserIDView = value;
			}
		}
		
		public static string EmployeeNameView {
			get {
				return _EmployeeNameView;
			}
			set {
				_EmployeeNameView = value;
			}
		}

		public static int LoginTimeout1 {
			get {
                return 999;
            }
			set {
			}
		}

		public static int LoginTimeout2 {
			get {
                return 999;
            }
			set {
			}
		}

        public static EmployeeListEmployee LoggedOnEmployeeDetails {
            get {
                return _LoggedOnEmployeeDetails;
            }
            set {
                _LoggedOnEmployeeDetails = value;
            }
        }

		public static bool BusinessManager {
			get {
				return _BusinessManager;
			}
			set {
				_BusinessManager = value;
			}
		}

		public static double AllowableDailyMileage {
			get {
				return _AllowableDailyMileage;
			}
			set {
				_AllowableDailyMileage = value;
			}
		}
		public static double ExcessMileageCharge {
			get {
				return _ExcessMileageCharge;
			}
			set {
				_ExcessMileageCharge = value;
			}
		}

		/// <summary>
		/// Each colour getter stores the InterfaceLayer.Color default the first time it is read
		/// while unset. ToXML reads through these getters, so the defaults are saved to the file.
		/// </summary>
		public static InterfaceLayer.Color BackCol {
			get {
				if (_BackCol == null) {
					_BackCol = InterfaceLayer.Color.DefaultBackCol;
				}
				return _BackCol;
			}
			set {
				_BackCol = value;
			}
		}

		public static InterfaceLayer.Color TextCol {
			get {
				if (_TextCol == null) {
					_TextCol = InterfaceLayer.Color.DefaultTextCol;
				}
				return _TextCol;
			}
			set {
				_TextCol = value;
			}
		}

		public static InterfaceLayer.Color DigitalClockCol {
			get {
				if (_DigitalClockCol == null) {
					_DigitalClockCol = InterfaceLayer.Color.DefaultDigitalClockCol;
				}
				return _DigitalClockCol;
			}
			set {
				_DigitalClockCol = value;
			}
		}

		public static InterfaceLayer.Color HighCol {
			get {
				if (_HighCol == null) {
					_HighCol = InterfaceLayer.Color.DefaultHighCol;
				}
				return _HighCol;
			}
			set {
				_HighCol = value;
			}
		}

		public static InterfaceLayer.Color ButtonCol {
			get {
				if (_ButtonCol == null) {
					_ButtonCol = InterfaceLayer.Color.DefaultButtonCol;
				}
				return _ButtonCol;
			}
			set {
				_ButtonCol = value;
			}
		}

		public static InterfaceLayer.Color TitleCol {
			get {
				if (_TitleCol == null) {
					_TitleCol = InterfaceLayer.Color.DefaultTitleCol;
				}
				return _TitleCol;
			}
			set {
				_TitleCol = value;
			}
		}

		public static InterfaceLayer.Color SrvCol {
			get {
				if (_SrvCol == null) {
					_SrvCol = InterfaceLayer.Color.DefaultSrvCol;
				}
				return _SrvCol;
			}
			set {
				_SrvCol = value;
			}
		}

        public static bool AlsoSaveImagesToImageLibrary {
            get {
                return _AlsoSaveImagesToImageLibrary;
            }
            set {
                _AlsoSaveImagesToImageLibrary = value;
            }
        }

        public static int AutoRefreshMinutes {
            get {
                return _AutoRefreshMinutes;
            }
            set {
                _AutoRefreshMinutes = value;
            }
        }

        public static InterfaceLayer.Rect ClockRectangle {
            get {
                return _ClockRectangle;
            }
            set {
                _ClockRectangle = value;
            }
        }

        public static DateTime NextUpdateCheckDate {
            get {
                return _NextUpdateCheckDate;
            }
            set {
                _NextUpdateCheckDate = value;
            }
        }

		public static LocationTypes Locations {
			get {
				return _Locations;
			}
			set {
				_Locations = value;
			}
		}

        /// <summary>
        /// True only when the workshop category holds more than one entry. For example, one
        /// workshop gives false and two give true. A null _Locations gives false.
        /// </summary>
        public static bool IsWorkshopLocationsUsed {
            get {
                bool res = false;
                if (_Locations != null)
                {
                    res = (_Locations.CountInCategory(Constants.WorkshopCategory) > 1);             
                }
                return res;
            }
            
		}
	    

        /// <summary>
        /// Applies the same more-than-one rule to Constants.LocationCategory. It needs _Locations
        /// to be non-null, which holds while the field keeps its initial LocationTypes or a parsed
        /// one.
        /// </summary>
        public static bool IsLocationsUsed {
            get {

                return _Locations.CountInCategory(Constants.LocationCategory) > 1;
            }
        }


        /// <summary>
        /// A null field reads as "-1", the value first-run setup stores.
        /// </summary>
        public static string CurrentWorkshopId {
			get {
				return _CurrentWorkshopId ?? "-1";

			}
			set {
			    // The comparison is against the raw field, so assigning "-1" while the field is
			    // null counts as a change. Only a real change drops the cached job list and its
			    // refresh time. The new id reaches the "selectedworkshop" preference only on the
			    // next SaveConfiguration.
			    if (value != _CurrentWorkshopId)
			    {
			        _CurrentWorkshopId = value;
                    // Strip the last jobslist so that we don't re-send job updates killed off remote-data
			        KeyServerInterface.LastJobsList = null;
			        KeyServerInterface.LastJobsListRefresh = DateTime.MinValue;
			    }
			}
		}

        public static int CameraRotation
        {
            get
            {
                return _CameraRotation;
            }
            set
            {
                _CameraRotation = value;
            }
        }

        public static bool CameraCompatibilityMode
        {
            get
            {
                return _CameraCompatibilityMode;
            }
            set
            {
                _CameraCompatibilityMode = value;
            }
        }


        // Used by Workshop
        public static List<string> VehicleOptionDetailNames
        {
            get {
                return _VehicleOptionDetailNames;
            }
            set {
                _VehicleOptionDetailNames = value;
            }
        }

        public static string SuppReqImageCategory { get; set; } = string.Empty;

        /// <summary>
        /// Builds the file body by string concatenation under one root element, in the tag names
        /// FromXML expects. Each scalar is written with its ToString form, and FromXML parses that
        /// form back.
        /// </summary>
        public static string ToXML() {
			string xml = string.Empty;
			xml += "<?xml encoding=\"ISO-8859-1\"? version=\"1.0\">\n";
			xml += "<ELROMEX-ConfigData>\n";
            xml += "\t<UserName>" + _UserName + "</UserName>\n";
            xml += "\t<EmployeeName>" + _EmployeeName + "</EmployeeName>\n";
            xml += "\t<EmployeeID>" + _EmployeeID + "</EmployeeID>\n";
            xml += "\t<DefaultCCLogoFileName>" + _DefaultCCLogoFileName + "</DefaultCCLogoFileName>\n";
            xml += "\t<UserPassword>" + _UserPassword.ToString() + "</UserPassword>\n";
            xml += "\t<UserPasswordDigest>" + _UserPasswordDigest.ToString() + "</UserPasswordDigest>\n";
            xml += "\t<LoggedIn>" + _LoggedIn.ToString() + "</LoggedIn>\n";
			xml += "\t<UserNameLastUsed>" + _UserNameLastUsed.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "</UserNameLastUsed>\n";
            xml += "\t<PhotoFunctions>" + _PhotoFunctions.ToString() + "</PhotoFunctions>\n";
			xml += "\t<BusinessManager>" + _BusinessManager.ToString() + "</BusinessManager>\n";
			xml += "\t<SeparateValetAndQC>" + _SeparateValetAndQC.ToString() + "</SeparateValetAndQC>\n";
			// The current demo mode is written under the LastKnownDemoMode tag. On the next start
			// the constructor compares it against the preference to detect a change.
			xml += "\t<LastKnownDemoMode>" + _DemoMode.ToString() + "</LastKnownDemoMode>\n";
			xml += "\t<AllowableDailyMileage>" + _AllowableDailyMileage.ToString() + "</AllowableDailyMileage>\n";
			xml += "\t<ExcessMileageCharge>" + _ExcessMileageCharge.ToString() + "</ExcessMileageCharge>\n";
            if (!string.IsNullOrEmpty(SuppReqImageCategory))
            {
                xml += "\t<SuppReqImageCategory>" + SuppReqImageCategory.ToString() + "</SuppReqImageCategory>\n";
            }
            xml += "\t<CanClockOnsite>" + _CanClockOnsite.ToString() + "</CanClockOnsite>\n";
			xml += "\t<CanClockBreak>" + _CanClockBreak.ToString() + "</CanClockBreak>\n";
			xml += "\t<CanClockLunch>" + _CanClockLunch.ToString() + "</CanClockLunch>\n";
            xml += "\t<ShowWorkshopCompletionDate>" + _ShowWorkshopCompletionDate.ToString() + "</ShowWorkshopCompletionDate>\n";
            xml += "\t<UseServerReporting>" + _UseServerReporting.ToString() + "</UseServerReporting>\n";
            xml += "\t<CompanyName>" + _CompanyName.ToString() + "</CompanyName>\n";
            xml += "\t<AlsoSaveImagesToImageLibrary>" + _AlsoSaveImagesToImageLibrary.ToString() + "</AlsoSaveImagesToImageLibrary>\n";
            // Uses the default culture-dependent DateTime format, which FromXML reads back with
            // Convert.ToDateTime.
            xml += "\t<NextUpdateCheckDate>" + _NextUpdateCheckDate.ToString() + "</NextUpdateCheckDate>\n";
			if (_Locations != null)
			{
				xml += _Locations.ToXML("\t");
			}

            // Written as one Description child per name, which is the shape
            // PopulateVehicleOptionDetailNames reads.
            if (_VehicleOptionDetailNames != null) {
                xml += "\t<VehicleOptionDetailNames>\n";
                foreach (string vod in _VehicleOptionDetailNames) {
                    xml += "\t\t<Description>" + vod + "</Description>\n";
                }
                xml += "\t</VehicleOptionDetailNames>\n";
            }
            xml += "\t<CameraRotation>" + _CameraRotation.ToString() + "</CameraRotation>\n";
            xml += "\t<CameraCompatibilityMode>" + _CameraCompatibilityMode.ToString() + "</CameraCompatibilityMode>\n";

			// The colours are read through their properties, so unset colours are saved as their
			// defaults, not skipped.
			xml += BackCol.ToXML("\t", "BackCol");
            xml += TextCol.ToXML("\t", "TextCol");
            xml += DigitalClockCol.ToXML("\t", "DigitalClockCol");
            xml += HighCol.ToXML("\t", "HighCol");
            xml += ButtonCol.ToXML("\t", "ButtonCol");
            xml += TitleCol.ToXML("\t", "TitleCol");
            xml += SrvCol.ToXML("\t", "SrvCol");

            if (_LoggedOnEmployeeDetails != null ) {
                xml += _LoggedOnEmployeeDetails.ToXML("\t");
            }

            // The Security getter never returns null, so this block is always written.
            if (Security != null) {
                xml += "\t<Security>\n";
                xml += Security.ToXML("\t\t");
                xml += "\t</Security>\n";
            }
            xml += "</ELROMEX-ConfigData>\n";
            return xml;
        }

        /// <summary>
        /// Writes the file encrypted with the app's file key, as LoadConfiguration reads it.
        /// Writes to a temporary file first and then replaces configuration.xml, so an interrupted
        /// write leaves the previous file or the new one on disk. Returns false on any exception,
        /// and the preferences are then not updated.
        /// </summary>
        public static bool SaveConfiguration() {
            bool Result = false;
            string FullPathName = string.Empty;
            string FullPathName2 = string.Empty;
            StreamWriter sw = null;
            try
            {
                string FileName = "new-configuration.xml";
                string FileName2 = "configuration.xml";
                FullPathName = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName }, 0);
                FullPathName2 = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName2 }, 0);
                // FileMode.Create truncates any leftover temporary file from an earlier attempt.
                using (FileStream sw2 = new FileStream(FullPathName, FileMode.Create))
                {
                    Encryption.AES.Encrypt(ToXML(), sw2, Certificates.GetAESKey());
                    sw2.Close();
                }
                // File.Move fails when the target exists, so the old file is deleted first. If the
                // process stops between delete and move, only new-configuration.xml remains, and
                // LoadConfiguration moves it into place.
                if (File.Exists(FullPathName2))
                {
                    File.Delete(FullPathName2);
                }
                File.Move(FullPathName, FullPathName2);

                // The preferences are written only after the file has been replaced, then
                // committed in one call.
                InterfaceLayer.SystemSettings.SetString("version", _VersionNumber);
                InterfaceLayer.SystemSettings.SetString("serveraddress", _ServerIPAddress);
                InterfaceLayer.SystemSettings.SetString("serverport", _ServerPort);
                InterfaceLayer.SystemSettings.SetString("mileageindicator", _SystemDistanceIndicator);
                InterfaceLayer.SystemSettings.SetString("defaultimagecategory", _DefaultImageCategory);
                InterfaceLayer.SystemSettings.SetString("repairmethodcategory", _RepairMethodCategory);
                InterfaceLayer.SystemSettings.SetString("unknowncategory", _UnknownCategory);
                InterfaceLayer.SystemSettings.SetString("selectedworkshop", _CurrentWorkshopId);
                InterfaceLayer.SystemSettings.SetBool("demomode", _DemoMode);
                InterfaceLayer.SystemSettings.SetBool("globalimages", _GlobalImages);
                InterfaceLayer.SystemSettings.SetBool("saveimagestolibrary", _AlsoSaveImagesToImageLibrary);
                InterfaceLayer.SystemSettings.SetString("autorefreshstring", _AutoRefreshString);
                InterfaceLayer.SystemSettings.SetBool("logtoserver", _LogToServer);
                InterfaceLayer.SystemSettings.SetBool("serverrequiresencryption", _ServerRequiresEncryption);
                InterfaceLayer.SystemSettings.SetBool("deleteremotedata", _DeleteRemoteData);
                InterfaceLayer.SystemSettings.CommitPreferences();
                Result = true;
            }
            catch (Exception e) {
                Result = false;

                if(sw != null) {
                    sw.Close();
                    sw.Dispose();
                    sw = null;
                }
            }
            return Result;
		}

		/// <summary>
		/// Loads configuration.xml, or promotes a leftover new-configuration.xml when the main file
		/// is missing. It decrypts the file with the same key SaveConfiguration uses, or reads it
		/// as plain text if decryption fails, and feeds the root element to FromXML. It returns
		/// true only if opening, reading and parsing all completed.
		/// </summary>
		public static bool LoadConfiguration() {
		    // GC.GetTotalMemory(true) forces a full collection before measuring, so each of these
		    // log lines costs a garbage collection.
		    Console.WriteLine("ConfigMetaData.LoadConfiguration Start: " + GC.GetTotalMemory(true));
			
			bool Result = false;
			string FullPathName = string.Empty;
			string ConfigXML ;
			StreamReader sr = null;
		    bool SaveAfterLoad = false;
			try
			{
                string FileName2 = "configuration.xml";
				FullPathName = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName2 }, 0);
				// Recovers from a save that deleted the old file but stopped before renaming the
				// new one.
				if (!File.Exists(FullPathName))
				{
					string FileName = "new-configuration.xml";
					string FullPathName2 = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName }, 0);
					if (File.Exists(FullPathName2))
					{
						File.Move(FullPathName2, FullPathName);
					}
				}
			    ConfigXML = string.Empty;
				// If neither file exists, opening throws FileNotFoundException here, outside the
				// inner try. The outer catch then returns false, and the fields keep their initial
				// and preference-derived values.
				using (FileStream fsSource = new FileStream (FullPathName,
                    FileMode.Open, FileAccess.Read))
					{
					    try
					    {
                            System.Console.WriteLine("ConfigMetaData.LoadConfiguration: Before Decrypt: " + GC.GetTotalMemory(true));
						    ConfigXML = Encryption.AES.DecryptToString(fsSource, Certificates.GetAESKey());
                            System.Console.WriteLine("ConfigMetaData.LoadConfiguration: After Decrypt: " + GC.GetTotalMemory(true));
					    }
					    catch (FileNotFoundException)
					    {
					    }
					    catch (Exception)
					    {
					        // Not encrypted: read it as plain text and save it again
					        if (File.Exists(FullPathName))
					        {
					            sr = new StreamReader(FullPathName);
					            ConfigXML = sr.ReadToEnd();
					            sr.Close();
					            sr.Dispose();
					            sr = null;
					            SaveAfterLoad = true;
					        }
					    }
					}
				System.Console.WriteLine("ConfigMetaData.LoadConfiguration: data size:" + ConfigXML.Length);
				System.Console.WriteLine("ConfigMetaData.LoadConfiguration: Before Marshalling: " + GC.GetTotalMemory(true));
				// Only the ELROMEX-ConfigData root element is passed to FromXML; other top-level
				// tags are logged and skipped.
				while (ConfigXML.Length > 2) {
				    string Tag, Data;
					ConfigXML = XML.Parse(ConfigXML, out Tag, out Data);
				    if (Tag != null && Tag == "ELROMEX-ConfigData")
				    {
				        FromXML(Data);
				    }
				    else
				    {
				        Debug.Output("Load Config: " + Constants.UnknownXML + Tag);
				    }
				}
				System.Console.WriteLine("ConfigMetaData.LoadConfiguration: After Marshalling: " + GC.GetTotalMemory(true));

                Result = true;

			}
			catch (Exception e) {
				if(sr != null) {
					sr.Close();
					sr.Dispose();
					sr = null;
				}
				Result = false;
			}

		    // This runs after the try block, so a plain-text file is re-saved even when parsing it
		    // threw part-way.
		    if (SaveAfterLoad)
		    {
		        SaveConfiguration();
		    }
            System.Console.WriteLine("ConfigMetaData.LoadConfiguration End: " + GC.GetTotalMemory(true));
            return Result;
		}

		public static bool RecordActivity(bool Notify = true) {
			bool rc = true;
			return rc;
		}

        /// <summary>
        /// Null is replaced by "Miles", the first-run default. Other values are returned as stored.
        /// </summary>
        public static string SystemDistanceIndicator
        {
            get
            {
                if (_SystemDistanceIndicator == null)
                {
                    _SystemDistanceIndicator = "Miles";
                }
                return _SystemDistanceIndicator;

            }
            set
            {
                _SystemDistanceIndicator = value;
            }
        }

        public static UploadStatus LastUploadStatus
        {
            get
            {
                return _LastUploadStatus;
            }
            set
            {
                _LastUploadStatus = value;
            }
        }

        /// <summary>
        /// Angle brackets and spaces are stripped only when the value is longer than 64 characters.
        /// For example, a 70-character value containing two brackets and four spaces becomes 64
        /// characters, while values of 64 characters or fewer are stored unchanged.
        /// </summary>
        public static string PushDeviceID
        {
            get
            {
                return _PushDeviceID;
            }
            set
            {
                string pd = value;
                if (!string.IsNullOrEmpty(pd) && pd.Length > 64)
                {
                    pd = pd.Replace("<", "");
                    pd = pd.Replace(" ", "");
                    pd = pd.Replace(">", "");
                }
                _PushDeviceID = pd;
            }
        }

        public static ReportList AllAvailableReports { get; set; }


        public static TimeSpan DifferenceBetweenServerAndDeviceTime
        {
            get
            {
                return _DifferenceBetweenServerAndDeviceTime;
            }
            set
            {
                _DifferenceBetweenServerAndDeviceTime = value;
            }
        }

		/// <summary>
		/// Resets cached jobs, in-memory remote data, security and the employee identity. It then
		/// deletes the data folders, clears clock permissions, company data and check timestamps,
		/// and finally saves. Because SaveConfiguration also writes the deleteremotedata preference
		/// from the current flag, the constructor saves again after clearing the flag.
		/// </summary>
		public static void ClearRemoteData() {
            InterfaceLayer.SystemSettings.SetString("version", _VersionNumber);
		    KeyServerInterface.LastJobsList = null;
		    KeyServerInterface.LastJobsListRefresh = DateTime.MinValue;
			MainMenuIcon.DeleteInMemoryRemoteData();
			Security = new SecurityDescriptor();
			EmployeeID = "";
			// Going through the property also stamps UserNameLastUsed with the current time.
			EmployeeName = "";
			EmployeeNameView = "";
		    LoggedOnEmployeeDetails = null;
			_LoggedIn = false;
			_NextUpdateCheckDate = DateTime.MinValue;

			// Delete data folders
			DeleteDirectory(Constants.DocumentsFolder, true, true);
		    DeleteDirectory(Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.FilesFolder }, 0), true, true);
			DeleteDirectory(Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.PreferencesFolder }, 0), true, true);
			DeleteDirectory(Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.QueuedServerCallsFolder }, 0), true, true);
			DeleteDirectory(Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.ReportFolder }, 0), true, true);

			_CanClockBreak = false;
			_CanClockLunch = false;
			_CanClockOnsite = false;
			LastConfigCheck = DateTime.MinValue;
			LastClockOptionsCheck = DateTime.MinValue;

            // Setting the opposite of the current mode makes the constructor's demo-mode
            // comparison true in the same run, so the login is reset too. The file saved below
            // still records the current mode.
            _LastKnownDemoMode = !_DemoMode;

            _CompanyName = string.Empty;
            // The list is kept non-null because ToXML and PopulateVehicleOptionDetailNames use it
            // directly.
            if (_VehicleOptionDetailNames != null) {
                _VehicleOptionDetailNames.Clear();
            }
            else {
                _VehicleOptionDetailNames = new List<string>();
            }

            _PhotoFunctions = false;
            LastConfigCheck = DateTime.MinValue;
			SaveConfiguration();
		}

		/// <summary>
		/// Deletes every file in the folder, logging and skipping any file that fails. It then
		/// recurses into each subdirectory, and finally removes the folder if it is now empty. The
		/// folder equal to Constants.DocumentsFolder is never removed itself. The two flags are
		/// only passed on to the recursive calls.
		/// </summary>
		static void DeleteDirectory(string FolderName, bool recursive = true, bool DeleteImagesWaitingUpload = true) {
			if (Directory.Exists(FolderName))
            {
                // The trailing slash is added before enumerating files. Subdirectories are
                // enumerated from the plain folder name.
                IEnumerable<string> xFiles = Directory.EnumerateFiles(FolderName + "/");
                if (xFiles != null)
                {
                    foreach (var Filename in xFiles)
                    {
                        try
                        {
                            File.Delete(Filename);
                        }
                        catch (Exception e)
                        {
                            System.Console.WriteLine(e.Message);
                        }
                    }
                }

                IEnumerable<string> xDir = Directory.EnumerateDirectories(FolderName);
                if (xDir != null)
                {
                    foreach (var Dir in xDir)
                    {
                        DeleteDirectory(Dir, recursive, DeleteImagesWaitingUpload);
                    }
                }
            }

			// The emptiness check runs after the recursion, so a folder is removed only when all
			// its files and subfolders are gone. One file that could not be deleted keeps that
			// folder and every folder above it.
			if ((FolderName != Constants.DocumentsFolder) && Directory.Exists(FolderName)) {
                IEnumerable<string> Files = Directory.EnumerateFiles(FolderName + "/");

                int count = 0;
                foreach (var File in Files)
                {
                    count++;
                }

                IEnumerable<string> Dirs = Directory.EnumerateDirectories(FolderName);
                int count2 = 0;
                foreach (var Dir in Dirs)
                {
                    count2++;
                }

                if ((count == 0) && (count2 == 0))
                {
                    Directory.Delete(FolderName);
                }
            }
		}


        static UploadStatus _LastUploadStatus = new UploadStatus();

        /// <summary>
        /// Read from the app once, at type initialisation. It is written to the "version"
        /// preference on first run, on each save and in ClearRemoteData, and is never read back by
        /// this class.
        /// </summary>
        static string _VersionNumber = InterfaceLayer.SystemUtils.AppVersion;

        static string _UserNameView = string.Empty;
        static string _UserIDView = string.Empty;
        static string _EmployeeNameView = string.Empty;
        static string _UserPasswordDigest = string.Empty;
        static bool _PhotoFunctions = false;
        /// <summary>
        /// Starts as true, unlike the other feature flags, until FromXML reads a stored value.
        /// </summary>
        static bool _BusinessManager = true;
        static DateTime _UserNameLastUsed = DateTime.MinValue;


        // Device Settings
        static string _SystemDistanceIndicator = InterfaceLayer.SystemSettings.GetString("mileageindicator");
        /// <summary>
        /// Static initializers read the settings store when the type is first used, which can be
        /// before Preferences is assigned. Assigning Preferences re-reads all of these fields.
        /// </summary>
        static string _ServerIPAddress = InterfaceLayer.SystemSettings.GetString("serveraddress");
        static string _ServerPort = InterfaceLayer.SystemSettings.GetString("serverport");
        static string _DefaultImageCategory = InterfaceLayer.SystemSettings.GetString("defaultimagecategory");
        static string _RepairMethodCategory = InterfaceLayer.SystemSettings.GetString("repairmethodcategory");
        static string _UnknownCategory = InterfaceLayer.SystemSettings.GetString("unknowncategory");
        static bool _DemoMode = InterfaceLayer.SystemSettings.GetBool("demomode");
        static bool _GlobalImages = InterfaceLayer.SystemSettings.GetBool("globalimages");
        static bool _AlsoSaveImagesToImageLibrary = InterfaceLayer.SystemSettings.GetBool("saveimagestolibrary");
        static bool _LogToServer = InterfaceLayer.SystemSettings.GetBool("logtoserver");
        static bool _ServerRequiresEncryption = InterfaceLayer.SystemSettings.GetBool("serverrequiresencryption");

        /// <summary>
        /// Raw preference text. Only the constructor parses it into _AutoRefreshMinutes.
        /// </summary>
        static string _AutoRefreshString = InterfaceLayer.SystemSettings.GetString("autorefreshstring");

        static string _PushDeviceID = string.Empty;

        /// <summary>
        /// Stays false when the file has no stored value. A device whose demomode preference is
        /// true then has its login reset on construction.
        /// </summary>
        static bool _LastKnownDemoMode = false;
        static bool _SeparateValetAndQC = false;

        static double _AllowableDailyMileage = 0;
        static double _ExcessMileageCharge = 0;

		// Configuration Items
		public static DateTime LastConfigCheck = DateTime.MinValue;
		/// <summary>
		/// Both check timestamps live only in memory. ClearRemoteData resets them to MinValue, and
		/// ToXML does not write them.
		/// </summary>
		public static DateTime LastClockOptionsCheck = DateTime.MinValue;
        
		/// <summary>
		/// Starts as an empty object, but ClearRemoteData sets it to null. ToXML writes it only
		/// when it is non-null.
		/// </summary>
		static EmployeeListEmployee _LoggedOnEmployeeDetails = new EmployeeListEmployee();

        // Used by Workshop
        static bool _UseServerReporting = false;

		// Workshop Company details
        static string _CompanyName = string.Empty;
        static List<string> _VehicleOptionDetailNames = new List<string>();

        static DateTime _NextUpdateCheckDate = DateTime.MinValue;

        /// <summary>
        /// The default interval in minutes, replaced only by a successful parse in the constructor.
        /// </summary>
        static int _AutoRefreshMinutes = 60;

        /// <summary>
        /// Null when the preference is missing. The CurrentWorkshopId getter maps that to "-1".
        /// </summary>
        static string _CurrentWorkshopId = InterfaceLayer.SystemSettings.GetString("selectedworkshop");

		/// <summary>
		/// Starts as an empty LocationTypes, so IsLocationsUsed has an object to query until
		/// something assigns null.
		/// </summary>
		static LocationTypes _Locations = new LocationTypes();

        static InterfaceLayer.Rect _ClockRectangle = new InterfaceLayer.Rect();

        static int _CameraRotation = 0;

        public static bool IsDeletingData = false;


    }
}
