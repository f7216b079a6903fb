/*
 * Holds a list of ImageServerCategory items. The constructor adds one category per matching child
 * element, and FromXML accepts either bare category elements or a named wrapper around them. ToXML
 * writes the list under a caller-chosen element name, which is how ImageServerConfig stores its
 * job and estimate lists.
 */
using System.Collections.Generic;

using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen {
    /// <summary>
    /// Provides the nitty gritty of storing job images on the device
    /// </summary>
    public class ImageServerCategoryList{
        #region Variable definitions
        private List<ImageServerCategory> _Items = new List<ImageServerCategory>();

		#endregion

        public ImageServerCategoryList() { }
        /// <summary>
        /// Three element names are accepted, and each adds one category parsed from the element's
        /// inner text; any other name is logged and skipped.
        /// </summary>
        public ImageServerCategoryList(string data) {
            while (data.Length > 2)
            {
                string parameterName, parameterValue;
                data = XML.Parse(data, out parameterName, out parameterValue);
                switch (parameterName)
                {
                    case ("ImageServerCategory"):
                        _Items.Add(new ImageServerCategory(parameterValue));
                        break;
                    case ("YYGIAJC"):
                        _Items.Add(new ImageServerCategory(parameterValue));
                        break;
                    case ("YYGIAEC"):
                        _Items.Add(new ImageServerCategory(parameterValue));
                        break;
                    default:
                        Debug.Output("ImageServerCategoryList: New: Unknown ParameterName: " + parameterName);
                        break;
                }
            }
        }

        /// <summary>
        /// A bare ImageServerCategory element is appended to the result, while either wrapper
        /// element replaces the result with a new list parsed from its content. Categories added
        /// before a wrapper are therefore dropped, and with two wrappers only the last survives.
        /// Empty input returns an empty list.
        /// </summary>
        public static ImageServerCategoryList FromXML(string data) {
            ImageServerCategoryList returnValue = new ImageServerCategoryList();
            while (data.Length > 2) {
                string parameterName, parameterValue;
                data = XML.Parse(data, out parameterName, out parameterValue);
                switch (parameterName) {
                    case "InsertSomeStupidNameHere_Jobs":
                        returnValue = new ImageServerCategoryList(parameterValue);
                        break;
                    case "InsertSomeStupidNameHere_Ests":
                        returnValue = new ImageServerCategoryList(parameterValue);
                        break;
                    case ("ImageServerCategory"):
                        returnValue.Items.Add(new ImageServerCategory(parameterValue));
                        break;
                    default:
                        Debug.Output("ImageServerCategoryList1: FromXML: Unknown ParameterName: " + parameterName);
                        break;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Writes the opening and closing ParameterName tags even when the list is empty, with each
        /// category one tab deeper than Offset.
        /// </summary>
        public string ToXML(string Offset, string ParameterName){
            string returnValue = string.Empty;

            returnValue += Offset + "<" + ParameterName + ">\n";
            foreach (ImageServerCategory thisCategory in _Items)
                returnValue += thisCategory.ToXML(Offset + "\t");
            returnValue += Offset + "</" + ParameterName + ">\n";

            return returnValue;
        }

        /// <summary>
        /// The getter returns the live list, so callers that add to it, as FromXML does, change
        /// this object.
        /// </summary>
        public List<ImageServerCategory> Items {
            get { return _Items; }
            set { _Items = value; }
        }
    }
}
