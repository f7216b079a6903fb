/*
 * Builds a list of reports from an XML string, looks reports up by name, and writes the list back
 * out as XML. The constructor repeatedly calls XML.Parse, which hands back the data still left to
 * read along with one key and its content. Each "Report" entry becomes an ELROMEXReport built from
 * that content. ToXML wraps each report's own XML in a header element.
 */
using System;
using System.Collections.Generic;

using uk.co.RenbeFen;

namespace uk.co.RenbeFen
{
    public class ELROMEXReportList : List<ELROMEXReport>
    {
        #region Constructor
        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Constructor using XML Parameter as input.
        /// </summary>
        /// <param name="data"></param>
        public ELROMEXReportList(String data) : base()
        {
            Debug.Output("ELROMEXReportList: Create(XML): XML Size is: " + data.Length);

            String key = "";
            String parameter = "";

            // Parsing stops once two or fewer characters remain, so any short trailing text is
            // left unread.
            while (data.Length > 2)
            {
                data = XML.Parse(data, out key, out parameter);
                // Entries with any other key, or with a null key, are only logged and then
                // skipped.
                if (key != null && key == "Report")
                {
                    this.Add(new ELROMEXReport(parameter));
                }
                else
                {
                    Debug.Output("ELROMEXReportList: Create (XML): Unknown Parameter" + key, parameter);
                }
            }
        }
        //---------------------------------------------------------------------------------------------------
        #endregion

        public ELROMEXReport FindReportByReportName(String reportName)
        {
            ELROMEXReport result = null;

            // The loop does not stop at the first match, so with duplicate names the last matching
            // report is returned. It returns null when nothing matches.
            foreach (ELROMEXReport ELROMEXReport in this)
            {
                if (ELROMEXReport.ReportName == reportName)
                {
                    result = ELROMEXReport;
                }
            }

            return result;
        }

        #region ToXML
        //----------------------------------------------------------------------------
        /// <summary>
        /// Serializes the object to an XML String. 
        /// </summary>
        /// <param name="Offset">An offset to allow easy legibility of the XML files. (optional)</param>
        /// <returns>A string containing the ELROMEXReportList object serialized as XML</returns>
        public String ToXML(String Offset = "", String headerID = "ELROMEXReportList")
        {
            String result = String.Empty;
            // An empty list serializes to an empty string, with no header element at all.
            if (Count > 0)
            {
                result += Offset + "<" + headerID + ">\n";
                foreach (ELROMEXReport ELROMEXReport in this)
                {
                    // Each child report is indented one tab deeper than the header.
                    result += ELROMEXReport.ToXML(Offset + "\t", false);
                }
                result += Offset + "</" + headerID + ">\n";
            }
            return result;
        }
        //----------------------------------------------------------------------------
        #endregion
    }
}
