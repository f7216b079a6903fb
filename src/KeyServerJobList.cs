/*
 * Holds a list of KeyServerJob objects built from server XML or delimited text, filters it, writes
 * it back as XML and caches it as an AES-encrypted XML file. The static members keep the last
 * fetched jobs and estimate lists, with their refresh times, in shared state on
 * KeyServerInterface; Load and DeleteCache update that state as side effects. The GetJobsList,
 * GetJobsListAsync and GetEstimateList wrappers adjust defaults before calling the server
 * interface. Disposing a list disposes every job it holds, including jobs it shares with a list
 * returned by FilterBy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Android.Util;

namespace uk.co.RenbeFen
{
    public class KeyServerJobList : List<KeyServerJob>, IDisposable
    {
        #region Fields (2)

        private bool disposed = false;
        /// <summary>
        /// Set to the construction time, then replaced by an UpdatedDate XML element or, after
        /// Load, by the cache file's last write time.
        /// </summary>
        DateTime _UpdatedDate = DateTime.Now;

        #endregion Fields

        #region Properties (2)

        public string Caption { get; set; }

        public bool AlternateView { get; set; }

        #endregion Properties

        #region Constructors (2)

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild the list in Load.
        /// </summary>
        public KeyServerJobList() : base() { }

        public KeyServerJobList(string data, bool IsXML, bool isEstimate = false, bool SkipPhotos = false)
        {
            if (IsXML)
            {
                // XML.Parse consumes one element and returns the remaining text, and the loop
                // stops once two characters or fewer are left. Jobs from a nested KeyServerJobList
                // element are flattened into this list.
                while (data.Length > 2)
                {
                    string element;
                    string content;
                    data = XML.Parse(data, out element, out content);

                    if (element != null)
                        switch (element)
                        {
                            // JobsListJob and KeyServerJob elements are both read as a single job.
                            case "JobsListJob": Add(new KeyServerJob(content, true, isEstimate, SkipPhotos)); break;
                            case "UpdatedDate": _UpdatedDate = InterfaceLayer.SystemUtils.StringToDateTime(content); break;
                            case "Caption":
                                Caption = content;
                                break;
                            case "KeyServerJob": Add(new KeyServerJob(content, true, isEstimate, SkipPhotos)); break;
                            case "KeyServerJobList": AddRange(new KeyServerJobList(content, true, isEstimate, SkipPhotos)); break;
                            default:
                                Debug.Output("KeyServerJobList: " + Constants.UnknownXML + element);
                                break;
                        }
                    else
                        Debug.Output("KeyServerJobList: " + Constants.UnknownXML + element);
                }
            }
            else
            {
                // Records end in |EOR plus a line ending; \r\n is replaced before \n and \r so no
                // stray break is left. Each pipe becomes one field separator, and the quoted forms
                // are replaced first so the quotes around a delimiter vanish with it. Example:
                // 'A'|'B'|EOR\n becomes 'A, a field separator, B', then the record separator. The
                // quotes at the record's two ends remain.
                data = data.Replace("|EOR\r\n", "ﾘ");
                data = data.Replace("|EOR\n", "ﾘ");
                data = data.Replace("|EOR\r", "ﾘ");
                data = data.Replace("'|'", "ﾙ");
                data = data.Replace("'|", "ﾙ");
                data = data.Replace("|'", "ﾙ");
                data = data.Replace("|", "ﾙ");

                string[] lines = data.Split('ﾘ');

                // Empty records, such as the one after the final terminator, are skipped.
                foreach (string line in lines)
                    if (line != "")
                    {
                        KeyServerJob job = new KeyServerJob(line, false, isEstimate);
                        if (job != null) Add(job);
                    }
            }
        }

        #endregion Constructors

        #region Methods (5)

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposes and removes jobs from the front until none remain; the disposed flag stops a
        /// second call from doing this again.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing && !disposed)
            {
                while (Count > 0)
                {
                    this[0].Dispose();
                    Remove(this[0]);
                }
            }

            disposed = true;
        }

        /// <summary>
        /// Exact, case-sensitive match. The first job with that number is returned, or null if
        /// there is none.
        /// </summary>
        public KeyServerJob FindByJobNo(string jobNo)
        {
            foreach (KeyServerJob j in this)
                if (j.JobNo == jobNo)
                    return j;
            return null;
        }

        /// <summary>
        /// filterType defines which items are included:
        /// 0 = Disabled (all items returned),
        /// 1 = Standard Job List (specific jobs are returned),
        /// 2 = Accounts, all jobs relating to NETT sales.
        /// </summary>
        public KeyServerJobList FilterBy(int filterType, string filterField, string filterValue, EmployeeListEmployee employee = null)
        {
            // Returns a new list. filterType values other than 0, 1 and 2 keep every job before
            // the field filter is applied.
            KeyServerJobList result = new KeyServerJobList();

            foreach (KeyServerJob item in this)
            {
                bool addIt = true;
                switch (filterType)
                {
                    case 0: addIt = true; break;
                    // For type 1, a logged-in user sees every job. Otherwise an employee is
                    // required, and an employee without CanNonRev loses non-revenue jobs. Two
                    // rules then apply whatever was decided: a job due in after today is dropped
                    // unless ClockOnEarly is set, and a collected job is always dropped.
                    case 1:
                        if (ConfigMetaData.LoggedIn)
                            addIt = true;
                        else if (employee == null)
                            addIt = false;
                        else if (employee != null && !employee.CanNonRev && item.IsNonRev)
                            addIt = false;

                        if (ConfigMetaData.LoggedIn)
                            addIt = true;

                        if ((item.DueInDate.Date <= DateTime.Today) == false && !item.ClockOnEarly) addIt = false; // Not yet due in, unless clocked on early
                        if (item.Collected) addIt = false; // Vehicle has been collected, so this job shouldn't appear in this list.
                        break;
                    case 2:
                        if (item.IsNonRev) addIt = false;
                        break;
                }
                // The field filter is a case-insensitive substring test on KeyTag, RegNo or JobNo.
                // Any other field name leaves the decision unchanged, and an empty filterValue
                // matches every job. Example: RegNo with ab1 keeps a job whose registration is
                // XAB12.
                if (addIt)
                    if (!string.IsNullOrEmpty(filterField))
                        switch (filterField)
                        {
                            case "KeyTag": addIt = (item.KeyTag.ToUpper().Contains(filterValue.ToUpper())); break;
                            case "RegNo": addIt = (item.VehicleRegNo.ToUpper().Contains(filterValue.ToUpper())); break;
                            case "JobNo": addIt = (item.JobNo.ToUpper().Contains(filterValue.ToUpper())); break;
                        }

                if (addIt)
                {
                    KeyServerJob newItem = new KeyServerJob(item);
                    // The result holds the same job objects as this list, so disposing the
                    // filtered list disposes them here too.
                    result.Add(item);
                }
            }

            return result;
        }

        public string ToXML(string Offset = "", bool StripKnownContent = false)
        {
            string result = string.Empty;

            // An empty list produces an empty string, with no enclosing element at all. Each child
            // line is indented one tab deeper than Offset.
            if (this.Count > 0)
            {
                result = result + Offset + "<KeyServerJobList>\n";

                result = result + Offset + "\t<UpdatedDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_UpdatedDate) + "</UpdatedDate>\n";
                if (Caption != null) result = result + Offset + "\t<Caption>" + Caption.ToString() + "</Caption>\n";

                foreach (KeyServerJob item in this)
                    result += item.ToXML(Offset + "\t", StripKnownContent);

                result = result + Offset + "</KeyServerJobList>\n";
            }

            return result;
        }

        #endregion Methods

        /// <summary>
        /// Any existing file is deleted first. The list is then XML-serialized into memory, with
        /// KeyServerJob's Events member ignored, and AES-encrypted into the file. Because
        /// XmlSerializer writes only the items of a collection type, Caption, AlternateView and
        /// UpdatedDate are not stored. Any exception is reported and the method returns false.
        /// </summary>
        public bool Save(string FileName)
        {
            bool success = false;
            try
            {
                string PathToFile = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName });

                if (File.Exists(PathToFile)) File.Delete(PathToFile);

                using (MemoryStream m = new MemoryStream())
                {
                    var attrs = new XmlAttributes() { XmlIgnore = true };
                    var overrides = new XmlAttributeOverrides();
                    overrides.Add(typeof(KeyServerJob), "Events", attrs);

                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(KeyServerJobList), overrides);
                    xmlSerializer.Serialize(m, this);
                    // Rewinds so that encryption reads the serialized bytes from the start.
                    m.Position = 0;

                    using (FileStream fileStream = new FileStream(PathToFile, FileMode.Create))
                    {
                        Encryption.AES.Encrypt(m, fileStream, Certificates.GetAESKey());

                        fileStream.Close();
                    }
                    m.Close();
                    // success is set only after both streams have finished without an exception.
                    success = true;
                }
            }
            catch (Exception ex)
            {
                KeyServerInterface.ParseException(ex, "KeyServerJobList: Save");

                Debug.Output("KeyServerJobList: Load: Error: " + ex.Message);
            }

            return success;
        }

        /// <summary>
        /// Returns null when the file is missing or when decryption or deserialization fails. The
        /// serializer overrides must match those used by Save so that the same shape is read back.
        /// </summary>
        public static KeyServerJobList Load(string FileName)
        {
            KeyServerJobList result = null;
            string PathToFile = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName });

            if (File.Exists(PathToFile))
                try
                {
                    using (MemoryStream m = new MemoryStream())
                    using (FileStream fileStreamToLoad = new FileStream(PathToFile, FileMode.Open, FileAccess.Read))
                    {
                        Encryption.AES.Decrypt(fileStreamToLoad, m, Certificates.GetAESKey());
                        m.Position = 0;

                        var attrs = new XmlAttributes() { XmlIgnore = true };
                        var overrides = new XmlAttributeOverrides();
                        overrides.Add(typeof(KeyServerJob), "Events", attrs);

                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(KeyServerJobList), overrides);

                        overrides = null;
                        result = (KeyServerJobList)xmlSerializer.Deserialize(m);

                        FileInfo fileInfo = new FileInfo(PathToFile);
                        // The list's time comes from the file's timestamp. The loaded list and
                        // that time become the shared cached jobs list on KeyServerInterface, even
                        // when FileName names some other cache.
                        result.UpdatedDate = fileInfo.LastWriteTime;

                        KeyServerInterface.LastJobsListRefresh = result.UpdatedDate;
                        KeyServerInterface.LastJobsList = result;
                    }
                }
                catch (Exception ex)
                {
                    KeyServerInterface.ParseException(ex, "KeyServerJobList: Load");

                    Debug.Output("KeyServerJobList: Load: Error: " + ex.Message);
                }
            return result;
        }

        /// <summary>
        /// Deleting the jobs-list cache also clears the shared jobs list and its refresh time, then
        /// fetches a fresh list at once on the calling thread. Deleting the estimate cache only
        /// clears the shared estimate list and its time.
        /// </summary>
        public static void DeleteCache(string FileName)
        {
            string PathToFile = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName });
            if (File.Exists(PathToFile)) File.Delete(PathToFile);

            if (FileName == Constants.KeyServerJobListFileName)
            {
                LastAvailableJobsList = null;
                LastJobsListRefresh = DateTime.MinValue;
                KeyServerInterface.GetJobsList(Constants.NetworkTimeOut, ConfigMetaData.CurrentWorkshopId); // Cache the new Jobs List
            }

            if (FileName == Constants.KeyServerEstimateListFileName)
            {
                LastAvailableEstimateList = null;
                LastEstimateListRefresh = DateTime.MinValue;
            }
        }


        // Get Job Lists

        public static KeyServerJobList LastAvailableJobsList
        {
            // These static properties only pass through to the shared fields on
            // KeyServerInterface; nothing is stored on this class.
            get { return KeyServerInterface.LastJobsList; }
            set { KeyServerInterface.LastJobsList = value; }
        }

        public static DateTime LastJobsListRefresh
        {
            get { return KeyServerInterface.LastJobsListRefresh; }
            set { KeyServerInterface.LastJobsListRefresh = value; }
        }

        public static KeyServerJobList LastAvailableEstimateList
        {
            get { return KeyServerInterface.LastEstimateList; }
            set { KeyServerInterface.LastEstimateList = value; }
        }

        public static DateTime LastEstimateListRefresh
        {
            get { return KeyServerInterface.LastEstimateListRefresh; }
            set { KeyServerInterface.LastEstimateListRefresh = value; }
        }



        // Get List - Wrapper, for dupe calls
        public static KeyServerJobList GetJobsList(int timeout = 31415927, string WorkshopId = "-2")
        {
            // The default -2 means the current workshop, and 0, whether passed in or taken from
            // the current workshop, becomes -1. A timeout left at its default of 31415927 is sent
            // as 314159. Example: GetJobsList() with current workshop 0 calls
            // KeyServerInterface.GetJobsList(314159, "-1").
            if (WorkshopId == "-2") WorkshopId = ConfigMetaData.CurrentWorkshopId;
            if (WorkshopId == "0") WorkshopId = "-1";

            KeyServerJobList result = null;

            if (timeout == 31415927)
            {
                result = KeyServerInterface.GetJobsList(314159, WorkshopId);
            }
            else
            {
                result = KeyServerInterface.GetJobsList(timeout, WorkshopId);
            }

            return result;
        }

        public static System.Threading.Tasks.Task<KeyServerJobList> GetJobsListAsync(int timeout = 31415927)
        {
            // Each call makes a new completion source and starts a new background thread, so
            // nothing is shared between calls. RunContinuationsAsynchronously keeps awaiting code
            // from running inline on that thread when the result is set.
            System.Threading.Tasks.TaskCompletionSource<KeyServerJobList> task = null;

            if (task == null)
            {
                task = new System.Threading.Tasks.TaskCompletionSource<KeyServerJobList>(System.Threading.Tasks.TaskCreationOptions.RunContinuationsAsynchronously);
                // IsBackground lets the process exit without waiting for this thread.
                System.Threading.Thread taskThread = new System.Threading.Thread(GetJobsListAsyncGetter) { IsBackground = true };
                taskThread.Start(Tuple.Create(task, timeout));
            }

            return task.Task;
        }

        static void GetJobsListAsyncGetter(object loadSavedJobsTask)
        {
            // The marker 31415927 is passed on as it is; the server call treats it as "no timeout
            // given".
            var args = (Tuple<System.Threading.Tasks.TaskCompletionSource<KeyServerJobList>, int>)loadSavedJobsTask;
            System.Threading.Tasks.TaskCompletionSource<KeyServerJobList> task = args.Item1;
            int timeout = args.Item2;

            // Unlike GetJobsList, the workshop is fixed at -1 and the current workshop setting is
            // not consulted.
            KeyServerJobList result = KeyServerInterface.GetJobsList(timeout, "-1");

            if (task != null) task.SetResult(result);
        }


        public static KeyServerJobList GetEstimateList(int timeout = 31415927)
        {
            KeyServerJobList result = null;

            // Uses the same default mapping as GetJobsList: 31415927 is sent as 314159, and any
            // other value is sent unchanged.
            if (timeout == 31415927)
            {
                result = KeyServerInterface.GetEstimateList(314159);
            }
            else
            {
                result = KeyServerInterface.GetEstimateList(timeout);
            }

            return result;
        }
        /// <summary>
        /// Load also sets this from the cache file's write time, and that value then feeds
        /// LastJobsListRefresh.
        /// </summary>
        public DateTime UpdatedDate
        {
            get { return _UpdatedDate; }
            set { _UpdatedDate = value; }
        }
    }
}
