/*
 * Holds one image server category: an ID, a description and a RecordView flag, which start empty
 * or false. It can be built from values or from XML child elements read through XML.Parse. ToXML
 * writes the same three element names inside an ImageServerCategory element, which is the form
 * ImageServerCategoryList reads back.
 */
using System;

using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// Provides the nitty gritty of storing job images on the device
    /// </summary>
    public class ImageServerCategory
    {
        #region Variable definitions
        private string _ID = string.Empty, _Description = string.Empty;
        private bool _RecordView = false;
        #endregion

        public ImageServerCategory() { }
        public ImageServerCategory(string inputID, string inputDescription, bool inputRecordView){
            this._ID = inputID;
            this._Description = inputDescription;
            this._RecordView = inputRecordView;
        }
        /// <summary>
        /// Unknown element names are logged and skipped, and missing elements leave the defaults.
        /// Convert.ToBoolean accepts "True" or "False" in any case and throws on other text, such
        /// as "1".
        /// </summary>
        public ImageServerCategory(string data){
            while (data.Length > 2)
            {
                string parameterName, parameterValue;
                data = XML.Parse(data, out parameterName, out parameterValue);
                switch (parameterName)
                {
                    case ("ID"):
                        _ID = parameterValue;
                        break;
                    case ("Description"):
                        _Description = parameterValue;
                        break;
                    case ("RecordView"):
                        _RecordView = Convert.ToBoolean(parameterValue);
                        break;
                    default:
                        Debug.Output("ImageServerCategory: New: Unknown ParameterName: " + parameterName);
                        break;
                }
            }
        }

        #region Text Parsing Functions
        /// <summary>
        /// Each line is prefixed with Offset, and the three children get one extra tab.
        /// </summary>
        public string ToXML(string Offset) {
            string returnValue = string.Empty;
            returnValue += Offset + "<ImageServerCategory>\n";
            returnValue += Offset + "\t<ID>" + _ID + "</ID>\n";
            returnValue += Offset + "\t<Description>" + _Description + "</Description>\n";
            returnValue += Offset + "\t<RecordView>" + _RecordView.ToString() + "</RecordView>\n";
            returnValue += Offset + "</ImageServerCategory>\n";

            return returnValue;
        }
        #endregion

        public string ID {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Description {
            get { return _Description; }
            set { _Description = value; }
        }

        public bool RecordView {
            get { return _RecordView; }
            set { _RecordView = value; }
        }
    }
}
