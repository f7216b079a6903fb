/*
 * Keeps a list of queued calls loaded from one folder under the documents folder, plus flags
 * summarising the last upload pass. PopulateQueuedCalls creates the folder if needed and loads
 * each file in it through QueuedCall.Load, logging files that fail. UploadList runs each call's
 * Execute and calls Delete on those that return true. It records failures in ErrorHappened and
 * calls that are not yet due in UploadedSomething. Both loops stop early when the cancellation
 * token is signalled, and both report progress through MainMenuIcon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace uk.co.RenbeFen
{
    public class QueuedCallList : List<QueuedCall>
    {
        public string FolderName { get; set; }

        public bool ErrorHappened { get; set; }
        public bool UploadedSomething { get; set; }

        public QueuedCallList()
        {
        }

        public QueuedCallList(string folderName, bool uploadingImages = false, CancellationToken cancelToken = default)
        {
            this.FolderName = folderName;
            PopulateQueuedCalls(uploadingImages, cancelToken);
        }

        /// <summary>
        /// Loaded calls are appended to whatever the list already holds; nothing is cleared first.
        /// </summary>
        public void PopulateQueuedCalls(bool uploadingImages = false, CancellationToken cancelToken = default)
        {
            string path = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, this.FolderName });
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            var files = System.IO.Directory.EnumerateFiles(path + "/", "*.*").ToList();
            if (files != null)
            {
                string name = "";

                foreach (string f in files)
                {
                    if (cancelToken.IsCancellationRequested) { Debug.Output("Image upload was cancelled before or during the Preparing Queued Calls List stage."); return; }
                    if (uploadingImages)
                    {
                        MainMenuIcon.Navigation.Progress.ShowAsync(true);
                        MainMenuIcon.OutputProgressMessage("Preparing Queue " + files.IndexOf(f) + "/" + files.Count().ToString());
                    }
                    try
                    {
                        // Only the file name after the last '/' is passed to QueuedCall.Load. A
                        // file that fails to load is logged below and not added.
                        name = f.Substring(f.LastIndexOf("/") + 1);
                        QueuedCall qc = QueuedCall.Load(name);
                        Add(qc);
                    }
                    catch (Exception e)
                    {
                        ConfigMetaData.LastUploadStatus.AddMessage("QueuedCallList; PopulateQueuedCalls: Error loading file " + name + ", " + e.Message + ", " + e.StackTrace);
                    }
                    // Progress uses the file's position in the list, so four files report 0, 0.25,
                    // 0.5 and 0.75.
                    MainMenuIcon.OutputProgressPercent((float)files.IndexOf(f) / (float)files.Count());
                }
            }
        }

        /// <summary>
        /// Returns the counter after the last processed call. A caller can pass it as
        /// CurrentFileCount when uploading another list, so numbering and progress continue.
        /// </summary>
        public int UploadList(int TotalFilesToUpload = 0, int CurrentFileCount = 1, CancellationToken cancelToken = default)
        {
            // Only ErrorHappened is reset per pass; UploadedSomething keeps its earlier value
            // unless some call's Execute returns false.
            ErrorHappened = false;
            int UFC = CurrentFileCount;
            foreach (QueuedCall qc in this)
            {
                if (cancelToken.IsCancellationRequested) { Debug.Output("Image upload was cancelled during the Uploading Queued Files stage."); break; }

                MainMenuIcon.OutputProgressMessage("Processing Queue " + UFC.ToString() + "/" + TotalFilesToUpload.ToString());

                try
                {
                    if (qc.Execute())
                    {
                        // Return is TRUE, it was executed sucessfully
                        qc.Delete();
                    }
                    else
                    {
                        // Returns FALSE either caos its failed, or its simply not time to upload yet.  If it failed it returns "ErrorHappened" = true;
                        if (qc.ErrorHappened)
                        {
                            ErrorHappened = true;
                            // A later call that is merely not due sets UploadedSomething back to
                            // true, so its final value follows the last call whose Execute
                            // returned false.
                            UploadedSomething = false;
                        }
                        else
                        {
                            UploadedSomething = true;   // Not failed, just not due to upload yet, so it is waiting
                        }
                    }
                }
                catch (Exception e)
                {
                    ErrorHappened = true;
                    // A call that throws is not deleted.
                    KeyServerInterface.ParseException(e, "Uploader Daemon: Queued Call: " + qc.SelectedJob.JobNo + ": " + qc.FriendlyName + " failed with error");

                }
                UFC++;
                MainMenuIcon.OutputProgressPercent((float)UFC / TotalFilesToUpload);

            }
            return UFC;
        }

       

    }
}
