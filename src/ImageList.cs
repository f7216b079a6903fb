/*
 * Keeps a private list of Image items for a job. ToXML returns an empty string when the list is
 * empty and otherwise only the wrapper lines, each prefixed with Offset.
 */
using System.Collections.Generic;

using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen {
    /// <summary>
    /// Provides the nitty gritty of storing job images on the device
    /// </summary>
    public class ImageList{
        #region Variable definitions
        private List<Image> _Items = new List<Image>();
        #endregion

        public ImageList() { }

        #region Text Parsing Functions
        public string ToXML(string Offset) {
            string returnValue = string.Empty;

			if (_Items.Count > 0) {
				returnValue += Offset + "<Photos>\n";

				returnValue += Offset + "</Photo>\n";
			}
            return returnValue;
        }
        #endregion

        public ImageList(string inputData) {
        }
	}
}
