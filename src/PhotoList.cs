using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// The root element name must match the tag used by the server payload, since the XmlSerializer
	/// path in the string constructor relies on it.
	/// </summary>
	[XmlRootAttribute("AndNowForSomethingCompletelyDifferent")]
	public class PhotoList : List<Photo>
	{
		public bool UploadedSomething = false;
		public bool ErrorHappened = false;

		public PhotoList()
		{

		}

		/// <summary>
		/// Two input shapes are accepted: data containing a "&lt;Photo&gt;" tag is walked tag by
		/// tag, anything else goes through XmlSerializer.
		/// </summary>
		public PhotoList(string data, bool metadataOnly = false)
		{
			string Identifier, Value;

			// Each XML.Parse call consumes one element and returns the rest, so the loop ends once
			// two or fewer characters remain.
			if (data.Contains("<Photo>"))
			{
				// it's a live update coming in from KeyServer, so the XmlSerializer won't deserialize it unfortunately, it's XML but
				// with a marked difference from a normal PhotoList XML.
				while (data.Length > 2)
				{
					data = XML.Parse(data, out Identifier, out Value);
					if (Identifier != null)
					{
						switch (Identifier)
						{
							case "Photos":
								PhotoListFromXML(Value);
								break;
							case "Photo":
								this.Add(new Photo(Value, metadataOnly));
								break;
							case "AndNowForSomethingCompletelyDifferent":
								PhotoListFromKeyServerData(Value, metadataOnly);
								break;
							default:
								Debug.Output("NewPhotos: " + Constants.UnknownXML + Identifier);
								break;
						}
					}
					else
						Debug.Output("NewPhotos: " + Constants.UnknownXML + Identifier);
				}
			}
			else
			{
				Console.WriteLine("PhotoList: Ctor: Before Replace Windows-1252 with utf-8: " + GC.GetTotalMemory(true));
				Console.WriteLine("PhotoList: Ctor: After Replace Windows-1252 with utf-8: " + GC.GetTotalMemory(true));

				Console.WriteLine("PhotoList: Ctor: Before Memory Stream: " + GC.GetTotalMemory(true));
				// Encoding the string as UTF-8 bytes means the stream content matches what
				// XmlSerializer expects to read.
				MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(data));
				Console.WriteLine("PhotoList: Ctor: After Memory Stream: " + GC.GetTotalMemory(true));

				XmlSerializer serializer = new XmlSerializer(typeof(PhotoList));
				Console.WriteLine("PhotoList: Ctor: After Serializer Creation: " + GC.GetTotalMemory(true));

				PhotoList readData = null;
				readData = serializer.Deserialize(stream) as PhotoList;
				Console.WriteLine("PhotoList: Ctor: After Serialization: " + GC.GetTotalMemory(true));

				// Adds every deserialized photo to this list; a null result from the serializer is
				// not guarded here.
				this.Add(readData);
				Console.WriteLine("PhotoList: Ctor: After image copy over: " + GC.GetTotalMemory(true));

				readData = null;

				// Only photos flagged as estimates get the "Estimate - " prefix, so each photo is
				// prefixed at most once per load.
				foreach (Photo photo in this)
					if (photo.EstimateImage == true) // Old ones only
						photo.CategoryName = "Estimate - " + photo.CategoryName;
			}
		}

		/// <summary>
		/// Builds the list from the .xml sidecar files in a folder, pairing each with the .jpg of
		/// the same name. Old pairs and orphans are deleted from disk along the way.
		/// </summary>
		public PhotoList(string folderName, string something, bool uploadingImages = false, CancellationToken cancelToken = default(CancellationToken))
		{
			if (!Directory.Exists(folderName))
				Directory.CreateDirectory(folderName);

			// Only .xml files are enumerated, so a .jpg with no sidecar is never seen by this
			// loop.
			List<string> fileEntries = Directory.EnumerateFiles(folderName + "/", "*.xml").ToList<string>();
			if (fileEntries != null)
			{
				foreach (string xmlFileName in fileEntries)
				{
					if (!cancelToken.IsCancellationRequested)
					{
						if (uploadingImages)
						{
							MainMenuIcon.Navigation.Progress.ShowAsync(true);

							// Note: We don't know the files to upload yet because we do that in this constructor,
							// so signal we're just preparing the list.
							MainMenuIcon.OutputProgressMessage("Preparing Photo " + fileEntries.IndexOf(xmlFileName).ToString() + "/" + fileEntries.Count().ToString());
						}

						string jpgFileName = Constants.ChangeFileExtension(xmlFileName, "jpg");
						if ((File.Exists(jpgFileName)))    // if the image file actually exists
						{
							if (File.Exists(xmlFileName))
							{
								try
								{
									// Uses the offset of the last "/" in the jpg name to cut the
									// xml name; this works because both names differ only in
									// extension.
									Photo newPhoto = new Photo(xmlFileName.Substring(jpgFileName.LastIndexOf("/") + 1), false);
									if (newPhoto != null)
									{
										if (string.IsNullOrEmpty(newPhoto.JobNo))
											newPhoto.JobNo = Constants.UnknownJob;

										// limit images to a month.
										if (newPhoto.ImageCreatedDate() < DateTime.Today.AddDays(-30))
										{
											ConfigMetaData.LastUploadStatus.AddMessage("PhotoList: Creator: Job: " + newPhoto.JobNo + ", File: " + newPhoto.PhotoFileName + ", Caption: " + newPhoto.Caption + ", Notes: " + newPhoto.Notes + ": Over 30 days old, deleting.", "", 1);
											File.Delete(jpgFileName);
											File.Delete(xmlFileName);
										}
										else
										{
											this.Add(newPhoto);
										}
									}
								}
								catch (Exception ex)
								{
									ConfigMetaData.LastUploadStatus.AddMessage("PhotoList: Creator: Error Loading File: " + xmlFileName + ", " + ex.Message + ", " + ex.StackTrace, "", 2);
								}
							}
							else	// couldn't possibly happen.
							{
								ConfigMetaData.LastUploadStatus.AddMessage("PhotoList: Creator: File: " + xmlFileName + ": JPG file Exists, but XML File Doesn't. NOTE: this should never happen.", "", 1);
								// Unreachable in practice, because the xml name came from the
								// directory listing; kept for the case where the file vanishes
								// between listing and check.
								File.Delete(jpgFileName);	// cleanup orphan JPG.
							}
						}
						else	// The image file has most likely been moved to the uploaded archive on previous run so delete the XML file
							{
							ConfigMetaData.LastUploadStatus.AddMessage("PhotoList: Creator: File: " + xmlFileName + ": XML file Exists, but JPG File Doesn't. Deleting XML File.", "", 1);
							File.Delete(xmlFileName);
						}

						// Index is zero-based, so the final file reports (n-1)/n rather than 100%.
						MainMenuIcon.OutputProgressPercent((float)fileEntries.IndexOf(xmlFileName) / (float)fileEntries.Count());
					}
					else
					{
						Debug.Output("Image upload was cancelled before or during the Preparing Photo List stage.");
						break;
					}
				}
			}
		}

		/// <summary>
		/// Returns the running file count so a caller can chain several lists and keep one
		/// continuous progress counter.
		/// </summary>
		public int UploadList(int TotalFilesLeftToUpload = 0, int CurrentFileCount = 1, Action<int, string> ProgressCallBack = null, CancellationToken cancelToken = default(CancellationToken))
		{
			Console.WriteLine("Photos: UploadList: Start: " + GC.GetTotalMemory(true));
			int FileCount = CurrentFileCount;
			// Any value that can never be a real job number works here, so that the first photo
			// always triggers a server list fetch.
			string lastJobNo = "Kwyjibo";       // We need a non-existent previous job number to start or else it won't work.
			PhotoList currentServerList = null;
			foreach (Photo photo in this)
			{
				if (!cancelToken.IsCancellationRequested)
				{
					MainMenuIcon.OutputProgressMessage("Uploading Photo " + FileCount.ToString() + "/" + TotalFilesLeftToUpload.ToString());

					// "trim" the photo filename into something the server can consume.
					string fileName = photo.PhotoFileName.Substring(photo.PhotoFileName.LastIndexOf("/") + 1);

					if (ProgressCallBack != null)
						ProgressCallBack(FileCount, null);

					if (string.IsNullOrEmpty(photo.MD5) && photo.Image != null)
						photo.MD5 = photo.Image.MD5;       // as we're calcing it here, the image will be loaded into ram for MD5 calcs, so we might as well store this back in the photo to optimise calcs

					KeyServerJob serverJob = new KeyServerJob();
					serverJob.JobNo = photo.JobNo;
					ConfigMetaData.LastUploadStatus.AddMessage("Uploader Daemon: Processing Filename: " + fileName + ", JobNo: " + serverJob.JobNo + ", Size: " + (photo.Image != null ? photo.Image.Size.ToString() : "") + ", MD5: " + photo.MD5, "", 0);

					if (string.IsNullOrEmpty(serverJob.JobNo))     // If we have no job number, we can't upload it, so RenbeFen Unknown
					{
						ConfigMetaData.LastUploadStatus.AddMessage("Uploader Daemon: " + photo.PhotoFileName + ": Job Number is Empty, substuting RenbeFenUnknown Default", "", 1);
						serverJob.JobNo = Constants.UnknownJob;
						photo.JobNo = Constants.UnknownJob;
					}

					// Only update the server's image list if we've moved onto a new job no
					if (serverJob.JobNo != lastJobNo)
					{
						// now we have the latest list of photos
						currentServerList = serverJob.GetImages(true);
						lastJobNo = serverJob.JobNo;
					}

					if (currentServerList != null)
					{
						// if the the server photo list contains the photo we need to send...
						if (currentServerList.Exists(photo.PhotoFileName, photo.MD5, true))
						{
							// then the image transferred successfully
							ConfigMetaData.LastUploadStatus.AddMessage("Uploader Daemon: " + photo.PhotoFileName + ": Transferred Successfully Last Time Round, So RenbeFen Doesn't Need To Store It Anymore", "", 0);
							photo.DeleteFlag = true;
						}
						else  // otherwise it didn't, so we need to try again
						{
							if (photo.Image != null)
							{
								try
								{
									ConfigMetaData.LastUploadStatus.AddMessage("Uploader Daemon: " + photo.PhotoFileName + ": Not (yet) Transferred Successfully, So RenbeFen Will Try To Send It Now", "", 0);

									// Actually start the upload
									string uploadResult = photo.UploadImage();

									// Clarify the result of image upload into what we actually need
									if (string.IsNullOrEmpty(uploadResult))
									{
										// An empty string counts as success and null counts as
										// failure, so both must stay distinct in UploadImage's
										// return.
										if (uploadResult == null)
											this.ErrorHappened = true;
										else
											this.UploadedSomething = true;
									}
									else
									{
										// There was an actual problem with the image upload
										this.ErrorHappened = true;
									}
								}
								catch (Exception e)
								{
									KeyServerInterface.ParseException(e, lastJobNo + ": Upload failed with error");
									this.ErrorHappened = true;
								}
							}
							else
							{
								ConfigMetaData.LastUploadStatus.AddMessage("Uploader message: " + photo.PhotoFileName + "PDF File Was null", fileName, 1);
								// Flagging removes the entry permanently, so it cannot block every
								// later run.
								photo.DeleteFlag = true;                                        // Delete so we don't get stuck on this file forever.
							}
						}
					}
					else    // We probably don't have network connection at the moment or something is wrong with the configuration...
						{
						// limit images to a month.
						if (photo.ImageCreatedDate() < DateTime.Today.AddDays(-30))
						{
							ConfigMetaData.LastUploadStatus.AddMessage("Uploader Daemon: " + photo.PhotoFileName + ": Over 30 Days Old, Deleting.", "", 2);
							photo.DeleteFlag = true;
						}
						else
						{
							ConfigMetaData.LastUploadStatus.AddMessage(lastJobNo + ": Image List from server came back null. Saving this image for next time", fileName, 2);
						}
					}

					// Iterate the upload progress indicator
					FileCount++;
					// Incremented before the percent is computed, so the last photo reports
					// (count+1)/total.
					MainMenuIcon.OutputProgressPercent((float)FileCount / (float)TotalFilesLeftToUpload);
				}
				else
				{
					Debug.Output("Image upload was cancelled during the Uploading Photos stage.");
					break;
				}
			}

			// Deletion happens after the foreach, because removing from a List while enumerating
			// it throws.
			int i = 0;
			while (i < this.Count)
			{
				if (this[i].DeleteFlag)
				{
					// We need to do this because the upload process can set a photo's DeleteFlag, which will make it 
					// not actually contribute to the list.
					this[i].Delete();
					// Index i is not advanced after a removal, because the next item has shifted
					// into slot i.
					this.Remove(this[i]);
				}
				else
				{
					i++;
				}
			}

			return FileCount;
		}

		private void PhotoListFromXML(string data)
		{
			string Identifier, Value;

			while (data.Length > 2)
			{
				data = XML.Parse(data, out Identifier, out Value);
				if ((Identifier != null) && (Identifier == "Photo"))
				{
					this.Add(new Photo(Value));
				}
				else
				{
					Debug.Output("PhotoListFromXML: " + Constants.UnknownXML + Identifier);
				}
			}
		}

		private void PhotoListFromKeyServerData(string data, bool metadataOnly)
		{
			string Identifier, Value;

			while (data.Length > 2)
			{
				data = XML.Parse(data, out Identifier, out Value);
				if ((Identifier != null) && (Identifier == "YAI"))
				{
					this.Add(Photo.PhotoFromKeyServerData(Value, metadataOnly));
				}
			}

		}

		public string ToXML(string Offset = "", bool PerformConversion = false)
		{
			string output = string.Empty;

			if (this != null)
			{
				if (this.Count > 0)
				{
					output = output + Offset + "<" + "Photos" + ">\n";
					foreach (Photo img in this)
					{
						output = output + img.ToXML(Offset + "\t", PerformConversion);
					}
					output = output + Offset + "</" + "Photos" + ">\n";
				}
			}

			return output;
		}

		public void Add(PhotoList inputPhotos)
		{
			foreach (Photo newState in inputPhotos)
			{
				this.Add(newState);
			}
		}

		/// <summary>
		/// Matches on file name, or on name plus ".pdf"; when both MD5s are present, or
		/// CheckMD5Only is set, the MD5 comparison decides the result.
		/// </summary>
		public bool Exists(string fileName, string md5 = "", bool CheckMD5Only = false)
		{
			bool output = false;

			foreach (Photo item in this)
			{
				if (item.PhotoFileName == fileName)		// <-- This appears to be the flow we always take
					output = true;
				if (item.PhotoFileName == fileName + ".pdf")        // This isn't an issue with Image Upload, it is to do with checking for job spec existence
					output = true;
				// With CheckMD5Only set, every item is compared by MD5 even when the name
				// differed, so a same-hash photo under another name also counts as present.
				if (CheckMD5Only || (output == true) && (!string.IsNullOrEmpty(md5) && !string.IsNullOrEmpty(item.MD5)))
				{
					try
					{
						output = (md5 == item.MD5);     // Only need to do this for images, PDFs don't keep their MD5 in the RenbeFen Photo's MD5 member
					}
					catch (Exception ex)
					{
						if (ex is NullReferenceException)
							item.DeleteFlag = true;     // dud image!!! WONT UPLOAD IT TODAY!
					}
				}

				if (output == true)          // We've found the image (or PDF with the same name and the other has no MD5 set and this one has), don't need to parse any more.
				{
					break;
				}
			}

			// Also purges flagged entries, which deletes their files from disk as a side effect of
			// a lookup.
			int i = 0;
			while (i < this.Count)
			{
				if (this[i].DeleteFlag)
				{
					// We need to do this because the upload process can set a photo's DeleteFlag, which will make it 
					// not actually contribute to the list.
					this[i].Delete();
					this.Remove(this[i]);
				}
				else
				{
					i++;
				}
			}

			return output;
		}

		public void DeleteAllPhotosFromDisk()
		{
			foreach (Photo photo in this)
			{
				photo.Delete(true);
			}
		}

		public void Recycle()
		{
			foreach (Photo photo in this)
			{
				photo.Recycle();
			}
		}
	}
}
