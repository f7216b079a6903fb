// Stand-in for the Android platform: the smaller namespaces (package manager, resources, cursor, media, net, OS, provider, telephony, text, util, support).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Util;
using SD = System.Drawing;

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string Camera = "android.permission.CAMERA";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
		}
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		KeyboardHidden = 32,
		Orientation = 128,
		ScreenSize = 1024
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Portrait = 1,
		Sensor = 4
	}

	[Flags]
	public enum PackageInfoFlags
	{
		MetaData = 128,
		MatchDefaultOnly = 65536
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public int VersionCode { get; set; }
		public string VersionName { get; set; }
	}

	public class ResolveInfo : Java.Lang.Object
	{
	}

	// The package manager: the app's version comes from its embedded AndroidManifest.xml.
	public class PackageManager : Java.Lang.Object
	{
		public const string FeatureCamera = "android.hardware.camera";
		public static readonly PackageManager Instance = new PackageManager();
		private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		private XElement Manifest
		{
			get
			{
				using (Stream stream = Device.OpenResource(null, "AndroidManifest.xml"))
				{
					return stream == null ? new XElement("manifest") : XDocument.Load(stream).Root;
				}
			}
		}

		public string ManifestPackage
		{
			get { return (string)Manifest.Attribute("package") ?? "uk.co.RenbeFen"; }
		}

		public virtual PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			XElement manifest = Manifest;
			int code;
			int.TryParse((string)manifest.Attribute(AndroidNs + "versionCode"), out code);
			return new PackageInfo { PackageName = packageName, VersionName = (string)manifest.Attribute(AndroidNs + "versionName") ?? "1.0", VersionCode = code };
		}

		public virtual bool HasSystemFeature(string name)
		{
			// Every feature is reported present, whereas Android answers for the actual device.
			return true;
		}

		public virtual IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
		{
			// Gives one empty ResolveInfo for any intent, so a query never comes back empty;
			// Android lists only the activities that match.
			return new List<ResolveInfo> { new ResolveInfo() };
		}
	}
}

namespace Android.Content.Res
{
	public class Configuration : Java.Lang.Object
	{
	}

	public class AssetFileDescriptor : Java.Lang.Object
	{
		public AssetFileDescriptor(Android.OS.ParcelFileDescriptor fd)
		{
			ParcelFileDescriptor = fd;
		}

		public Android.OS.ParcelFileDescriptor ParcelFileDescriptor { get; }
	}

	// The resources of a phone-sized screen: 1080x1920, density 3 (480 dpi).
	public class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = Device.ScreenWidth, HeightPixels = Device.ScreenHeight, Density = 3, DensityDpi = DisplayMetricsDensity.Xxhigh };

		public virtual int GetIdentifier(string name, string defType, string defPackage)
		{
			return name == "status_bar_height" ? 1 : 0;
		}

		/// <summary>
		/// Any id but 1 gives 0 here, whereas Android throws Resources.NotFoundException for an id
		/// it does not have.
		/// </summary>
		public virtual int GetDimensionPixelSize(int id)
		{
			return id == 1 ? 72 : 0;
		}
	}
}

namespace Android.Database
{
	public interface ICursor : IDisposable
	{
		int Count { get; }
		bool MoveToFirst();
		bool MoveToNext();
		int GetColumnIndex(string columnName);
		string GetString(int columnIndex);
		void Close();
	}

	public class ContentObserver : Java.Lang.Object
	{
	}

	// A cursor over rows held in memory.
	public class ListCursor : Java.Lang.Object, ICursor
	{
		private readonly string[] _Columns;
		private readonly string[][] _Rows;
		private int _Position = -1;

		public ListCursor(string[] columns, string[][] rows)
		{
			_Columns = columns;
			_Rows = rows;
		}

		public int Count
		{
			get { return _Rows.Length; }
		}

		public bool MoveToFirst()
		{
			_Position = 0;
			return _Rows.Length > 0;
		}

		public bool MoveToNext()
		{
			_Position++;
			return _Position < _Rows.Length;
		}

		public int GetColumnIndex(string columnName)
		{
			return Array.IndexOf(_Columns, columnName);
		}

		public string GetString(int columnIndex)
		{
			return _Rows[_Position][columnIndex];
		}

		public void Close()
		{
		}
	}
}

namespace Android.Database.Sqlite
{
	// Only so that `using Android.Database.Sqlite;` compiles.
	public class SQLiteDatabase : Java.Lang.Object
	{
	}
}

namespace Android.Media
{
	public enum Orientation
	{
		Undefined = 0,
		Normal = 1,
		Rotate180 = 3,
		Rotate90 = 6,
		Rotate270 = 8
	}

	// Reads EXIF tags of a JPEG file through System.Drawing.
	public class ExifInterface : Java.Lang.Object
	{
		public const string TagImageWidth = "ImageWidth";
		public const string TagOrientation = "Orientation";
		private readonly string _File;

		public ExifInterface(string filename)
		{
			_File = filename;
		}

		public virtual int GetAttributeInt(string tag, int defaultValue)
		{
			// Opens the file on each call and reads only ImageWidth and Orientation. Any other
			// tag, or any failure to read, gives defaultValue, whereas Android's constructor
			// throws IOException for a file it cannot open.
			try
			{
				using (SD.Image image = SD.Image.FromFile(_File))
				{
					if (tag == TagImageWidth)
					{
						return image.Width;
					}
					if (tag == TagOrientation && image.PropertyIdList.Contains(0x0112))
					{
						return BitConverter.ToUInt16(image.GetPropertyItem(0x0112).Value, 0);
					}
				}
			}
			catch (Exception)
			{
			}
			return defaultValue;
		}
	}

	public abstract class Image : Java.Lang.Object
	{
		public abstract int Width { get; }
		public abstract int Height { get; }
		public abstract Image.Plane[] GetPlanes();

		public abstract class Plane : Java.Lang.Object
		{
			public abstract Java.Nio.ByteBuffer Buffer { get; }
		}
	}
}

namespace Android.Net
{
	public enum ConnectivityType
	{
		Mobile = 0,
		Wifi = 1
	}

	public class Uri : Java.Lang.Object
	{
		private readonly string _Text;

		private Uri(string text)
		{
			_Text = text;
		}

		public static Uri Parse(string uriString)
		{
			return new Uri(uriString);
		}

		public static Uri FromFile(Java.IO.File file)
		{
			return new Uri("file://" + file.AbsoluteFile.Path);
		}

		public static Uri WithAppendedPath(Uri baseUri, string pathSegment)
		{
			return new Uri(baseUri._Text.TrimEnd('/') + "/" + System.Uri.EscapeDataString(pathSegment ?? ""));
		}

		public string Scheme
		{
			get
			{
				int colon = _Text.IndexOf(':');
				return colon > 0 ? _Text.Substring(0, colon) : null;
			}
		}

		public string Authority
		{
			get
			{
				System.Uri parsed;
				return System.Uri.TryCreate(_Text, UriKind.Absolute, out parsed) ? parsed.Authority : null;
			}
		}

		public string Path
		{
			get
			{
				System.Uri parsed;
				return System.Uri.TryCreate(_Text, UriKind.Absolute, out parsed) ? System.Uri.UnescapeDataString(parsed.AbsolutePath) : _Text;
			}
		}

		// The file on this machine the Uri names (file: Uris and plain paths), or null.
		public string LocalPath
		{
			get
			{
				if (Scheme == null || Scheme == "file")
				{
					return Path;
				}
				return null;
			}
		}

		public override string ToString()
		{
			return _Text;
		}
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public virtual NetworkInfo.State GetState()
		{
			return NetworkInfo.State.Connected;
		}

		public bool IsConnected
		{
			get { return true; }
		}

		public sealed class State : Java.Lang.Object
		{
			public static NetworkInfo.State Connected { get; } = new NetworkInfo.State();
			public static NetworkInfo.State Disconnected { get; } = new NetworkInfo.State();
		}
	}

	// Always on Wi-Fi.
	public class ConnectivityManager : Java.Lang.Object
	{
		public virtual NetworkInfo GetNetworkInfo(ConnectivityType networkType)
		{
			// Gives a connected NetworkInfo for every network type, whereas Android may give null
			// for a type the device lacks.
			return new NetworkInfo();
		}

		public virtual NetworkInfo ActiveNetworkInfo
		{
			get { return new NetworkInfo(); }
		}
	}
}

namespace Android.OS
{
	public static class Build
	{
		public static string Display
		{
			// Host values take the place of the device's build strings.
			get { return "Mono " + System.Environment.OSVersion; }
		}

		public static string Id
		{
			get { return "HOST"; }
		}
	}

	public class Bundle : Java.Lang.Object
	{
		public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
	}

	public class PersistableBundle : Bundle
	{
	}

	public static class Environment
	{
	}

	public enum ParcelFileMode
	{
		ReadOnly = 268435456
	}

	public class ParcelFileDescriptor : Java.Lang.Object
	{
		private ParcelFileDescriptor(string path)
		{
			Path = path;
		}

		public string Path { get; }

		public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
		{
			// The mode is ignored and no descriptor is opened; only the path is kept after the
			// existence check.
			if (!file.Exists())
			{
				throw new Java.IO.FileNotFoundException(file.Path);
			}
			return new ParcelFileDescriptor(file.Path);
		}
	}

	// Runs work on the UI thread.
	public class Handler : Java.Lang.Object
	{
		public bool Post(Action action)
		{
			Device.Post(action);
			return true;
		}
	}
}

namespace Android.Provider
{
	public static class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ExtraOutput = "output";

		public static class Images
		{
			public static class ImageColumns
			{
				public const string Data = "_data";
			}

			// The picture library: $HOME/Pictures.
			public static class Media
			{
				public static string InsertImage(ContentResolver cr, Android.Graphics.Bitmap source, string title, string description)
				{
					string folder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Pictures");
					Directory.CreateDirectory(folder);
					// Characters not allowed in a file name are dropped and any extension is
					// replaced, so the title a/b.png is saved as ab.jpg, overwriting an earlier
					// picture of that name. The cr and description arguments are ignored.
					string name = string.Concat((title ?? "image").Split(System.IO.Path.GetInvalidFileNameChars()));
					string file = System.IO.Path.Combine(folder, System.IO.Path.GetFileNameWithoutExtension(name) + ".jpg");
					using (FileStream stream = File.Create(file))
					{
						source.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 90, stream);
					}
					// Returns a file: URI string, whereas Android returns a content: URI from the
					// media store.
					return "file://" + file;
				}
			}
		}
	}
}

namespace Android.Support.V4.App
{
	public static class ActivityCompat
	{
		// Permissions are granted at once.
		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
		{
			Permission[] results = permissions.Select(p => Permission.Granted).ToArray();
			Device.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, results));
		}

		public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission)
		{
			return false;
		}
	}

	public class TaskStackBuilder : Java.Lang.Object
	{
	}
}

namespace Android.Support.V4.View
{
	// Only so that `using Android.Support.V4.View;` compiles.
	public static class ViewCompat
	{
	}
}

namespace Android.Telephony
{
	public enum PhoneType
	{
		None = 0,
		Gsm = 1
	}

	public class TelephonyManager : Java.Lang.Object
	{
		public virtual PhoneType PhoneType
		{
			// Always GSM, whatever the host.
			get { return PhoneType.Gsm; }
		}
	}
}

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 1,
		ClassNumber = 2,
		ClassDatetime = 4,
		DatetimeVariationDate = 16,
		DatetimeVariationTime = 32,
		TextVariationPassword = 128,
		NumberFlagDecimal = 8192,
		TextFlagCapCharacters = 4096,
		TextFlagCapSentences = 16384,
		TextFlagNoSuggestions = 524288
	}

	public interface IEditable : Java.Lang.ICharSequence
	{
	}

	public class Editable : Java.Lang.String, IEditable
	{
		public Editable(string text) : base(text)
		{
		}
	}

	public interface ITextWatcher : IJavaObject, IDisposable
	{
		void AfterTextChanged(IEditable s);
		void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
		void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after)
		{
			Text = text;
			Start = start;
			BeforeCount = before;
			AfterCount = after;
		}

		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class TextPaint : Android.Graphics.Paint
	{
	}
}

namespace Android.Text.Method
{
	public interface ITransformationMethod
	{
	}

	public class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
	}
}

namespace Android.Text.Style
{
	// Only so that `using Android.Text.Style;` compiles.
	public class StyleSpan : Java.Lang.Object
	{
	}
}

namespace Android.Util
{
	[Flags]
	public enum Base64Flags
	{
		Default = 0,
		NoWrap = 2
	}

	public enum DisplayMetricsDensity
	{
		Medium = 160,
		High = 240,
		Xhigh = 320,
		Xxhigh = 480
	}

	public interface IAttributeSet
	{
	}

	public static class Base64
	{
		public static string EncodeToString(byte[] input, Base64Flags flags)
		{
			// Without NoWrap, .NET breaks lines every 76 characters with \r\n and a final \n is
			// added, whereas Android's Default uses \n for every break.
			string text = Convert.ToBase64String(input, flags.HasFlag(Base64Flags.NoWrap) ? Base64FormattingOptions.None : Base64FormattingOptions.InsertLineBreaks);
			return flags.HasFlag(Base64Flags.NoWrap) ? text : text + "\n";
		}
	}

	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; }
		public DisplayMetricsDensity DensityDpi { get; set; }
	}
}

namespace Android.Hardware
{
	// Only so that `using Android.Hardware;` compiles.
	public class SensorManager : Java.Lang.Object
	{
	}
}

namespace Android.Locations
{
	// Only so that `using Android.Locations;` compiles.
	public class LocationManager : Java.Lang.Object
	{
	}
}

namespace Android.Opengl
{
	// Only so that `using Android.Opengl;` compiles.
	public static class GLES20
	{
	}
}

namespace Android.Webkit
{
	// Only so that `using Android.Webkit;` compiles.
	public class WebView : Java.Lang.Object
	{
	}
}

namespace Android.Views.Animations
{
	// Only so that `using Android.Views.Animations;` compiles.
	public class Animation : Java.Lang.Object
	{
	}
}
