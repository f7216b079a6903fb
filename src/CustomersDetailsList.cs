/*
 * Builds a list of file handlers from XML metadata files in a documents subfolder, then sends the
 * list to a key server for report updates or uploads each file. Each FileHandler pairs a data file
 * with a metadata file of the same name plus ".xml" in that folder. Its Value property reads and
 * writes the data bytes, and ToXML and FromXML write and parse the metadata by hand. The list
 * constructor calls PopulateFileHandlers, which creates one handler per metadata file. UploadList
 * then checks each handler against its job's server image list by event file name and MD5 before
 * calling Upload. UpdateReports instead reads RawReportData.xml through XmlSerializer, which is
 * what the XmlRoot, XmlType and XmlElement attributes serve.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using System.Xml.Serialization;
using uk.co.RenbeFen;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// XmlSerializer expects this root element name when UpdateReports deserializes
    /// RawReportData.xml. Each child element is matched to FileHandler through its XmlType "File".
    /// </summary>
    [XmlRoot("ArrayOfFile")]
    public class FileHandlerList : List<FileHandler>
    {
        /// <summary>
        /// Subfolder under Constants.DocumentsFolder. It stays empty until the second constructor
        /// sets it, and it is copied onto handlers so their paths resolve to the same folder.
        /// </summary>
        private string _FolderName = "";

        /// <summary>
        /// XmlSerializer needs a true parameterless constructor. This one leaves the folder empty
        /// and does not scan the disk.
        /// </summary>
        public FileHandlerList() { }

        /// <summary>
        /// An empty or null folder name falls back to Constants.ReportFolder. The list is filled
        /// from disk at once, so constructing it does file I/O and, when uploadingImages is true,
        /// drives the progress UI.
        /// </summary>
        public FileHandlerList(string foldername = "", bool uploadingImages = false, System.Threading.CancellationToken cancelToken = default)
        {
            if (string.IsNullOrEmpty(foldername)) { foldername = Constants.ReportFolder; }
            _FolderName = foldername;
            PopulateFileHandlers(uploadingImages, cancelToken);
        }

        /// <summary>
        /// Each handler writes its full record (OutputFileData true), indented one tab deeper than
        /// Offset. With two handlers and an empty Offset, the output is the opening tag, two
        /// tab-indented File blocks, then the closing tag.
        /// </summary>
        public string ToXML(string Offset = "")
        {
            string output = Offset + "<OMGWTFASXML>\n";
            foreach (FileHandler o in this) { output += o.ToXML(Offset + '\t', true); }
            output += Offset + "</OMGWTFASXML>\n";
            return output;
        }

        /// <summary>
        /// Sends this list's XML to KeyServerInterface.UpdateSheetDetails, and uses the reply only
        /// for logging. If RawReportData.xml exists in the documents folder, its entries are
        /// deserialized, given this list's folder and appended.
        /// </summary>
        public void UpdateReports()
        {
            FileHandlerList list = null;

            string data = KeyServerInterface.UpdateSheetDetails(ToXML());

            if (!string.IsNullOrEmpty(data)){ ConfigMetaData.LastUploadStatus.AddMessage("Report Download: Size of data received was: " + data.Length.ToString(), "", 0); }

            XmlAttributes attrs = new XmlAttributes();
            attrs.XmlIgnore = true;
            XmlAttributeOverrides attrOverrides = new XmlAttributeOverrides();

            string filePath = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, "RawReportData.xml" }, 0);
            if (System.IO.File.Exists(filePath))
            {
                using (StreamReader reader = new StreamReader(filePath))
                {
                    try
                    {
                        // Only a successful Deserialize assigns list, so an exception leaves it as
                        // it was before the try.
                        XmlSerializer serializer = new XmlSerializer(typeof(FileHandlerList));
                        list = serializer.Deserialize(reader) as FileHandlerList;
                    }
                    catch(Exception e)
                    {
                        // The log entry carries the exception message and stack trace, followed by
                        // context about the list and the server reply.
                        string outputErrorInfo = "FileHandlerList: UpdateReports: Exception: " + e.Message + "\r\n" + e.StackTrace;
                        if (list != null)
                        {
                            if (list.Count > 0)
                            {
                                outputErrorInfo += "\r\nLast Successfully processed filename: " + list[list.Count - 1].FileName;
                            }
                        }
                        else { outputErrorInfo += "\r\nOutput was null when the error occured."; }

                        if (data != null)
                        {
                            // Replies under 1000 characters are logged whole. Longer ones are
                            // logged as head and tail: a 5000-character reply logs characters 0 to
                            // 499 and 4500 to 4999.
                            if (data.Length < 1000)
                            {
                                outputErrorInfo += "\r\nFull Incoming Data:\r\n" + data;
                            }
                            else
                            {
                                outputErrorInfo += "\r\nIncoming Data too large to completely display. First 500 bytes:\r\n" + data.Substring(0, 500);
                                outputErrorInfo += "\r\nLast 500 bytes:\r\n" + data.Substring(data.Length - 500);
                            }
                        }
                        else
                        {
                            outputErrorInfo += "\r\nIncoming Data was null when the error occured.";
                        }

                        ConfigMetaData.LastUploadStatus.AddMessage(outputErrorInfo, "", 2);
                    }
                }

                // Each entry with at least one Name element takes the first one as its FileName
                // and EventFileName. The FileName setter keeps only the last backslash segment.
                if (list != null)
                {
                    for (int i = list.Count - 1; i > -1; i--)
                    {
                        FileHandler f = list[i];
                        if(f.FileNames.Length > 0)
                        {
                            f.FileName = f.FileNames[0];
                            f.EventFileName = f.FileNames[0];
                            f.FileName.Remove(0);
                        }
                        // This must come after FileName is set. When the serializer filled Base64,
                        // the FolderName setter writes those bytes to the data file named by
                        // FileName and saves the metadata.
                        f.FolderName = _FolderName;
                    }
                    // Entries are appended after those read from disk, and duplicates are not
                    // filtered out.
                    AddRange(list);
                }
                list = null;
                // The raw file is deleted whether or not deserialization succeeded, so a failed
                // parse is not tried again.
                File.Delete(filePath);
            }
        }

        /// <summary>
        /// XML.Parse returns the text after the element it read. The loop therefore walks the
        /// top-level elements until two or fewer characters remain. Each File element becomes a
        /// handler built from its inner text, and any other tag is logged.
        /// </summary>
        private void Add(string data)
        {
            while (data.Length > 2)
            {
                data = XML.Parse(data, out string tag, out string value);
                if (tag != null && tag == "File")
                {
                    Add(new FileHandler(value, _FolderName));
                }
                else
                {
                    Debug.Output("FileHandlerList: Add(string data): " + Constants.UnknownXML + tag);
                }
            }
        }

        public void PopulateFileHandlers(bool uploadingImages = false, System.Threading.CancellationToken cancelToken = default)
        {
            // The folder is created if missing, so a first run enumerates an empty directory
            // rather than throwing.
            string directory = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName }, 1);
            if (!Directory.Exists(directory)) { Directory.CreateDirectory(directory); }

            List<string> files = Directory.EnumerateFiles(directory + '/', "*.xml").ToList();
            if (files != null)
            {
                foreach (string f in files)
                {
                    // Cancellation is checked before each file. On cancel, the list keeps the
                    // handlers added so far.
                    if (!cancelToken.IsCancellationRequested)
                    {
                        if (uploadingImages)
                        {
                            MainMenuIcon.Navigation.Progress.ShowAsync(true);
                            // The index is zero-based, so the first of three files shows "0/3".
                            MainMenuIcon.OutputProgressMessage("Preparing File " + files.IndexOf(f).ToString() + '/' + files.Count().ToString());
                        }

                        // A path ending ".../IMG_1.jpg.xml" gives "IMG_1.jpg.xml". The name
                        // constructor trims the final four-character extension to "IMG_1.jpg", and
                        // Load adds ".xml" back to read the metadata.
                        string filename = f.Substring(f.LastIndexOf('/') + 1);
                        
                        try
                        {
                            FileHandler h = new FileHandler(filename, _FolderName);
                            // The hash of the data file in the handler's folder is what UploadList
                            // later compares with the server copy. It is empty when the data file
                            // is missing.
                            h.MD5 = h.CalcMD5(h.FolderName);
                            // A failure while building one handler is logged and that file is
                            // skipped, so the rest of the scan continues.
                            Add(h);
                        }
                        catch(Exception e)
                        {
                            ConfigMetaData.LastUploadStatus.AddMessage("FileHandlerList: PopulateFileHandler: FileName: " + filename + ", Exception: " + e.Message + ", " + e.StackTrace, "", 2);
                        }

                        // Progress is the index over the count, so with four files the last one
                        // reports 0.75.
                        MainMenuIcon.OutputProgressPercent((float)files.IndexOf(f) / (float)files.Count());
                    }
                    else
                    {
                        Debug.Output("Image upload was cancelled before or during the Preparing File List stage.");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Both flags are only ever set to true here. They accumulate over the object's life and
        /// are not reset between calls.
        /// </summary>
        public bool UploadedSomething { get; set; } = false;
        public bool ErrorHappened { get; set; } = false;
        /// <summary>
        /// Counting starts at CurrentFileCount and the updated count is returned, so several lists
        /// can report against one TotalFilesToUpload. When the server list for a job is null, the
        /// file is left on disk for a later run.
        /// </summary>
        public int UploadList(int TotalFilesToUpload = 0, int CurrentFileCount = 0, System.Threading.CancellationToken cancelToken = default) 
        {
            // Starting value for the last-seen job number. The first file fetches the server list
            // unless its job number equals this string.
            string JobNo = "kwyjibo";
            PhotoList serverImages = null;

            int currentFileCount = CurrentFileCount;

            foreach (FileHandler f in this)
            {
                if (!cancelToken.IsCancellationRequested)
                {
                    MainMenuIcon.OutputProgressMessage("Uploading File " + currentFileCount.ToString() + '/' + TotalFilesToUpload.ToString());

                    KeyServerJob Job = new KeyServerJob();
                    Job.JobNo = f.JobNo;
                    ConfigMetaData.LastUploadStatus.AddMessage("Uploader Daemon: Processing Filename: " + f.ActualFileName + ", JobNo: " + f.JobNo + ", Size: " + f.FileSize.ToString() + ", MD5: " + f.MD5, "", 0);

                    // A missing job number is replaced by Constants.UnknownJob, so such files are
                    // still checked and uploaded under that job.
                    if (String.IsNullOrEmpty(Job.JobNo))
                    {
                        ConfigMetaData.LastUploadStatus.AddMessage("Uploader Daemon: " + f.ActualFileName + ": Job Number is Empty, substuting RenbeFenUnknown Default", "", 1);
                        Job.JobNo = Constants.UnknownJob;
                    }

                    // The server image list is fetched only when the job number changes, so
                    // consecutive files of one job share a single fetch.
                    if (!(Job.JobNo == JobNo))
                    {
                        serverImages = Job.GetImages(true);
                        JobNo = Job.JobNo;
                    }

                    if (serverImages != null)
                    {
                        // When a match is found, Delete(false) removes only the metadata file and
                        // leaves the data file on disk.
                        if (!serverImages.Exists(f.EventFileName, f.MD5, true)) // Updated to also consider the file name, since we need to upload them all once P2
                        {
                            if (f.Value != null)
                            {
                                try
                                {
                                    // The result sets the flags as follows: null sets
                                    // ErrorHappened, and an empty string sets UploadedSomething.
                                    string s = f.Upload("Courtesy Car Customer Agreement");
                                    if (String.IsNullOrEmpty(s))
                                    {
                                        if (s == null) { ErrorHappened = true; }
                                        else { UploadedSomething = true; }
                                    }
                                    ErrorHappened = true;
                                }
                                catch (Exception e)
                                {
                                    ErrorHappened = true;
                                    KeyServerInterface.ParseException(e, JobNo + ": Upload failed with error. FileName: " + f.FileName + ", Size: " + f.FileSize.ToString() + ", MD5: " + f.MD5);
                                }
                            }
                            else
                            {
                                // A null Value means the data file could not be read. The metadata
                                // is removed so the file is not tried again.
                                ConfigMetaData.LastUploadStatus.AddMessage("Uploader message: " + f.ActualFileName + "PDF File Was null", f.ActualFileName, 1);
                                f.Delete(false);
                            }

                            // Having some problems when it doesn't get too... updated to delete the file if its not been written for 30 days, cause. 
                        }
                        else { f.Delete(false); }
                    }
                    else
                    {
                        ConfigMetaData.LastUploadStatus.AddMessage(JobNo + ": Image List from server came back null. Saving this image for next time", f.ActualFileName, 2);
                    }

                    // Another arbitrary block here. Cleans up old files which it failed to clean up.
                    string fileN = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, f.ActualFileName }, 0);
                    // Files whose data file was last written more than 30 days before today are
                    // removed, whatever the upload outcome. A missing file reports a very early
                    // default write time, so it also counts as old.
                    if (System.IO.File.GetLastWriteTime(fileN) < DateTime.Today.AddDays(-30))
                    {
                        System.IO.File.Delete(f.ActualFileName);
                        System.IO.File.Delete(Constants.ChangeFileExtension(f.ActualFileName, "pdf"));
                        System.IO.File.Delete(f.ActualFileName.Substring(0, f.ActualFileName.LastIndexOf(".") - 1));
                    }

                    currentFileCount++;
                    // With a total of 0, the float division gives Infinity or NaN instead of
                    // throwing.
                    MainMenuIcon.OutputProgressPercent((float)currentFileCount / (float)TotalFilesToUpload);
                }
                else
                {
                    Debug.Output("Image upload was cancelled during the Uploading Docs stage.");
                    break;
                }
            }
            return currentFileCount;
        }
    }


    /////////////////////
    /////////////////////
    /////////////////////
    // File Handler class.

    [XmlType("File")]
    public class FileHandler
    {
        /// <summary>
        /// -1 means the size is not known yet. FileSize fills it on first read, and the Value
        /// getter refreshes it.
        /// </summary>
        [XmlIgnore]
        private int _FileSize = -1;

        //////////////////////////////////////////////////////////////////////////
        // Some of the objects here are not assigned to be serializable to XML
        // If their Get/Set methods need to be serialized, use the old method 
        // of _variable to store the data.
        //
        // For example: Base64 - the get and set have to work for both serialization and object access
        //              FileName - the get also needs to work for serialization, but the set should have converted the value to base 64 and stored it in _Base64. 
        //                         Saving down the __variable of FileName will lead to a bad file extension being assigned to the image/document.
        //
        // This is important also because the Serializer only checks if the SET methods are available, as its instantiating the objects. 
        //

        public byte[] _Base64;
        /// <summary>
        /// Event metadata text. Upload sends it base64-encoded alongside the file data.
        /// </summary>
        private string _EventXML;
        private string _MD5;

        /// <summary>
        /// Full name as received, which may include a backslash path. FileName keeps only the last
        /// segment.
        /// </summary>
        [XmlElement("Name")]
        private string _ActualFileName;
        private string _FolderName;
        /// <summary>
        /// Backing value for both DeletedBool and the serialized DeletedString.
        /// </summary>
        private bool _Deleted = false;

        private string _JobNo;
        private string _EventFileName;

        public string EventXML { get { return _EventXML; } set { _EventXML = value; } }
        public string MD5 { get { return _MD5; } set { _MD5 = value; } }

        /// <summary>
        /// Defaults to the current time in Constants.ImageFilenameFormat, so a handler created
        /// without a name still has a data file name.
        /// </summary>
        string _FileName = DateTime.Now.ToString(Constants.ImageFilenameFormat);
        [XmlIgnore]
        public int FileSize { get { int i = _FileSize; if (i < 0) { byte[] data = Value; i = data == null ? 0 : data.Length; _FileSize = i; } return i; } set { _FileSize = value; } }
        public string ActualFileName { get { return _ActualFileName; } set { _ActualFileName = value; } }

        /// <summary>
        /// When XmlSerializer has filled Base64, setting the folder writes the pending bytes as the
        /// data file, clears the buffer and saves the metadata. FileName must therefore already be
        /// set.
        /// </summary>
        public string FolderName { get { return _FolderName; } set { _FolderName = value; if(_Base64 != null) { Value = _Base64; _Base64 = null; Save(_FolderName, true); } } }
        public bool DeletedBool { get { return _Deleted; } set { _Deleted = value; } }

        [XmlElement("Deleted")]
        public string DeletedString { get { return _Deleted.ToString(); } set { _Deleted = (value.ToLower().Substring(0, 1) == "t"); } }

        /// <summary>
        /// An empty argument defaults to Constants.FilesFolder, not to this handler's folder. The
        /// result is the hex string of the data file's MD5, or empty if the file does not exist.
        /// </summary>
        public string CalcMD5(string folderName = "")
        {
            if (string.IsNullOrEmpty(folderName)) { folderName = Constants.FilesFolder; }
            string FilePathAndName = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, folderName, FileName }, 0);
            string md5String = "";

            if (System.IO.File.Exists(FilePathAndName))
            {
                System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                System.IO.StreamReader uploadFile = new System.IO.StreamReader(FilePathAndName);
                // The hash is taken over the raw bytes of the base stream, not over decoded text.
                md5String = InterfaceLayer.Parse.ByteArrayToHexString(md5.ComputeHash(uploadFile.BaseStream));
                uploadFile.Close();
            }
            return md5String;
        }

        /// <summary>
        /// Looks for the metadata file FileName plus ".xml" first, then the same path with
        /// ".NotUploaded" appended. If neither exists, nothing is loaded.
        /// </summary>
        private void Load(string folderName = "")
        {
            _FolderName = folderName;
            string fileName = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, FileName + ".xml" }, 0);
            if (!System.IO.File.Exists(fileName)) { fileName = fileName + ".NotUploaded"; }
            if (System.IO.File.Exists(fileName))
            {
                System.IO.StreamReader fileReader = new System.IO.StreamReader(fileName);
                string data = fileReader.ReadToEnd();
                fileReader.Close();
                fileReader.Dispose();
                FromXML(data);
            }
        }


        /// <summary>
        /// Tags may arrive in any order. A nested File element is parsed recursively into this same
        /// object.
        /// </summary>
        private void FromXML(string data)
        {
            string tag = String.Empty;
            string value = String.Empty;
            string base64 = String.Empty;

            // The BASE64 text is collected and written after the loop, once a Name tag has set the
            // data file name.
            while (data.Length > 2)
            {
                data = XML.Parse(data, out tag, out value);
                switch (tag)
                {
                    case "File":
                        FromXML(value);
                        break;

                    case "JobNo":
                        JobNo = value;
                        break;

                    case "EventFileName":
                        EventFileName = value;
                        break;

                    case "Name":
                        // If BASE64 came before this Name, the bytes are written and saved under
                        // the file name in effect before this tag. They are written again under
                        // the new name after the loop, because base64 is not cleared here.
                        if (!string.IsNullOrEmpty(_FileName) && base64 != "") { Value = System.Convert.FromBase64String(base64); Save(_FolderName); }
                        _ActualFileName = value;
                        // For "C:\docs\a.jpg", EventFileName and _FileName become "a.jpg", while
                        // _ActualFileName keeps the whole string.
                        string[] fileNames = value.Split(new char[] { '\\' }, StringSplitOptions.None);
                        _EventFileName = fileNames[fileNames.Length - 1];
                        _FileName = _EventFileName;
                        break;

                    case "ActualFileName":
                        ActualFileName = value;
                        break;

                    case "EventXML":
                        _EventXML = value;
                        break;

                    case "MD5":
                        _MD5 = value;
                        break;

                    case "BASE64":
                        base64 = value;
                        break;

                    default:
                        Debug.Output("FileHandler: FromXML: " + Constants.UnknownXML + tag);
                        break;
                }
            }

            if (!string.IsNullOrEmpty(base64)) { Value = System.Convert.FromBase64String(base64); base64 = ""; }
        }

        /// <summary>
        /// The metadata is written to FileName plus ".xml". detailType selects ToXML's full File
        /// record (true) or its event form (false). When SetForUpload is false,
        /// AwaitingUploadString is appended to the path.
        /// </summary>
        public void Save(string folderName = "", bool detailType = true, bool SetForUpload = true)
        {
            _FolderName = folderName;
            string fileName = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, FileName + ".xml" }, 1);

            // 12-04-2023 - for some reason the XML data file needs to be saved before whole XML/base64 combination.
            if (!SetForUpload) { fileName = fileName + Constants.AwaitingUploadString; }
            System.IO.StreamWriter stream = new System.IO.StreamWriter(fileName, false);
            stream.Write(ToXML("", detailType));
            stream.Close();

            // 21-09-2024 - adding in image file saves for multiple image upload.
            if (FileNames != null)
            {
                if (FileNames.Length > 0)
                {
                    foreach (string f in FileNames)
                    {
                        string pFile = f;
                        string[] splService = f.Split(new char[] { '\\' });
                        if (splService.Length > 0) { pFile = splService[splService.Length - 1]; }

                        if (pFile != FileName)
                        {
                            _FileName = pFile;
                            _ActualFileName = f;
                            string fileName_ = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, pFile + ".xml" }, 1);
                            System.IO.StreamWriter stream_ = new System.IO.StreamWriter(fileName_, false);
                            stream_.Write(ToXML("", detailType));
                            stream_.Close();
                            // File.Copy throws when the target exists, so the freshly written file
                            // is deleted first. Each extra name then receives a byte copy of the
                            // main metadata file.
                            if (File.Exists(fileName_)) { File.Delete(fileName_); }
                            // now copy the already saved main file to a new file name. 
                            if (File.Exists(fileName)) { File.Copy(fileName, fileName_); }
                        }
                    }
                }
            }
        }

        // 12-04-2023 - for some reason the XML data file needs to be saved before whole XML/base64 combination. This moves the separate files into one file.
        public void SetForUpload()
        {
            // The awaiting file is renamed to the plain name only when no plain metadata file
            // already exists.
            string fileName = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, FileName + ".xml" }, 1);
            if (!System.IO.File.Exists(fileName))
            {
                string s = fileName + Constants.AwaitingUploadString;
                if (System.IO.File.Exists(s)) { System.IO.File.Move(s, fileName); }
            }
        }

        public string JobNo { get { return _JobNo; } set { _JobNo = value; } }
        public string EventFileName { get { return _EventFileName; } set { _EventFileName = value; } }

        /// <summary>
        /// The image data in byte array form or empty list if the image doesn't exist
        /// </summary>
        public byte[] Value
        {
            // Returns null when the data file is missing. Otherwise it returns all of its bytes
            // and updates the cached size.
            get
            {
                byte[] data = null;

                string FilePathAndName = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, FileName }, 1);
                if (File.Exists(FilePathAndName))
                {
                    FileStream fits = new FileStream(FilePathAndName, FileMode.Open, FileAccess.Read);

                    data = new byte[fits.Length];
                    _FileSize = (int)fits.Length;
                    fits.Read(data, 0, (int)fits.Length);
                    fits.Close();
                }
                return data;
            }
            // A null value writes nothing. FileMode.Create overwrites any existing file, and write
            // errors are logged rather than thrown.
            set
            {
                if (value != null)
                {
                    string tempFileNameAndPath = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, _FileName }, 1);

                    try
                    {
                        FileStream Stream = new FileStream(tempFileNameAndPath, FileMode.Create, FileAccess.Write);
                        Stream.Write(value, 0, value.Length);
                        Stream.Close();
                    }
                    catch (Exception e)
                    {
                        ConfigMetaData.LastUploadStatus.AddMessage("File Handling Error: " + e.Message + ": " + e.StackTrace, _FileName, 2);
                    }
                }
            }
        }

        /// <summary>
        /// With OutputFileData true, it writes a File block in which MD5 and JobNo appear only when
        /// non-empty. Otherwise it writes bare JobNo, MD5, EventFileName and EventXML elements,
        /// each emitted even when empty, with no enclosing element.
        /// </summary>
        public string ToXML(string Offset = "", bool OutputFileData = false)
        {
            string xml = string.Empty;
            if (OutputFileData) 
            { 
                xml += Offset + "<File>\n";

                if (FileNames != null)
                {
                    if (FileNames.Length > 0)
                    {
                        xml += Offset + "\t<Name>" + FileNames[0] + "</Name>\n"; // Just use the fist filename to save to the server. Not sure there are any other images. Would be weird to have more than one.
                    }
                    else
                    {
                        xml += Offset + "\t<Name>" + _FileName + "</Name>\n";
                    }
                }
                else
                {
                    xml += Offset + "\t<Name>" + _FileName + "</Name>\n";
                }

                // An empty _ActualFileName falls back to _FileName, so the element is always
                // present.
                if (String.IsNullOrEmpty(_ActualFileName)) { xml += Offset + "\t<ActualFileName>" + _FileName + "</ActualFileName>\n"; } else { xml += Offset + "\t<ActualFileName>" + _ActualFileName + "</ActualFileName>\n"; }
                if (!string.IsNullOrEmpty(_MD5)) { xml += Offset + "\t<MD5>" + _MD5 + "</MD5>\n"; }
                if (!string.IsNullOrEmpty(_JobNo)) { xml += Offset + "\t<JobNo>" + _JobNo + "</JobNo>\n"; }
                xml += Offset + "</File>\n";
            }
            else
            {
                xml += Offset + "\t<JobNo>" + JobNo + "</JobNo>\n";
                xml += Offset + "\t<MD5>" + _MD5 + "</MD5>\n";
                xml += Offset + "\t<EventFileName>" + EventFileName + "</EventFileName>\n";
                xml += Offset + "\t<EventXML>\n" + EventXML + "\t</EventXML>\n";
            }
            return xml;
        }

        public string FileName
        {
            get
            { return _FileName;}
            // "a\b\c.jpg" is stored as "c.jpg". Forward slashes are kept, and a null value throws.
            set
            {
                string v = value;
                if (v.Contains('\\'))
                {
                    // its a bit mixed up here, but this removes up until the last fileseperator to isolate the filename
                    string[] parts = v.Split(new char[] { '\\' }, StringSplitOptions.None);
                    v = parts[parts.Length - 1];
                }
                _FileName = v;
            }
        }

        /// <summary>
        /// XmlSerializer maps each Name element to one array entry. The array stays null unless the
        /// serializer or a caller sets it.
        /// </summary>
        [XmlElement("Name")]
        public string[] FileNames { get; set; } // New data strucutre for handling multiple images for a single event. NOT used for the offline database - ONLY Server Uploading! For server uploading this gets combined into a string for the FileName.

        /// <summary>
        /// The event XML is UTF-8 encoded and the data bytes are converted to base64, and both are
        /// passed with the job and event file name. A null _EventXML or a missing data file makes a
        /// conversion throw.
        /// </summary>
        public string Upload(string FileDescription = "Courtesy Car Customer Agreement")
        {
            string xml = System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(_EventXML));
            return KeyServerInterface.UploadPDF(_JobNo, System.Convert.ToBase64String(Value), xml, _EventFileName, FileDescription, false);
        }

        /// <summary>
        /// The folder defaults to Constants.DocumentsFolder, and paths are built by joining that
        /// folder with _FolderName.
        /// </summary>
        public FileHandler() { _FolderName = Constants.DocumentsFolder; }

        /// <summary>
        /// For "docs/reports/a.xml", _FileName becomes "a.xml" and the folder "docs/reports", split
        /// at whichever separator comes last. A path with no separator makes Substring throw.
        /// </summary>
        public FileHandler(string FullFileNameAndPath)
        {
            string[] s = FullFileNameAndPath.Split(new char[] { '\\', '/' }, StringSplitOptions.None);
            _FileName = s[s.Length - 1];

            if (FullFileNameAndPath.LastIndexOf("\\") > FullFileNameAndPath.LastIndexOf("/")) { _FolderName = FullFileNameAndPath.Substring(0, FullFileNameAndPath.LastIndexOf("\\")); }
            else { _FolderName = FullFileNameAndPath.Substring(0, FullFileNameAndPath.LastIndexOf("/")); }

            string data = new System.IO.StreamReader(FullFileNameAndPath).ReadToEnd();
            FromXML(data);
        }

        /// <summary>
        /// _FileName is not set here, so the decoded data is written under the default timestamp
        /// name and then saved with the full File record.
        /// </summary>
        public FileHandler(string data, string xml, string jobNo, string fileName, string folderName = "")
        {
            _FolderName = folderName;
            _EventXML = xml;
            _JobNo = jobNo;
            _EventFileName = fileName;

            Value = System.Convert.FromBase64String(data);
            Save(_FolderName);
        }

        /// <summary>
        /// Same as the base64 overload, except that it saves the event form and may save as
        /// awaiting upload.
        /// </summary>
        public FileHandler(byte[] data, string xml, string jobNo, string fileName, string folderName = "", bool SetForUpload = true)
        {
            _FolderName = folderName;
            _EventXML = xml;
            _JobNo = jobNo;
            _EventFileName = fileName;

            Value = data;
            Save(_FolderName, false, SetForUpload);
        }

        public FileHandler(string data, string folderName = "")
        {
            _FolderName = folderName;
            // Data is treated as a file name only when it is under 100 characters and that file
            // exists in the folder. Otherwise it is treated as content.
            if (data.Length < 100 && System.IO.File.Exists(Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, data }, 0)))
            {
                _FileName = data;
                // For "IMG_1.jpg.xml", the fourth character from the end is '.', so the name
                // becomes "IMG_1.jpg".
                if (_FileName.Substring(_FileName.Length - 4, 1) == ".") { _FileName = _FileName.Substring(0, _FileName.LastIndexOf(".")); }
                _ActualFileName = data;
                Load(_FolderName);
            }
            else
            {
                // Content of 25 characters or fewer that is not an existing file is ignored. Text
                // containing BASE64 or MD5 tags is parsed and saved. Other text without an Event
                // tag is decoded as raw base64 and written as the data file.
                if (data.Length > 25)
                {
                    if (data.Contains("<BASE64>") || data.Contains("<MD5>")) { FromXML(data); Save(_FolderName); }
                    else
                    { 
                        if (!data.Contains("<Event>")) { Value = System.Convert.FromBase64String(data); }
                    }
                    data = "";
                }
            }
        }

        /// <summary>
        /// The bytes are written under the default timestamp name, and no metadata file is created.
        /// </summary>
        public FileHandler(byte[] data, string folderName = "")
        {
            _FolderName = folderName;
            Value = data;
        }

        /// <summary>
        /// The data file is removed only when the flag is true. The awaiting-upload variant is
        /// deleted only if the plain metadata file existed.
        /// </summary>
        public void Delete(bool DeleteFileAsWell = false)
        {
            string fileName = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, FileName }, 1);
            if (DeleteFileAsWell)
            {
                if (System.IO.File.Exists(fileName)) { System.IO.File.Delete(fileName); }
            }
            string fileNameMeta = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, FileName + ".xml" }, 1);
            if (System.IO.File.Exists(fileNameMeta))
            {
                System.IO.File.Delete(fileNameMeta);
                System.IO.File.Delete(fileNameMeta + Constants.AwaitingUploadString);
            }
        }

        [XmlElement("BASE64")]
        public string Base64
        {
            get
            {
                // The existence check uses _ActualFileName, while Value reads the file named by
                // FileName. A missing file gives an empty string.
                if (System.IO.File.Exists(Constants.GetFullPath(new string[] { Constants.DocumentsFolder, _FolderName, _ActualFileName }, 0)))
                {
                    return System.Convert.ToBase64String(Value);
                }
                return "";
            }
            set
            {
                // The decoded bytes are held until the FolderName setter writes them to disk.
                _Base64 = System.Convert.FromBase64String(value);
            }
        }
    }
}
