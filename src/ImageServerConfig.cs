/*
 * Keeps the image server settings: whether images are named automatically, the job and estimate
 * category lists, and the courtesy car category. The parameterless constructor loads them from a
 * file in the preferences folder, and Save writes ToXML to that same path. Load passes the root
 * element to ImageServerFromXML, and lookups by ID or description search one of the two category
 * lists. The static functions get configurations or test results through KeyServerInterface,
 * falling back to it when the local file yields no job categories.
 */
using System;
using System.IO;
using System.Web.Services;
using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen {
    /// <summary>
    /// This is a copy of the Image Server settings stored on the Key Server
    /// </summary>
    public class ImageServerConfig {
        #region Variable Definitions
        private bool _AutoName = false;
        private ImageServerCategoryList _JobCategories = new ImageServerCategoryList();
        private ImageServerCategoryList _EstimateCategories = new ImageServerCategoryList();
        private string _CourtesyCarCategory = string.Empty;
        #endregion

        #region Constructor Functions
        /// <summary>
        /// Calls Load, so every instance made this way reads the preferences file. If that fails,
        /// the error goes to KeyServerInterface.ParseException, the Load result is ignored and the
        /// defaults stay.
        /// </summary>
        public ImageServerConfig() { Load(); }

        /// <summary>
        /// Both category strings go through ImageServerCategoryList.FromXML, so they may hold bare
        /// ImageServerCategory elements or one of its wrapper elements.
        /// </summary>
        public ImageServerConfig(string jobCategories, string estimateCategories, bool autoName, string courtesyCarCategory) {
            _AutoName = autoName;
            _JobCategories = ImageServerCategoryList.FromXML(jobCategories);
            _EstimateCategories = ImageServerCategoryList.FromXML(estimateCategories);
            _CourtesyCarCategory = courtesyCarCategory;
        }
        #endregion

        #region Accessors
        public bool AutoName {
            get { return _AutoName; }
            set { _AutoName = value; }
        }

        public ImageServerCategoryList JobCategories {
            get { return _JobCategories; }
            set { _JobCategories = value; }
        }

        public ImageServerCategoryList EstimateCategories {
            get { return _EstimateCategories; }
            set { _EstimateCategories = value; }
        }

        public string CourtesyCarCategory {
            get { return _CourtesyCarCategory; }
            set { _CourtesyCarCategory = value; }
        }

        /// <summary>
        /// JobCategory picks the job list when true and the estimate list otherwise. The first
        /// category whose Description matches exactly is returned, or null when none does.
        /// </summary>
        public ImageServerCategory GetCategoryFromDescription(string description, bool JobCategory) {
            ImageServerCategory returnValue = null;
            ImageServerCategoryList categoriesToSearch = _EstimateCategories;
            if (JobCategory) categoriesToSearch = _JobCategories;
            foreach (ImageServerCategory thisCategory in categoriesToSearch.Items)
                if (thisCategory.Description == description) {
                    returnValue = thisCategory;
                    break;
                }
            return returnValue;
        }

        /// <summary>
        /// Same search as GetCategoryFromDescription but matching on ID.
        /// </summary>
        public ImageServerCategory GetCategory(string inputID, bool JobCategory) {
            ImageServerCategory returnValue = null;
            ImageServerCategoryList categoriesToSearch = _EstimateCategories;
            if (JobCategory) categoriesToSearch = _JobCategories;
            foreach (ImageServerCategory thisCategory in categoriesToSearch.Items)
                if (thisCategory.ID == inputID) {
                    returnValue = thisCategory;
                    break;
                }
            return returnValue;
        }
        #endregion

        #region Text Processing
        /// <summary>
        /// Writes the root element that Load looks for, with the two category lists under
        /// JobCategories and EstimateCategories, the names ImageServerFromXML reads.
        /// </summary>
        public string ToXML() {
            string returnValue = string.Empty;

            returnValue += "<?xml encoding=\"ISO-8859-1\"?>\n";
            returnValue += "<ELROMEX-ImageServerConfig>\n";

            returnValue += "\t<AutoName>" + _AutoName.ToString() + "</AutoName>\n";
            returnValue += _JobCategories.ToXML("\t", "JobCategories");
            returnValue += _EstimateCategories.ToXML("\t", "EstimateCategories");
            returnValue += "\t<CourtesyCarCategory>" + _CourtesyCarCategory + "</CourtesyCarCategory>\n";

            returnValue += "</ELROMEX-ImageServerConfig>\n";

            return returnValue;
        }

        /// <summary>
        /// Applies each child element in turn. A category element replaces that whole list, and
        /// settings absent from data keep their current values.
        /// </summary>
        public void ImageServerFromXML(string data) {
            while (data.Length > 2) {
                string parameterName, parameterValue;
                data = XML.Parse(data, out parameterName, out parameterValue);
                switch (parameterName) {
                    case "AutoName":
                        _AutoName = Convert.ToBoolean(parameterValue);
                        break;
                    case "JobCategories":
                        _JobCategories = ImageServerCategoryList.FromXML(parameterValue);
                        break;
                    case "EstimateCategories":
                        _EstimateCategories = ImageServerCategoryList.FromXML(parameterValue);
                        break;
                    case "CourtesyCarCategory":
                        _CourtesyCarCategory = parameterValue;
                        break;
                    default:
                        Debug.Output("ImageServerFromXML: " + Constants.UnknownXML + parameterName);
                        break;
                }
            }
        }

        /// <summary>
        /// Creates or overwrites the file with the full ToXML text and returns true once it is
        /// written. On an exception it reports through KeyServerInterface.ParseException and
        /// returns false.
        /// </summary>
        public bool Save() {
            bool returnValue = false;

            try {
                StreamWriter SW = new StreamWriter(Constants.GetFullPath(new string[] { Constants.PreferencesFolder, Constants.ImageServerConfigFileName }, 0));
                SW.Write(ToXML());
                SW.Close();

                returnValue = true;
            } catch (Exception e) {
                KeyServerInterface.ParseException(e, "ImageServerConfig: Save");
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Reads the whole file into memory and closes the reader before parsing. Settings the file
        /// does not mention keep their current values.
        /// </summary>
        public bool Load() {
            bool returnValue = false;

            try {
                // Only the top-level ELROMEX-ImageServerConfig element is applied. Failures are
                // reported, and false is returned instead of throwing.
                StreamReader SR = new StreamReader(Constants.GetFullPath(new string[] { Constants.PreferencesFolder, Constants.ImageServerConfigFileName }, 0));
                string dataToCheck = SR.ReadToEnd();

                SR.Close();

                while (dataToCheck.Length > 2) {
                    string dataValue, dataName;
                    dataToCheck = XML.Parse(dataToCheck, out dataName, out dataValue);
                    if (dataName != null && dataName == "ELROMEX-ImageServerConfig")
                        ImageServerFromXML(dataValue);
                    else
                        Debug.Output("Load: " + Constants.UnknownXML + dataName);
                }

                returnValue = true;
            } catch (Exception e) {
                KeyServerInterface.ParseException(e, "ImageServerConfig: Load");
                returnValue = false;
            }

            return returnValue;
        }
        #endregion

        #region Static functions
        public static string TestDocServer() { return KeyServerInterface.TestDocServer(); }

        /// <summary>
        /// Asks KeyServerInterface directly, without reading the local file.
        /// </summary>
        public static ImageServerConfig GetConfig() { return KeyServerInterface.GetImageServerConfig(314159, false); }

        /// <summary>
        /// Starts from the local file through the parameterless constructor and only asks
        /// KeyServerInterface when that gives no job categories, for example when the file is
        /// missing or lists none. The result is returned, not saved.
        /// </summary>
        public static ImageServerConfig GetRemoteConfig() {
            ImageServerConfig returnValue = new ImageServerConfig();

            if (returnValue == null || returnValue.JobCategories.Items.Count < 1)
                returnValue = KeyServerInterface.GetImageServerConfig(314159, false);

            return returnValue;
        }
        #endregion
    } //end of class
} //end of namespace
