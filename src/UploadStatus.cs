/*
 * Collects timestamped log notes for an upload run and keeps the highest severity seen. It
 * persists them as XmlSerializer output, either AES-encrypted in the preferences folder or
 * uploaded to the key server as a text file. AddMessage records anything only while
 * ConfigMetaData.LogToServer is on, and UploadLogToKeyserver skips the upload and reports success
 * when it is off. Save and Load round-trip the whole object through the same serializer. Load
 * copies the result into this instance through Assign, so existing references see the loaded data.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace uk.co.RenbeFen {

    public class UploadStatus {
        /// <summary>
        /// AddMessage only ever raises this value, never lowers it; Assign may set it to any stored
        /// value.
        /// </summary>
        public int UploadErrorLevel; // 0 no problems 1 someproblems 2 significant problems
        public bool IsLoading = false;
        /// <summary>
        /// The constructor overwrites MinValue with the creation time; DateFinished stays MaxValue
        /// until UploadCompleted runs.
        /// </summary>
        public System.DateTime DateStarted = System.DateTime.MinValue;
        public System.DateTime DateFinished = System.DateTime.MaxValue;
        private List<NotesListNote> _MessageList = new List<NotesListNote>();

        public UploadStatus() {
            DateStarted = System.DateTime.Now;
        }

        /// <summary>
        /// Append a message to the message list for the upload status,adjust UploadErrorLevel to the maximum.
        /// </summary>
        public void AddMessage(string Message, string FullFileName = "", int Level = 0) {
            if (ConfigMetaData.LogToServer) {
                var noteType = "M";

                // Levels above 2 keep note type M but still raise UploadErrorLevel; for example
                // Level 3 sets it to 3.
                switch (Level) {
                    case 0:
                        noteType = "M";
                        break;
                    case 1:
                        noteType = "S";
                        break;
                    case 2:
                        noteType = "C";
                        break;
                    default:
                        break;

                }
                if (UploadErrorLevel < Level) {
                    UploadErrorLevel = Level;
                }
                var note = new NotesListNote();
                note.FullFileName = FullFileName;
                note.NoteText = Message;
                note.NoteType = noteType;
                note.NoteDate = System.DateTime.Now;
                note.FullFileName = InterfaceLayer.SystemSettings.DeviceUserName();
                _MessageList.Add(note);
            }
        }

        public void UploadCompleted() {
            DateFinished = System.DateTime.Now;
        }

        public List<NotesListNote> MessageList { get => _MessageList; set => _MessageList = value; }

        /// <summary>
        /// Upload the UploadStatus as a text file to the keyserver.
        /// </summary>
        public bool UploadLogToKeyserver() {
            var result = false;
            if (ConfigMetaData.LogToServer) {
                var j = new KeyServerJob();
                j.JobNo = Constants.LogToServerFolder;
                // The identification note is level 1, so an uploaded log always has
                // UploadErrorLevel of at least 1, and because it is added before serialising it is
                // part of the uploaded text.
                AddMessage("UploadLogToKeyServer: IDENTMessage: \nRenbeFen Version: " + InterfaceLayer.SystemUtils.AppVersion + "\nRenbeFen Build: " + InterfaceLayer.SystemUtils.AppBuild + "\nDeviceId: " + InterfaceLayer.SystemSettings.DeviceUniqueIdentifier() + "\nDevice Name: " + InterfaceLayer.SystemSettings.DeviceName() + "\n Device OS Version: " + InterfaceLayer.SystemSettings.OSVersion + "\n", "", 1);
                // Serialising through a StringWriter declares utf-16 in the XML header, so the
                // declaration is rewritten to utf-8 for the byte form sent to the server.
                byte[] fileData = InterfaceLayer.Parse.ToByteArray(ToXML().Replace("encoding=\"utf-16\"", "encoding=\"utf-8\""));
                // The file is named after the start time with a .txt ending and filed under the
                // log job number; only an empty response string counts as success.
                if (KeyServerInterface.UploadFile(j, fileData, InterfaceLayer.SystemSettings.DeviceUniqueIdentifier(), DateStarted.ToString(Constants.ImageFilenameFormat), "Log File", DateStarted.ToString(Constants.ImageFilenameFormat) + ".txt") == "") {
                    result = true;
                }
            } else { result = true; }
            return result;
        }

        /// <summary>
        /// Generate a ToXML() string for the UploadStatus instance.
        /// </summary>
        public string ToXML() {
            // XmlSerializer writes the public fields and properties, including IsLoading and
            // MessageList, so the private list is reached through its property.
            var s = new XmlSerializer(typeof(UploadStatus));
            var retval = "";
            using (var writer = new StringWriter()) {
                s.Serialize(writer, this);
                retval = writer.ToString();
            }
            return retval;
        }

        /// <summary>
        /// Save the message list to the device preferences folder using the Constants.PreferencesFolder as the path and the 
        /// string in param FileName as the file name (and adding .xml as the extension. This version uses a new file and delete
        /// the old one at the end of the process to make the file saving more resilient.
        /// </summary>
        public bool Save(string FileName) {
            var success = false;
            // Writing to a separate new- file first means an existing saved file is replaced only
            // after encryption has finished, and a failure before the move leaves the old file in
            // place.
            var tmpFullFilename = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, "new-" + FileName + ".xml" });
            var fullFilename = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName + ".xml" });
            using (var dataStore = new MemoryStream()) {
                var dataSaver = new XmlSerializer(typeof(UploadStatus));
                dataSaver.Serialize(dataStore, this);
                // Rewind so encryption reads the serialized bytes from the start.
                dataStore.Position = 0;
                using (var outstream = new FileStream(tmpFullFilename, FileMode.Create)) {
                    Encryption.AES.Encrypt(dataStore, outstream, Certificates.GetAESKey());
                    outstream.Close();
                }
                dataStore.Close();
                if (File.Exists(fullFilename)) {
                    File.Delete(Path.Combine(fullFilename));
                }
                File.Move(tmpFullFilename, fullFilename);
                // Success is true whenever no exception is thrown; IO or encryption errors
                // propagate to the caller.
                success = true;
            }
            return success;
        }

        /// <summary>
        /// Load in the message list from the device preferences folder using the Constants.PreferencesFolder as the path, the 
        /// string in param FileName as the file name (and adding .xml as the extension.
        /// </summary>
        public bool Load(string FileName) {
            var success = false;
            // IsLoading makes a call that arrives while a load is in progress return at once
            // instead of starting a second load.
            if (!IsLoading) {
                IsLoading = true;
                var newStatus = new UploadStatus();
                // The list is cleared before the file check, so a missing file leaves an empty
                // message list with the other fields unchanged.
                MessageList.Clear();
                var fullFilename = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, FileName + ".xml" });
                if (File.Exists(fullFilename)) {
                    try {
                        using (var dataStore = new MemoryStream()) {
                            using (var instream = new FileStream(fullFilename, FileMode.Open, FileAccess.Read)) {
                                Encryption.AES.Decrypt(instream, dataStore, Certificates.GetAESKey());
                                dataStore.Position = 0;
                                var dataLoader = new XmlSerializer(typeof(UploadStatus));
                                newStatus = (UploadStatus)dataLoader.Deserialize(dataStore);
                            }
                        }
                    } catch (System.Exception) {
                        // A decryption or deserialisation failure falls back to reading the file
                        // as plain XML, which accepts files saved without encryption.
                        try {
                            using (var instream = new StreamReader(fullFilename)) {
                                var dataLoader = new XmlSerializer(typeof(UploadStatus));
                                newStatus = (UploadStatus)dataLoader.Deserialize(instream);
                            }
                        } catch (System.Exception ex) {
                            AddMessage("Exception when loading messages: " + ex.Message + ": " + ex.StackTrace, fullFilename, 2);
                        }
                    } finally {
                        // newStatus starts as a fresh instance, so even when both reads fail
                        // Assign runs and sets the dates to that instance's values.
                        if (newStatus != null) { Assign(newStatus); }
                    }
                }
                IsLoading = false;
            }
            return success;
        }

        public void Assign(UploadStatus input) {
            this.DateStarted = input.DateStarted;
            this.DateFinished = input.DateFinished;
            this.UploadErrorLevel = input.UploadErrorLevel;
            // Assign clears IsLoading itself, so the loading state ends as soon as the data is
            // copied.
            IsLoading = false;
            this._MessageList.Clear();
            // With logging off, the copied status keeps its dates and level but no messages.
            if (ConfigMetaData.LogToServer) {
                this._MessageList.AddRange(input.MessageList);
            }
        }


    }
}
