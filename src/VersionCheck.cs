/*
 * Pulls the version text from a downloaded store page and compares dotted version strings, so
 * CheckVersionStrings can tell whether the store version is newer than the running one.
 */
using System;
using System.Net;

namespace uk.co.RenbeFen
{
	public class VersionCheck
	{
		public static string AppStoreVersionCheck(Action<double> callBack)
		{
			WebClient wc = new WebClient();
			Uri url = new Uri(Constants.UpdateWebAddress);
			string downloadString = String.Empty;
			string releaseNote = String.Empty;

			try
			{
				downloadString = wc.DownloadString(url);

				int versionLoc = downloadString.IndexOf("What&#39;s New in Version ");
				if (versionLoc >= 0)
				{
					releaseNote = downloadString.Substring(versionLoc + "What&#39;s New in Version ".Length);
					// Keeps the text up to the next double quote; if there is none, Substring
					// throws and the general catch returns null.
					releaseNote = releaseNote.Substring(0, releaseNote.IndexOf("\""));
				}
				else
				{
					// A missing marker gives an empty string, while failures give null.
					releaseNote = "";
				}
			}
			catch (WebException wx)
			{
				ConfigMetaData.LastUploadStatus.AddMessage("VersionCheckFromAppStore: Exception: " + wx.Message + ", " + wx.StackTrace);
				return null;
			}
			catch (Exception x)
			{
				ConfigMetaData.LastUploadStatus.AddMessage("VersionCheckFromAppStore: Exception: " + x.Message + ", " + x.StackTrace);
				return null;
			}

			return releaseNote;
		}

		public static bool CheckVersionStrings(string appStoreVersion, string currentVersion)
		{
			bool Changes = false;

			string[] A = appStoreVersion.Split('.');
			string[] B = currentVersion.Split('.');

			// Versions with different part counts, such as 1.2 and 1.2.1, are never reported as
			// changed.
			if (A.Length == B.Length)
			{
				int Element = 0;
				int p1 = -1;
				int p2 = -1;

				do
				{
					// Parts that fail to parse stay -1.
					p1 = p2 = -1;
					int Value = -1;
					if (int.TryParse(A[Element], out Value))
					{
						p1 = Value;
					}
					if (int.TryParse(B[Element], out Value))
					{
						p2 = Value;
					}

					Element += 1;
					if (p1 != p2)
					{
						break;
					}
				} while (p1 == p2 && Element < A.Length);

				// The first unequal part decides: 1.2.10 against 1.2.9 stops at 10 and 9 and gives
				// true, while equal versions give false.
				if (p2 < 0)
				{
					Changes = false;
				}
				else if (p1 > p2)
				{
					Changes = true;
				}
			}

			return Changes;
		}
	}
}
