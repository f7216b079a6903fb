// Stand-in for the Android platform: Android.Content (Context, Intent, content providers, shared preferences, dialogs' click args).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Uri = Android.Net.Uri;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0
	}

	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 1,
		NewTask = 0x10000000
	}

	public enum DialogButtonType
	{
		Negative = -2,
		Positive = -1
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which)
		{
			Which = which;
		}

		public int Which { get; }
	}

	public class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string TelephonyService = "phone";
		public const string WindowService = "window";

		public virtual Resources Resources
		{
			get { return Resources.System; }
		}

		public virtual PackageManager PackageManager
		{
			get { return PackageManager.Instance; }
		}

		public virtual string PackageName
		{
			get { return PackageManager.Instance.ManifestPackage; }
		}

		public virtual ContentResolver ContentResolver
		{
			get { return ContentResolver.Instance; }
		}

		public virtual Context ApplicationContext
		{
			get { return (Context)Device.Application ?? this; }
		}

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			return Device.GetService(name);
		}

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			// A new object comes back on each call and the mode is unused; Android hands out one
			// shared instance per name.
			return new SharedPreferences(name);
		}

		public virtual void StartActivity(Intent intent)
		{
			Device.StartActivity(this as Activity, intent, -1);
		}

		/// <summary>
		/// The body is empty, so no receiver ever gets the broadcast, unlike Android.
		/// </summary>
		public virtual void SendBroadcast(Intent intent)
		{
		}
	}

	public class ContextWrapper : Context
	{
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName(string className)
		{
			ClassName = className;
		}

		public string ClassName { get; }
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
		public const string ActionMediaSearch = "android.intent.action.MEDIA_SEARCH";
		public const string ActionPick = "android.intent.action.PICK";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		public readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

		public Intent()
		{
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent(Context packageContext, Type type)
		{
			Component = type;
		}

		// The Activity type this Intent starts; null for an Intent meant for another app.
		public Type Component { get; set; }

		public string Action { get; set; }

		public virtual Uri Data { get; set; }

		public string Type { get; set; }

		public ActivityFlags Flags { get; set; }

		public static Intent CreateChooser(Intent target, string title)
		{
			Intent chooser = new Intent(ActionChooser);
			chooser.Extras[ExtraIntent] = target;
			chooser.Extras[ExtraTitle] = title;
			return chooser;
		}

		public virtual Intent SetAction(string action)
		{
			Action = action;
			return this;
		}

		public virtual Intent SetData(Uri data)
		{
			Data = data;
			return this;
		}

		public virtual Intent SetType(string type)
		{
			Type = type;
			return this;
		}

		public virtual Intent SetDataAndType(Uri data, string type)
		{
			Data = data;
			Type = type;
			return this;
		}

		public virtual Intent SetFlags(ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public virtual ComponentName ResolveActivity(PackageManager pm)
		{
			// Never null here: an Intent without a Component resolves to the name "external",
			// whereas Android returns null when no activity can handle the Intent.
			return new ComponentName(Component != null ? Component.FullName : "external");
		}

		private Intent Put(string name, object value)
		{
			Extras[name] = value;
			return this;
		}

		public virtual Intent PutExtra(string name, string value) { return Put(name, value); }
		public virtual Intent PutExtra(string name, string[] value) { return Put(name, value); }
		public virtual Intent PutExtra(string name, bool value) { return Put(name, value); }
		public virtual Intent PutExtra(string name, int value) { return Put(name, value); }
		public virtual Intent PutExtra(string name, long value) { return Put(name, value); }
		public virtual Intent PutExtra(string name, double value) { return Put(name, value); }
		public virtual Intent PutExtra(string name, Uri value) { return Put(name, value); }
		public virtual Intent PutExtra(string name, Bundle value) { return Put(name, value); }

		public virtual Intent PutStringArrayListExtra(string name, IList<string> value)
		{
			return Put(name, value == null ? null : new List<string>(value));
		}

		private T Get<T>(string name, T defaultValue)
		{
			object value;
			if (Extras.TryGetValue(name, out value) && value is T)
			{
				return (T)value;
			}
			return defaultValue;
		}

		public virtual string GetStringExtra(string name) { return Get<string>(name, null); }

		public virtual string[] GetStringArrayExtra(string name) { return Get<string[]>(name, null); }
		public virtual IList<string> GetStringArrayListExtra(string name) { return Get<IList<string>>(name, null); }
		public virtual bool GetBooleanExtra(string name, bool defaultValue) { return Get(name, defaultValue); }
		public virtual int GetIntExtra(string name, int defaultValue) { return Get(name, defaultValue); }
		public virtual double GetDoubleExtra(string name, double defaultValue) { return Get(name, defaultValue); }

		public override string ToString()
		{
			return Component != null ? Component.Name : (Action + (Data != null ? " " + Data : "") + (Type != null ? " " + Type : ""));
		}
	}

	public class ContentValues : Java.Lang.Object
	{
	}

	// Resolves file:// and content:// Uris of this device to readable files.
	public class ContentResolver : Java.Lang.Object
	{
		public static readonly ContentResolver Instance = new ContentResolver();

		public ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			// No provider is asked, and the selection and sort arguments are unused: the result is
			// one row whose every column holds the Uri's local path, or null for a null Uri;
			// Android passes the query to the Uri's provider.
			string path = uri == null ? null : uri.LocalPath;
			if (path == null)
			{
				return null;
			}
			string[] columns = projection ?? new[] { Android.Provider.MediaStore.Images.ImageColumns.Data };
			return new ListCursor(columns, new[] { columns.Select(c => path).ToArray() });
		}

		public Stream OpenInputStream(Uri uri)
		{
			return File.OpenRead(uri.LocalPath);
		}
	}

	public class UriMatcher : Java.Lang.Object
	{
		public const int NoMatch = -1;
		private readonly int _NoMatchCode;
		private readonly List<Tuple<string, string, int>> _Entries = new List<Tuple<string, string, int>>();

		public UriMatcher(int code)
		{
			_NoMatchCode = code;
		}

		public virtual void AddURI(string authority, string path, int code)
		{
			_Entries.Add(Tuple.Create(authority, path, code));
		}

		public virtual int Match(Uri uri)
		{
			// Only the authority is compared and the first entry with it wins, so the path and its
			// wildcards never matter; Android's UriMatcher matches the path segments too.
			foreach (Tuple<string, string, int> entry in _Entries)
			{
				if (uri.Authority == entry.Item1)
				{
					return entry.Item3;
				}
			}
			return _NoMatchCode;
		}
	}

	public abstract class ContentProvider : Java.Lang.Object
	{
		public virtual Context Context
		{
			get { return (Context)Device.Application; }
		}

		public abstract bool OnCreate();
		public abstract string GetType(Uri uri);
		public abstract ICursor Query(Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder);
		public abstract Uri Insert(Uri uri, ContentValues values);
		public abstract int Update(Uri uri, ContentValues values, string selection, string[] selectionArgs);
		public abstract int Delete(Uri uri, string selection, string[] selectionArgs);

		public virtual string[] GetStreamTypes(Uri uri, string mimeTypeFilter)
		{
			return null;
		}

		public virtual ParcelFileDescriptor OpenFile(Uri uri, string mode)
		{
			throw new FileNotFoundException(uri.ToString());
		}

		public virtual AssetFileDescriptor OpenAssetFile(Uri uri, string mode)
		{
			return new AssetFileDescriptor(OpenFile(uri, mode));
		}

		public virtual Bundle Call(string method, string arg, Bundle extras)
		{
			return null;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ContentProviderAttribute : Attribute
	{
		public ContentProviderAttribute(string[] authorities)
		{
			Authorities = authorities;
		}

		public string[] Authorities { get; }
		public bool Exported { get; set; }
		public bool GrantUriPermissions { get; set; }
	}

	public interface ISharedPreferences
	{
		bool Contains(string key);
		string GetString(string key, string defValue);
		bool GetBoolean(string key, bool defValue);
		int GetInt(string key, int defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor
	{
		ISharedPreferencesEditor PutString(string key, string value);
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor Remove(string key);
		ISharedPreferencesEditor Clear();
		bool Commit();
		void Apply();
	}

	// Shared preferences kept as XML in shared_prefs/NAME.xml beside the app's files folder ($HOME), as on a device.
	public class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
	{
		private static readonly object _Lock = new object();
		private readonly string _File;
		private readonly Dictionary<string, string> _Edits = new Dictionary<string, string>();
		private bool _Clear;

		public SharedPreferences(string name)
		{
			string folder = Path.Combine(Path.GetDirectoryName(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)), "shared_prefs");
			_File = Path.Combine(folder, name + ".xml");
		}

		private Dictionary<string, string> Load()
		{
			lock (_Lock)
			{
				if (!File.Exists(_File))
				{
					return new Dictionary<string, string>();
				}
				return XDocument.Load(_File).Root.Elements().ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
			}
		}

		private string Get(string key)
		{
			string value;
			return Load().TryGetValue(key, out value) ? value : null;
		}

		public bool Contains(string key)
		{
			return Get(key) != null;
		}

		public string GetString(string key, string defValue)
		{
			return Get(key) ?? defValue;
		}

		public bool GetBoolean(string key, bool defValue)
		{
			bool value;
			// A value stored as a string such as "True" reads as a boolean here; Android keeps
			// typed values and throws ClassCastException on a type mismatch.
			return bool.TryParse(Get(key), out value) ? value : defValue;
		}

		public int GetInt(string key, int defValue)
		{
			int value;
			return int.TryParse(Get(key), out value) ? value : defValue;
		}

		public ISharedPreferencesEditor Edit()
		{
			return new SharedPreferences(Path.GetFileNameWithoutExtension(_File));
		}

		public ISharedPreferencesEditor PutString(string key, string value)
		{
			_Edits[key] = value;
			return this;
		}

		public ISharedPreferencesEditor PutBoolean(string key, bool value)
		{
			_Edits[key] = value.ToString();
			return this;
		}

		public ISharedPreferencesEditor PutInt(string key, int value)
		{
			_Edits[key] = value.ToString();
			return this;
		}

		public ISharedPreferencesEditor Remove(string key)
		{
			_Edits[key] = null;
			return this;
		}

		public ISharedPreferencesEditor Clear()
		{
			_Clear = true;
			return this;
		}

		public bool Commit()
		{
			lock (_Lock)
			{
				Dictionary<string, string> values = _Clear ? new Dictionary<string, string>() : Load();
				foreach (KeyValuePair<string, string> edit in _Edits)
				{
					if (edit.Value == null)
					{
						values.Remove(edit.Key);
					}
					else
					{
						values[edit.Key] = edit.Value;
					}
				}
				Directory.CreateDirectory(Path.GetDirectoryName(_File));
				new XDocument(new XElement("map", values.Select(v => new XElement("string", new XAttribute("name", v.Key), v.Value)))).Save(_File);
				_Edits.Clear();
				_Clear = false;
				return true;
			}
		}

		public void Apply()
		{
			// The file is written before this returns, unlike Android, where Apply updates memory
			// at once and writes to disk in the background.
			Commit();
		}
	}
}
