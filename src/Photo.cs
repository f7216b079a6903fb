using System;
using System.IO;
using System.Xml.Serialization;
using Android.Content;
using Android.Graphics;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// One job image or document. A local photo keeps its picture in the images folder (through
	/// InterfaceLayer.Image) and its metadata beside it in a file of the same name ending ".xml",
	/// which is what PhotoList reads back and uploads. A server photo comes from the job's image
	/// list and carries the URL (document id) it can be downloaded by.
	/// </summary>
	public class Photo
	{
		#region Variable definitions
		private string _JobNo = string.Empty;
		private string _PhotoFileName = string.Empty;
		private string _Caption = string.Empty;
		private string _Category = string.Empty;
		private string _CategoryName = string.Empty;
		private string _Notes = string.Empty;
		private string _MD5 = string.Empty;
		private string _SuppReference = string.Empty;
		private bool _EstimateImage;
		private bool _RecordView;
		private int _SortOrder;
		private DateTime _CreatedDate = DateTime.Now;
		private InterfaceLayer.Url _URL;
		private InterfaceLayer.Image _Image;

		/// <summary>
		/// Set when the photo is done with (uploaded, or unusable); the list deletes it from disk.
		/// </summary>
		public bool DeleteFlag = false;
		#endregion

		#region Constructor Functions
		/// <summary>
		/// Needed by the XmlSerializer path of PhotoList.
		/// </summary>
		public Photo()
		{
		}

		/// <summary>
		/// Takes either the XML of a photo (from ToXML or the server's image list) or the name of a
		/// metadata file in the images folder, as the folder scan of PhotoList passes.
		/// </summary>
		public Photo(string data, bool metadataOnly = false)
		{
			if (!data.Contains("<"))
			{
				data = File.ReadAllText(System.IO.Path.Combine(ImagesFolder, data));
			}
			FromXML(data, metadataOnly);
		}

		/// <summary>
		/// A picture picked from the gallery (or taken by the camera): it is read through the
		/// content resolver and stored in the images folder under a new time-stamped name.
		/// </summary>
		public Photo(Android.Net.Uri source, Context context, bool loadImage)
		{
			_Image = new InterfaceLayer.Image();
			_PhotoFileName = _Image.FileName;
			if (loadImage)
			{
				using (Stream stream = context.ContentResolver.OpenInputStream(source))
				{
					_Image.Value = BitmapFactory.DecodeStream(stream);
				}
			}
		}

		/// <summary>
		/// A &lt;YAI&gt; record of the server's image list, which carries the same tags as a photo.
		/// </summary>
		public static Photo PhotoFromKeyServerData(string data, bool metadataOnly)
		{
			return new Photo(data, metadataOnly);
		}
		#endregion

		#region XML
		private void FromXML(string data, bool metadataOnly)
		{
			string Identifier, Value;

			while (data.Length > 2)
			{
				data = XML.Parse(data, out Identifier, out Value);
				switch (Identifier)
				{
					case "Photo":
						FromXML(Value, metadataOnly);
						break;
					case "JobNo":
						_JobNo = Value;
						break;
					case "PhotoFileName":
						_PhotoFileName = Value;
						break;
					case "Caption":
						_Caption = Value;
						break;
					case "Category":
						_Category = Value;
						break;
					case "CategoryName":
						_CategoryName = Value;
						break;
					case "Notes":
						_Notes = Value;
						break;
					case "MD5":
						_MD5 = Value;
						break;
					case "SuppReference":
						_SuppReference = Value;
						break;
					case "EstimateImage":
						_EstimateImage = InterfaceLayer.Parse.ToBool(Value);
						break;
					case "RecordView":
						_RecordView = InterfaceLayer.Parse.ToBool(Value);
						break;
					case "SortOrder":
						_SortOrder = InterfaceLayer.Parse.ToInteger(Value);
						break;
					case "CreatedDate":
						_CreatedDate = InterfaceLayer.SystemUtils.StringToDateTime(Value);
						break;
					case "URL":
						if (!string.IsNullOrEmpty(Value))
							_URL = new InterfaceLayer.Url(Value);
						break;
					case "Image":
						// A short value is the name of the picture in the images folder, a long
						// one the picture itself in base64 (server lists).
						if (!string.IsNullOrEmpty(Value))
							_Image = new InterfaceLayer.Image(Value, metadataOnly);
						break;
					default:
						Debug.Output("Photo: " + Constants.UnknownXML + Identifier);
						break;
				}
			}
		}

		public string ToXML(string Offset = "", bool PerformConversion = false)
		{
			string output = Offset + "<Photo>\n";
			output += Offset + "\t<JobNo>" + _JobNo + "</JobNo>\n";
			output += Offset + "\t<PhotoFileName>" + _PhotoFileName + "</PhotoFileName>\n";
			output += Offset + "\t<Caption>" + InterfaceLayer.Parse.ToXML(_Caption, PerformConversion) + "</Caption>\n";
			output += Offset + "\t<Category>" + _Category + "</Category>\n";
			output += Offset + "\t<CategoryName>" + InterfaceLayer.Parse.ToXML(_CategoryName, PerformConversion) + "</CategoryName>\n";
			output += Offset + "\t<Notes>" + InterfaceLayer.Parse.ToXML(_Notes, PerformConversion) + "</Notes>\n";
			output += Offset + "\t<MD5>" + _MD5 + "</MD5>\n";
			output += Offset + "\t<SuppReference>" + _SuppReference + "</SuppReference>\n";
			output += Offset + "\t<EstimateImage>" + _EstimateImage + "</EstimateImage>\n";
			output += Offset + "\t<RecordView>" + _RecordView + "</RecordView>\n";
			output += Offset + "\t<SortOrder>" + _SortOrder + "</SortOrder>\n";
			output += Offset + "\t<CreatedDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_CreatedDate) + "</CreatedDate>\n";
			if (_URL != null)
				output += Offset + "\t<URL>" + _URL.Value + "</URL>\n";
			if (_Image != null)
				output += Offset + "\t<Image>" + _Image.FileName + "</Image>\n";
			output += Offset + "</Photo>\n";
			return output;
		}
		#endregion

		#region Storage
		private static string ImagesFolder
		{
			get { return Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.ImagesFolder }); }
		}

		/// <summary>
		/// The metadata file beside the picture: same name, ".xml".
		/// </summary>
		private string MetadataFileName
		{
			get { return Constants.ChangeFileExtension(_Image.FullFileName, "xml"); }
		}

		/// <summary>
		/// Writes the metadata file, so the upload daemon picks the photo up.
		/// </summary>
		public void Save()
		{
			if (_Image != null)
			{
				Directory.CreateDirectory(ImagesFolder);
				File.WriteAllText(MetadataFileName, ToXML());
			}
		}

		/// <summary>
		/// Removes the metadata file and, unless told otherwise, the picture as well.
		/// </summary>
		public void Delete(bool deleteImage = true)
		{
			if (_Image != null)
			{
				if (File.Exists(MetadataFileName))
					File.Delete(MetadataFileName);
				if (deleteImage)
					_Image.Delete();
			}
		}

		/// <summary>
		/// Frees the cached thumbnail; it is read again from disk when next needed.
		/// </summary>
		public void Recycle()
		{
			if (_Image != null)
				_Image.Thumbnail = null;
		}

		/// <summary>
		/// Writes a page showing the picture and its notes into the images folder, which the
		/// app's file provider serves, and returns its file name.
		/// </summary>
		public string SaveHTML(string baseUri)
		{
			string fileName = Constants.ChangeFileExtension(_Image.FileName, "html");
			string html = "<html><body>\n<img src=\"" + baseUri.TrimEnd('/') + "/" + _Image.FileName + "\" style=\"width:100%\"/>\n<p>"
				+ InterfaceLayer.Parse.ToXML(_Notes, true) + "</p>\n</body></html>\n";
			Directory.CreateDirectory(ImagesFolder);
			File.WriteAllText(System.IO.Path.Combine(ImagesFolder, fileName), html);
			return fileName;
		}

		public DateTime ImageCreatedDate()
		{
			return _CreatedDate;
		}

		/// <summary>
		/// Rotates by whole quarter turns, clockwise for positive degrees (the nearest quarter turn
		/// is used). The source is recycled when a new bitmap is made.
		/// </summary>
		public static Bitmap RotateBitmap(Bitmap source, int degrees)
		{
			int turns = ((int)Math.Round(degrees / 90.0) % 4 + 4) % 4;
			if (source == null || turns == 0)
				return source;

			int w = source.Width;
			int h = source.Height;
			Bitmap output = Bitmap.CreateBitmap(turns == 2 ? w : h, turns == 2 ? h : w, Bitmap.Config.Argb8888);
			for (int y = 0; y < h; y++)
			{
				for (int x = 0; x < w; x++)
				{
					int pixel = source.GetPixel(x, y);
					switch (turns)
					{
						case 1: output.SetPixel(h - 1 - y, x, pixel); break;
						case 2: output.SetPixel(w - 1 - x, h - 1 - y, pixel); break;
						case 3: output.SetPixel(y, w - 1 - x, pixel); break;
					}
				}
			}
			source.Recycle();
			return output;
		}
		#endregion

		#region Server
		/// <summary>
		/// Sends the picture to the server against its job. "" means stored, null that the server
		/// could not be reached, any other text the server's reason for refusing it.
		/// </summary>
		public string UploadImage()
		{
			string fileName = _PhotoFileName.Substring(_PhotoFileName.LastIndexOf("/") + 1);
			return KeyServerInterface.UploadImage(this, File.ReadAllBytes(_Image.FullFileName), fileName);
		}

		/// <summary>
		/// Records on the server that the user has viewed this image.
		/// </summary>
		public void ImageViewed(string user)
		{
			KeyServerInterface.ImageViewed(_URL == null ? string.Empty : _URL.Value, _PhotoFileName, user);
		}
		#endregion

		#region Accessor methods
		public string JobNo
		{
			get { return _JobNo; }
			set { _JobNo = value; }
		}

		public string PhotoFileName
		{
			get { return _PhotoFileName; }
			set { _PhotoFileName = value; }
		}

		public string Caption
		{
			get { return _Caption; }
			set { _Caption = value; }
		}

		public string Category
		{
			get { return _Category; }
			set { _Category = value; }
		}

		public string CategoryName
		{
			get { return _CategoryName; }
			set { _CategoryName = value; }
		}

		public string Notes
		{
			get { return _Notes; }
			set { _Notes = value; }
		}

		public string MD5
		{
			get { return _MD5; }
			set { _MD5 = value; }
		}

		/// <summary>
		/// The supplementary request the photo belongs to, if any.
		/// </summary>
		public string SuppReference
		{
			get { return _SuppReference; }
			set { _SuppReference = value; }
		}

		public bool EstimateImage
		{
			get { return _EstimateImage; }
			set { _EstimateImage = value; }
		}

		/// <summary>
		/// On a server photo: views of it are recorded. On the details screen: the photo is kept.
		/// </summary>
		public bool RecordView
		{
			get { return _RecordView; }
			set { _RecordView = value; }
		}

		public int SortOrder
		{
			get { return _SortOrder; }
			set { _SortOrder = value; }
		}

		/// <summary>
		/// The server's document id; null for a photo that exists only on this device.
		/// </summary>
		[XmlIgnore]
		public InterfaceLayer.Url URL
		{
			get { return _URL; }
			set { _URL = value; }
		}

		[XmlIgnore]
		public InterfaceLayer.Image Image
		{
			get { return _Image; }
			set { _Image = value; }
		}
		#endregion
	}
}
