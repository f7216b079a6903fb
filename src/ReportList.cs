/*
 * Builds lists of report definitions found in a report folder and caches the full set in
 * ConfigMetaData.AllAvailableReports on first use. ScanFolder reads the first five lines of each
 * file and keeps those that look like XML PDF report definitions. For each one it records the file
 * name, title, permission string and estimates flag in a Report. Each list is then filled with
 * clones from the cache, filtered by one permission position. Report keeps a y/n/- character per
 * permission, with ShowInEst stored in the Estimates position, and reads its whole file on
 * request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
    public class ReportList : List<Report>
    {
        string _FolderName;

        public ReportList(string FolderList = "", int Allowed = -1, bool JustCreateDontScan = false)
        {
            if (!JustCreateDontScan)
            {
                
                // The cache is built once, from FolderList or the default report folder. Later
                // lists come from the cache whatever FolderList they are given.
                if (ConfigMetaData.AllAvailableReports == null)
                {
                    if (string.IsNullOrEmpty(FolderList))
                    {
                        FolderList = Constants.ReportFolder;
                    }
                    _FolderName = FolderList;
                    ScanFolder(-1);
                    // The scanned reports are cloned into the cache and this list is emptied, so
                    // the loop below refills it with clones filtered by Allowed.
                    ConfigMetaData.AllAvailableReports = this.Clone();
                    this.Clear();
                }
                foreach (Report r in ConfigMetaData.AllAvailableReports)
                {
                    bool Include = false;
                    if (Allowed == -1)
                    {
                        Include = true;
                    }
                    else
                    {
                        // Allowed is a ReportPermission position, with -1 meaning all.
                        // GetPermission gives null for '-' or for a position past the string,
                        // which counts as not allowed. With Permissions 'yn', Allowed 1 gives
                        // false and Allowed 5 gives null.
                        if (r.GetPermission((Report.ReportPermission)Allowed) == true)
                        {
                            Include = true;
                        }
                    }
                    if (Include)
                    {
                        this.Add(r.Clone());
                    }
                }
            }
        }

        public ReportList Clone()
        {
            ReportList AnotherCopy = new ReportList(JustCreateDontScan: true);

            AnotherCopy._FolderName = this._FolderName;
            foreach (Report r in this)
            {
                AnotherCopy.Add(r.Clone());
            }
            return AnotherCopy;
        }

        public string GetReportXML(string reportName)
        {
            string output = string.Empty;
            // There is no early exit, so the last report with a matching name wins, while
            // FindReportByName below returns the first. The result is empty when none match.
            foreach (Report report in this)
            {
                if (report.ReportName == reportName)
                {
                    output = report.GetReportXML();
                }
            }
            return output;
        }
                
        public Report FindReportByName(string reportName)
        {
            foreach (Report report in this)
            {
                if (report.ReportName == reportName)
                {
                    return report;
                }
            }
            return null;       
        }

        /// <summary>
        /// The constructor calls this with -1, so every matching report is kept. A non-negative
        /// Allowed keeps only files whose permission character at that position is 'y'.
        /// </summary>
        void ScanFolder(int Allowed = -1)
        {
            string Path = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName });
            if (Directory.Exists(Path))
            {
                var files = Directory.EnumerateFiles(Path + "/", "*");
                if (files != null)
                {
                    foreach (string file in files)
                    {
                        string Data = string.Empty;
                        StreamReader sr = new StreamReader(file);
                        // Only the first five lines are joined, without separators, for the marker
                        // and attribute checks. ReadLine's null past the end of the file adds
                        // nothing.
                        for (int i = 0; i < 5; i++)
                        {
                            Data += sr.ReadLine();  // Reasonably sure the permissions will be in the first five lines!!
                        }
                        sr.Close();
                        string OrigData = Data;
                        Data = Data.ToLower();
                        if (Data.Contains("<?xml") && Data.Contains("<pdf>") && Data.Contains("</title"))
                        {
                            // With no appavail attribute, all twelve ReportPermission positions
                            // are 'y'.
                            string Permissions = "yyyyyyyyyyyy";
                            if (Data.Contains("appavail=\""))
                            {
                                // Skips the ten characters of appavail=" and takes everything up
                                // to the next quote; the value comes from the lowercased text.
                                string PermissionString = Data.Substring(Data.IndexOf("appavail=\"") + 10);
                                Permissions = PermissionString.Substring(0, PermissionString.IndexOf("\""));
                            }
                            bool ReportPermitted = false;
                            if (Allowed == -1)
                            {
                                ReportPermitted = true;
                            }
                            else
                            {
                                if (Permissions.Length > Allowed)
                                {
                                    ReportPermitted = Permissions.ToLower().Substring(Allowed, 1) == "y";
                                }
                                else
                                {
                                    ReportPermitted = false;
                                }
                            }
                            if (ReportPermitted)
                            {
                                Report r = new Report();
                                r.FileName = file;
                                // The title comes from the original text to keep its case.
                                r.ReportName = ExtractReportName(OrigData);
                                r.Permissions = Permissions;
                                // ShowInEst writes into the Estimates position of Permissions, so
                                // it must follow the Permissions assignment. A missing showinest
                                // attribute writes 'n' there, overriding appavail.
                                r.ShowInEst = ExtractShowInEst(Data);
                                this.Add(r);
                            }
                  
                        }
                    }
                }
            }
        }

        string ExtractReportName(string data)
        {
            // Takes the text between the first '>' after '<title' and the next '<', so '<title
            // lang="en">Job Card</title>' gives Job Card.
            string output = data.Substring(data.IndexOf("<title") + "<title".Length);
            output = output.Substring(output.IndexOf(">") + 1);
            output = output.Substring(0, output.IndexOf("<"));
            return output;
        }

        bool? ExtractShowInEst(string data)
        {
            bool output = false;
            // "> 0" treats a match at index 0 as missing; a showinest without ="..." is
            // treated as missing too.
            if (data.IndexOf("showinest=\"") > 0)
            {
                string postString = data.Substring(data.IndexOf("showinest=\""));
                postString = postString.Substring(postString.IndexOf("=\"") + "=\"".Length);
                postString = postString.Substring(0,postString.IndexOf("\""));
                // Any value other than "0" counts as true.
                output = postString != "0";
            }

            return output;
        }
    }

    public class Report
    {

        string _ReportName = string.Empty;
        string _FileName = string.Empty;
        string _Permissions = string.Empty;

        public Report()
        {
        }

        /// <summary>
        /// Copies the three fields; ShowInEst travels inside the permission string.
        /// </summary>
        public Report Clone()
        {
            return new Report()
            {
                _ReportName = this._ReportName,
                _FileName = this._FileName,
                _Permissions = this._Permissions
            };
        }

        /// <summary>
        /// Returns null for a '-' or a position beyond the string; 'y' or 'Y' gives true and any
        /// other character gives false.
        /// </summary>
        public bool? GetPermission(ReportPermission r)
        {
            bool? output = null;
            if (_Permissions.Length > (int)r)
            {
                if (_Permissions.Substring((int)r, 1) != "-")
                {
                    output = _Permissions.Substring((int)r, 1).ToUpper() == "Y";
                }
            }
            return output;
        }

        void SetPermission(ReportPermission r, bool? value)
        {
            // Pads with '-' up to position r before writing. Setting Estimates (7) on an empty
            // string gives '--------' and then '-------y'.
            while (_Permissions.Length <= (int)r)
            {
                _Permissions += "-";
            }
            string newval = null;
            if (value != null)
            {
                if (value == true)
                {
                    newval = "y";
                }
                else
                {
                    newval = "n";
                }
            }
            _Permissions = _Permissions.Substring(0, (int)r) + newval + _Permissions.Substring((int)r + 1);
        }

        public string GetReportXML()
        {
            string ReportData = "";
            string FilePath = _FileName;
            if (File.Exists(FilePath))
            {
                // ISO-8859-1 maps each byte to one character, so any byte sequence can be read.
                // The result is empty when the file does not exist.
                Encoding enc = Encoding.GetEncoding("iso-8859-1");
                StreamReader sr = new StreamReader(FilePath, enc);
                ReportData = sr.ReadToEnd();
                sr.Close();
                enc = null;
            }
            return ReportData;
        }

        public string ReportName
        {
            get
            {
                return _ReportName;
            }
            set
            {
                _ReportName = value;
            }
        }

        public string FileName
        {
            get
            {
                return _FileName;
            }
            set
            {
                _FileName = value;
            }
        }

        public string Permissions
        {
            get
            {
                return _Permissions;
            }
            set
            {
                _Permissions = value;
            }
        }

        public bool? ShowInEst
        {
            get
            {
                return GetPermission(ReportPermission.Estimates);
            }
            set
            {
                SetPermission(ReportPermission.Estimates, value);
            }
        }

        /// <summary>
        /// Member order is the character position in a permission string, so ProductiveClockOn is 0
        /// and Estimates is 7.
        /// </summary>
        public enum ReportPermission
        {
            ProductiveClockOn,
            ProductiveClockOff,
            ProductiveCheckCheet,
            VehicleCheckIn,
            VehicleCheckOut,
            VehicleCollection,
            VehicleDelivery,
            Estimates,
            WorkshopControl,
            CourtesyCarCollection,
            CourtesyCarDelivery,
            CourtesyCarChangeOver,
        }

    }

}
