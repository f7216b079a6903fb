// Stand-in for the Android platform: the Java.* types the app uses (Java.Lang, Java.IO, Java.Net, Java.Nio).
using System;
using System.IO;

namespace Java.Lang
{
	public interface ICharSequence
	{
	}

	public class Object : Android.Runtime.IJavaObject, IDisposable
	{
		public IntPtr Handle { get; protected set; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		protected virtual void JavaFinalize()
		{
		}

		public static implicit operator Object(string value)
		{
			return value == null ? null : new String(value);
		}
	}

	public class String : Object, ICharSequence
	{
		private readonly string _Value;

		public String(string value)
		{
			_Value = value;
		}

		public override string ToString()
		{
			return _Value;
		}

		public override bool Equals(object obj)
		{
			return obj != null && obj.ToString() == _Value;
		}

		public override int GetHashCode()
		{
			return _Value == null ? 0 : _Value.GetHashCode();
		}
	}

	public class UnsupportedOperationException : System.NotSupportedException
	{
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path)
		{
			Path = path;
		}

		public File(File parent, string child)
		{
			Path = System.IO.Path.Combine(parent.Path, child);
		}

		public string Path { get; }

		public static string Separator
		{
			get { return System.IO.Path.DirectorySeparatorChar.ToString(); }
		}

		public virtual File AbsoluteFile
		{
			get { return new File(System.IO.Path.GetFullPath(Path)); }
		}

		public virtual string CanonicalPath
		{
			get { return System.IO.Path.GetFullPath(Path); }
		}

		public virtual bool Exists()
		{
			return System.IO.File.Exists(Path) || Directory.Exists(Path);
		}

		public override string ToString()
		{
			return Path;
		}
	}

	public class FileNotFoundException : System.IO.FileNotFoundException
	{
		public FileNotFoundException(string message) : base(message)
		{
		}
	}
}

namespace Java.Net
{
	public class URI : Java.Lang.Object
	{
	}

	public class URL : Java.Lang.Object
	{
		private readonly string _Spec;

		public URL(string spec)
		{
			_Spec = spec;
		}

		public Stream OpenStream()
		{
			// A spec that names an existing local file is opened directly, whereas Java's URL
			// constructor rejects a spec with no protocol.
			if (System.IO.File.Exists(_Spec))
			{
				return System.IO.File.OpenRead(_Spec);
			}
			return new System.Net.WebClient().OpenRead(_Spec);
		}
	}
}

namespace Java.Nio
{
	public class Buffer : Java.Lang.Object
	{
		protected byte[] _Data = new byte[0];

		public int Capacity()
		{
			return _Data.Length;
		}
	}

	public class ByteBuffer : Buffer
	{
		public ByteBuffer(byte[] data)
		{
			_Data = data;
		}

		public virtual ByteBuffer Get(byte[] destination)
		{
			// Copies as many bytes as both arrays can hold, starting at index 0, and keeps no
			// position; Java throws BufferUnderflowException when fewer bytes remain than the
			// destination holds.
			Array.Copy(_Data, destination, Math.Min(_Data.Length, destination.Length));
			return this;
		}
	}
}

namespace Java.Util
{
	// Only so that `using Java.Util;` compiles.
	public class Locale : Lang.Object
	{
	}
}

namespace Java.Security
{
	// Only so that `using Java.Security;` compiles.
	public class MessageDigest : Lang.Object
	{
	}
}
