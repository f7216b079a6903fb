using System;
using System.IO;


namespace uk.co.RenbeFen {
    /// <summary>
    /// Queued call.
    /// </summary>
    public class QueuedCall {
        /// <summary>
        /// A queued call serialises its state to an encrypted XML file in the queued server calls
        /// folder so it can be replayed later by Execute.
        /// </summary>
        private Event _SelectedEvent;
        private KeyServerJob _SelectedJob;
        private string _EmployeeName;
        private string _FriendlyName;
        public bool ErrorHappened { get; set; }
        /// <summary>
        /// Defaults to a timestamp so each new call gets its own file; Save, Delete and Load append
        /// ".xml" when the name does not already end with it.
        /// </summary>
        private string _FileName = DateTime.Now.ToString(Constants.ImageFilenameFormat);
        private string _ServerCall;
        private bool _IsEstimate;

        public QueuedCall() { }
        /// <summary>
        /// Constructor with friendly name and server call.
        /// </summary>
        /// <param name="serverCall">Server call.</param>
        /// <param name="friendlyName">Friendly name.</param>
        public QueuedCall(string serverCall, string friendlyName) {
            _ServerCall = serverCall;
            _FriendlyName = friendlyName;
        }
        /// <summary>
        /// Constructs a QueuedCall from an XML string containing valid data.
        /// </summary>
        public QueuedCall(string data) {
            FromXML(data);
        }

        private void FromXML(string data) {
            // Each XML.Parse call consumes one element and returns the rest, so the loop ends once
            // no more than two characters are left.
            while (data.Length > 2) {
                data = XML.Parse(data, out string title, out string value);
                if (title != null) {
                    switch (title) {
                        case "QueuedCall":
                            // The outer wrapper element is parsed recursively, so its children
                            // land in the same fields whether or not the wrapper is present.
                            FromXML(value);
                            continue;
                        case "KeyServerJob":
                            // KeyServerJob and Event are built from their nested XML, which pairs
                            // with the ToXML calls that write them inside this element.
                            _SelectedJob = new KeyServerJob(value, true, false, true);
                            continue;
                        case "Event":
                            _SelectedEvent = new Event(value, null, true);
                            continue;
                        case "EmployeeName":
                            _EmployeeName = value;
                            continue;
                        case "FriendlyName":
                            _FriendlyName = value;
                            continue;
                        case "ServerCall":
                            _ServerCall = value;
                            continue;
                        case "IsEstimate":
                            // Convert.ToBoolean accepts "True" and "False" as written by
                            // bool.ToString, and throws on anything else, which aborts the whole
                            // parse.
                            _IsEstimate = Convert.ToBoolean(value);
                            continue;
                    }
                }
                // Unknown parameter.
                Debug.Output("QueuedCall: Create[XML] Unknown Parameter: " + title, value);
            }
        }

        /// <summary>
        /// Write out the data to the file set in _FileName.
        /// </summary>
        public void Save() {
            SaveWithEncryption();
        }

        private void SaveWithEncryption() {
            // Substring(Length - 4) throws if the name is shorter than four characters, so
            // FileName must be at least that long.
            if (_FileName.Substring(_FileName.Length - 4) != ".xml") {
                _FileName = _FileName + ".xml";
            }
            string datapath = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.QueuedServerCallsFolder });
            // FileMode.Create overwrites any earlier save of the same call, so repeated saves keep
            // a single file per call.
            FileStream file = new System.IO.FileStream(Constants.GetFullPath(new string[] { datapath, _FileName }), FileMode.Create);
            Encryption.AES.Encrypt(ToXML(), file, Certificates.GetAESKey());
            file.Flush();
            file.Close();
        }


        /// <summary>
        /// Save the file in clear text - for debugging.
        /// </summary>
        private void SaveWithoutEncryption() {
            if (_FileName.Substring(_FileName.Length - 4) != ".xml") {
                _FileName = _FileName + ".xml";
            }
            string datapath = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.QueuedServerCallsFolder });
            System.IO.StreamWriter sw = new System.IO.StreamWriter(Constants.GetFullPath(new string[] { datapath, _FileName }));
            sw.Write(ToXML());
            sw.Close();
        }

        /// <summary>
        /// Delete the file using the file name set in _FileName.
        /// </summary>
        public void Delete() {
            string originalName = _FileName;
            // The ".xml" suffix is kept in _FileName after this point, so later saves and deletes
            // use the suffixed name.
            if (_FileName.Substring(_FileName.Length - 4) != ".xml") {
                _FileName = _FileName + ".xml";
            }
            string fullfilename = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.QueuedServerCallsFolder, _FileName });
            // Files saved under a name without the suffix are still found by falling back to the
            // name as given.
            if (!System.IO.File.Exists(fullfilename)) {
                // Did not find the file so try with the original name (which may not have a .XML extension)
                if (originalName != _FileName) {
                    fullfilename = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.QueuedServerCallsFolder, originalName });
                }
            }
            if (System.IO.File.Exists(fullfilename)) {
                System.IO.File.Delete(fullfilename);
            }
        }

        /// <summary>
        /// Load the file called fileName from the Queued Server Call folder and return it as a QueuedCall object.
        /// </summary>
        /// <param name="fileName">Filename to load.</param>
        /// <returns>A QueuedCall object deserialised from file with fileName.</returns>
        public static QueuedCall Load(string fileName) {
            QueuedCall qc = null;
            string originalName = fileName;
            if (fileName.Substring(fileName.Length - 4) != ".xml") {
                fileName = fileName + ".xml";
            }
            string fullfilename = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.QueuedServerCallsFolder, fileName });
            // Same fallback as in Delete: the suffixed name is tried first, then the name as
            // passed in.
            if (!System.IO.File.Exists(fullfilename)) {
                // Did not find the file so try with the original name (which may not have a .XML extension)
                if (fileName != originalName) {
                    fullfilename = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.QueuedServerCallsFolder, originalName });
                }
            }
            if (System.IO.File.Exists(fullfilename)) {
                string data = null;
                try {
                    using (MemoryStream raw_data = new MemoryStream())
                    {
                        using (System.IO.FileStream fs = new System.IO.FileStream(fullfilename, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                            // Both the key and the file format must match what SaveWithEncryption
                            // writes, or this throws and the plain text fallback below is used.
                            data = Encryption.AES.DecryptToString(fs, Certificates.GetAESKey());
                            fs.Close();
                        }
                    }
                } catch (System.IO.FileNotFoundException) {
                } catch (Exception) {
                    // Failed to decrypt - maybe it is not encrypted.
                    using (System.IO.StreamReader fs = new System.IO.StreamReader(fullfilename)) {
                        System.IO.StreamReader sr = new System.IO.StreamReader(fullfilename);
                        data = sr.ReadToEnd();
                        sr.Close();
                    }
                }
                // If the file disappears between the existence check and the read, data stays null
                // and this constructor throws on data.Length.
                qc = new QueuedCall(data);
                // The name of the file actually found is stored, so a later Delete removes this
                // same file even when the caller passed a name without ".xml".
                qc._FileName = fullfilename.EndsWith(fileName) ? fileName : originalName;
            }
            return qc;
        }

        /// <summary>
        /// Execute the contents of _ServerCall when the call is handled, deletes the call if all goes well.
        /// </summary>
        public bool Execute() {
            bool success = false;
            // An unrecognised call name returns false and leaves the file in place, so it stays in
            // the queue.
            switch (_ServerCall) {
                case "UpdIOSVehicle":
                    success = UpdIOSVehicle();
                    break;
                case "UpdIOSJob":
                    success = UpdIOSJob();
                    break;
                case "UploadEstimateDetails":
                    success = UploadEstimateDetails();
                    break;
                case "UploadReport":
                    success = UploadReport();
                    break;
                default:
                    //do nothing.
                    break;
            }
            // The file is deleted only after the server confirms success, so a failure or crash
            // leaves the call queued for a retry.
            if (success) { Delete(); }
            return success;
        }

        /// <summary>
        /// Renders the QueuedCall as an XML string.
        /// </summary>
        /// <param name="Offset">Defines the indent level for the string.</param>
        public string ToXML(string Offset = "") {
            string xml = string.Empty;

            xml = xml + Offset + "<QueuedCall>\n";
            xml = xml + Offset + "\t" + "<EmployeeName>" + _EmployeeName + "</EmployeeName>\n";
            xml = xml + Offset + "\t" + "<FriendlyName>" + _FriendlyName + "</FriendlyName>\n";
            xml = xml + Offset + "\t" + "<ServerCall>" + _ServerCall + "</ServerCall>\n";
            xml = xml + Offset + "\t" + "<IsEstimate>" + _IsEstimate.ToString() + "</IsEstimate>\n";

            // The job and event are optional; when null they are left out and FromXML leaves those
            // fields null.
            if (SelectedJob != null) {
                xml += SelectedJob.ToXML(Offset + "\t");
            }
            if (SelectedEvent != null) {
                xml += SelectedEvent.ToXML(Offset + "\t");
            }
            // The closing tag has no Offset, so output is only correctly indented at the outer
            // level.
            xml += "</QueuedCall>\n";
            return xml;
        }

        /// <summary>
        /// Selected event instance.
        /// </summary>
        /// <value>The selected event.</value>
        public Event SelectedEvent {
            get { return _SelectedEvent; }
            set { _SelectedEvent = value; }
        }
        /// <summary>
        /// Selected job reference.
        /// </summary>
        /// <value>The selected job.</value>
        public KeyServerJob SelectedJob {
            get { return _SelectedJob; }
            set { _SelectedJob = value; }
        }
        /// <summary>
        /// Name of the employee who created this instance.
        /// </summary>
        /// <value>The name of the employee.</value>
        public string EmployeeName {
            get { return _EmployeeName; }
            set { _EmployeeName = value; }
        }
        /// <summary>
        /// Friendly name for the call.
        /// </summary>
        /// <value>Name to display on the Show Queue screen.</value>
        public string FriendlyName {
            get { return _FriendlyName; }
            set { _FriendlyName = value; }
        }
        /// <summary>
        /// Filename to use (defaults to a timestamp).
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName {
            get { return _FileName; }
            set { _FileName = value; }
        }
        /// <summary>
        /// Name of function to call on the Keyserver.
        /// </summary>
        /// <value>The server call.</value>
        public string ServerCall {
            get { return _ServerCall; }
            set { _ServerCall = value; }
        }
        /// <summary>
        /// Flag to say if job uploads count as estimates or jobs. 
        /// </summary>
        /// <value>if true triggers Estimate Approved key on the Keyserver.</value>
        public bool IsEstimate {
            get { return _IsEstimate; }
            set { _IsEstimate = value; }
        }

        /// <summary>
        /// Upload the filename set in _SelectedEvent.Report.FileName 
        /// </summary>
        private bool UploadReport() {
            bool success = false;
            // Returns false when there is no report, which keeps the call in the queue rather than
            // discarding it.
            if (_SelectedEvent.Report != null) {
                string _RName = _SelectedEvent.EventName;
                if (!string.IsNullOrEmpty(_SelectedEvent.ReportName)) {         // Add Report Name to keyserver offline call
                    _RName = _RName + "-" + _SelectedEvent.ReportName;
                }
                // VehicleRegNo is overwritten with the event name plus report name, for example
                // "Inspection-Front" when ReportName is "Front".
                _SelectedEvent.VehicleRegNo = _RName;
                PhotoList Photos = _SelectedJob.GetImages(true);
                string file = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _SelectedJob.JobNo, SelectedEvent.Report.ReportFileName });
                string md5 = string.Empty;
                // The report file is hashed and compared with the MD5 of each image already held
                // for the job; a match means the server already has it.
                if (System.IO.File.Exists(file)) {
                    System.Security.Cryptography.MD5CryptoServiceProvider md5Hasher = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    System.IO.StreamReader sr = new System.IO.StreamReader(file);
                    md5 = InterfaceLayer.Parse.ByteArrayToHexString(md5Hasher.ComputeHash(sr.BaseStream));
                    sr.Close();
                } else { ErrorHappened = true; Delete(); }
                bool matches = false;
                foreach (Photo p in Photos) {
                    if (md5 == p.MD5) { matches = true; }
                }
                // A match counts as uploaded, so both the local report and its XML companion are
                // removed.
                if (matches) {
                    success = true;
                    System.IO.File.Delete(file);
                    System.IO.File.Delete(Constants.ChangeFileExtension(file, "xml"));
                } else {
                    success = false; //default to unsuccessful this stops the queue being disposed if there is no report to send
                    // A null result from UploadCheckSheet means the upload failed; success still
                    // stays false, so the call is checked again on the next run.
                    if (_SelectedEvent.Report.UploadCheckSheet(_SelectedJob, _SelectedEvent) == null) {
                        ErrorHappened = true;
                    }
                }
            }
            return success;
        }

        private bool UpdIOSVehicle() {
            bool success = false;
            string uploadResponse = KeyServerInterface.UpdateIOSVehicle(SelectedJob, _IsEstimate);
            // A null response is treated as a communication failure; any other reply without
            // "updated" is a plain failure with no error flag.
            if (uploadResponse == null) {
                ErrorHappened = true;
            } else if (uploadResponse.ToLower().Contains("updated")) {
                success = true;
            }
            return success;
        }

        private bool UpdIOSJob() {
            bool success = false;
            string uploadResponse = KeyServerInterface.SetKeyServerJob(_SelectedJob, _IsEstimate);
            if (uploadResponse == null) {
                ErrorHappened = true;
            } else if (uploadResponse.ToLower().Contains("updated")) {
                success = true;
            }
            return success;
        }

        private bool UploadEstimateDetails() {
            string uploadResponse = KeyServerInterface.UploadEstimateDetails(_SelectedJob, _SelectedEvent);
            bool success = false;
            // For this call an empty response means success and a null response means a
            // communication failure; any non-empty text counts as failure.
            if (string.IsNullOrEmpty(uploadResponse)) {
                if (uploadResponse == null) {
                    ErrorHappened = true;
                } else {
                    success = true;
                }
            }
            return success;
        }




    }
}
