/*
 * Carries the server's reply: display colours, a client rectangle, the server clock, the load and
 * error state, the company name, feature switches and a flag string. Each flag property tests one
 * position of Flags for 'Y'. TimeDifferenceBetweenServerAndDevice compares the server's reported
 * time with the device time recorded at construction. ServerValid gets a filled descriptor from
 * KeyServerInterface.
 */
using System;

using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
    public class ServerDescriptor
    {
        /// <summary>
        /// The device time when the reply was turned into this object. The parameterless
        /// constructor leaves it at DateTime.MinValue.
        /// </summary>
        private DateTime ReferenceDate;
        private string SuppReqImageCategory = string.Empty;		// This is for AiDE3 Port only at the moment, BMS has no use for it yet.

        public ServerDescriptor()
        {

        }

        /// <summary>
        /// The colour properties are set only when backcol differs from titlecol. When the two are
        /// equal, every colour is left unset and ServerUnstable keeps its default false.
        /// </summary>
        public ServerDescriptor(int backcol, int textcol, int highcol, int buttoncol, int titlecol, int srvcol, int clhigh, int clwide, int cltop, int clleft, ushort secs, ushort mins, ushort hours, ushort year, ushort month, ushort day, bool load, string msg, string Company, bool photoFunctions, bool businessManager, string flags, string locationXML = null, string suppReqImageCategory = null)
        {
            if (backcol != titlecol)
            {
                BackCol = InterfaceLayer.Color.ColorFromInteger(backcol);
                TextCol = InterfaceLayer.Color.ColorFromInteger(textcol);
                HighCol = InterfaceLayer.Color.ColorFromInteger(highcol);
                ButtonCol = InterfaceLayer.Color.ColorFromInteger(buttoncol);
                TitleCol = InterfaceLayer.Color.ColorFromInteger(titlecol);
                SrvCol = InterfaceLayer.Color.ColorFromInteger(srvcol);
                ServerUnstable = false;
            }

            ClHigh = clhigh;
            ClWide = clwide;
            ClTop = cltop;
            ClLeft = clleft;

            Secs = secs;
            Mins = mins;
            Hours = hours;
            Year = year;
            Month = month;
            Day = day;

            Load = load;
            ErrorMessage = msg;
            this.Company = Company;
            PhotoFunctions = photoFunctions;
            BusinessManager = businessManager;
            Flags = flags;

            // Taken after the server clock fields are stored, so the time difference measures the
            // server clock against the device clock at the moment the reply was processed.
            ReferenceDate = DateTime.Now;

            // Locations stays null when no location XML is supplied.
            if (!string.IsNullOrEmpty(locationXML))
            {
                Locations = new LocationTypes(locationXML);
            }

			SuppReqImageCategory = suppReqImageCategory;
		}

        #region Public Methods and Properties
        public bool ServerUnstable
        {
            get;
            set;
        }

        public InterfaceLayer.Color BackCol
        {
            get;
            set;
        }

        public InterfaceLayer.Color TextCol
        {
            get;
            set;
        }

        public InterfaceLayer.Color SrvCol
        {
            get;
            set;
        }

        public InterfaceLayer.Color HighCol
        {
            get;
            set;
        }

        public InterfaceLayer.Color ButtonCol
        {
            get;
            set;
        }

        public InterfaceLayer.Color TitleCol
        {
            get;
            set;
        }

        public int ClHigh
        {
            get;
            set;
        }

        public int ClWide
        {
            get;
            set;
        }

        public int ClTop
        {
            get;
            set;
        }

        public int ClLeft
        {
            get;
            set;
        }

        public UInt16 Secs
        {
            get;
            set;
        }

        public UInt16 Mins
        {
            get;
            set;
        }

        public UInt16 Hours
        {
            get;
            set;
        }

        public UInt16 Year
        {
            get;
            set;
        }

        public UInt16 Month
        {
            get;
            set;
        }

        public UInt16 Day
        {
            get;
            set;
        }

        public bool Load
        {
            get;
            set;
        }

        public string ErrorMessage
        {
            get;
            set;
        }

        public string Company
        {
            get;
            set;
        }

        public bool PhotoFunctions
        {
            get;
            set;
        }

        public bool BusinessManager
        {
            get;
            set;
        }

        public LocationTypes Locations
        {
            get;
            set;
        }

        public string Flags
        {
            get;
            set;
        }

		/// <summary>
		/// Flags must be set before any flag property is read, because each one reads Flags.Length.
		/// </summary>
		public bool SeparateValetAndQC
		{
			get
			{
				bool ret = false;

				// Reads position 0. Both "" and "N" give false, while "Y" gives true.
				if ((Flags.Length > 0) && (Flags.Substring(0, 1) == "Y"))		// Flags.substr(0) is what we're interested in right now
				{
					ret = true;
				}

				return ret;
			}
		}

		public bool ShowWorkshopCompletionDate
        {
            get
            {
                bool ret = false;

                // Reads position 1, so a one-character string gives false.
                if ((Flags.Length > 1) && (Flags.Substring(1, 1) == "Y"))
                {
                    ret = true;
                }

                return ret;
            }
        }

		public bool AllowImageUpload
		{
			get
			{
				bool ret = false;

				// Reads position 4. For example, "NNNNY" gives true, and any string of four or
				// fewer characters gives false.
				if ((Flags.Length > 4) && (Flags.Substring(4, 1) == "Y"))
				{
					ret = true;
				}

				return ret;
			}
		}

		public bool CanPrintTimesheets
		{
			get
			{
				bool ret = false;

				// Reads position 5, in the same pattern as the other flag properties.
				if ((Flags.Length > 5) && (Flags.Substring(5, 1) == "Y"))
				{
					ret = true;
				}

				return ret;
			}
		}

		public bool CanPrintImages
		{
			get
			{
				bool ret = false;

				// Reads position 6. A string of six or fewer characters gives false.
				if ((Flags.Length > 6) && (Flags.Substring(6, 1) == "Y"))
				{
					ret = true;
				}

				return ret;
			}
		}

		public bool CanPrintJobSpec
		{
			get
			{
				bool ret = false;

				// Reads position 7.
				if ((Flags.Length > 7) && (Flags.Substring(7, 1) == "Y"))
				{
					ret = true;
				}

				return ret;
			}
		}

		public bool UseServerReporting
		{
			get
			{
				// True whenever Flags has at least two characters, whatever they contain. For
				// example, "NN" gives true and "Y" gives false.
				return (Flags.Length > 1);
			}
		}

		/// <summary>
		/// Builds the server time from the six stored parts and subtracts the device time recorded
		/// at construction. If the server reported 10:05:00 and the device read 10:00:00, the
		/// result is +5 minutes. A positive value means the server clock is ahead.
		/// </summary>
		public TimeSpan TimeDifferenceBetweenServerAndDevice
        {
            get
            {
                DateTime serverDateTime;
                // An invalid combination, such as Month or Day being 0 after the parameterless
                // constructor, makes the DateTime constructor throw. The result is then a zero
                // difference.
                try
                {
                    serverDateTime = new DateTime(Year, Month, Day, Hours, Mins, Secs);
                }
                catch
                {
                    return new TimeSpan(0L);
                }

                return serverDateTime - ReferenceDate;
            }
        }
        #endregion

        #region Public Static Methods
        public static ServerDescriptor ServerValid()
        {
            return KeyServerInterface.ServerValid1_5();
        }

        #endregion
    }
}
