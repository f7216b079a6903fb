// Stand-in for the Android platform: Android.Graphics (colours, paints, a recording Canvas, bitmaps over System.Drawing, geometry).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.Res;
using Android.Runtime;
using SD = System.Drawing;

namespace Android.Graphics
{
	public struct Color
	{
		private int _Argb;

		public Color(int argb)
		{
			_Argb = argb;
		}

		public Color(byte r, byte g, byte b) : this(r, g, b, 255)
		{
		}

		public Color(int r, int g, int b) : this(r, g, b, 255)
		{
		}

		public Color(int r, int g, int b, int a)
		{
			_Argb = ((a & 255) << 24) | ((r & 255) << 16) | ((g & 255) << 8) | (b & 255);
		}

		public byte A
		{
			get { return (byte)(_Argb >> 24); }
			set { _Argb = Argb(value, R, G, B)._Argb; }
		}

		public byte R
		{
			get { return (byte)(_Argb >> 16); }
			set { _Argb = Argb(A, value, G, B)._Argb; }
		}

		public byte G
		{
			get { return (byte)(_Argb >> 8); }
			set { _Argb = Argb(A, R, value, B)._Argb; }
		}

		public byte B
		{
			get { return (byte)_Argb; }
			set { _Argb = Argb(A, R, G, value)._Argb; }
		}

		public static Color Argb(int alpha, int red, int green, int blue) { return new Color(red, green, blue, alpha); }
		public static Color Rgb(int red, int green, int blue) { return new Color(red, green, blue, 255); }
		public static int GetAlphaComponent(int color) { return (color >> 24) & 255; }
		public static int GetRedComponent(int color) { return (color >> 16) & 255; }
		public static int GetGreenComponent(int color) { return (color >> 8) & 255; }
		public static int GetBlueComponent(int color) { return color & 255; }

		public static Color Black { get { return Rgb(0, 0, 0); } }
		public static Color Blue { get { return Rgb(0, 0, 255); } }
		public static Color Cyan { get { return Rgb(0, 255, 255); } }
		public static Color DimGray { get { return Rgb(105, 105, 105); } }
		public static Color Gray { get { return Rgb(128, 128, 128); } }
		public static Color Green { get { return Rgb(0, 128, 0); } }
		public static Color LightGray { get { return Rgb(211, 211, 211); } }
		public static Color Red { get { return Rgb(255, 0, 0); } }
		public static Color Transparent { get { return new Color(0); } }
		public static Color White { get { return Rgb(255, 255, 255); } }
		public static Color Yellow { get { return Rgb(255, 255, 0); } }

		public int ToArgb()
		{
			return _Argb;
		}

		public static implicit operator int(Color color)
		{
			return color._Argb;
		}

		public static bool operator ==(Color left, Color right)
		{
			return left._Argb == right._Argb;
		}

		public static bool operator !=(Color left, Color right)
		{
			return left._Argb != right._Argb;
		}

		public override bool Equals(object obj)
		{
			return obj is Color && ((Color)obj)._Argb == _Argb;
		}

		public override int GetHashCode()
		{
			return _Argb;
		}

		internal SD.Color ToDrawing()
		{
			return SD.Color.FromArgb(_Argb);
		}
	}

	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1,
		FilterBitmap = 2,
		Dither = 4,
		FakeBoldText = 32,
		SubpixelText = 128
	}

	public class Paint : Java.Lang.Object
	{
		public Paint()
		{
		}

		public Paint(PaintFlags flags)
		{
			// Only the AntiAlias and FakeBoldText flags are applied in this stub; Dither,
			// FilterBitmap and SubpixelText are ignored, unlike Android, which sets every flag
			// passed.
			AntiAlias = flags.HasFlag(PaintFlags.AntiAlias);
			FakeBoldText = flags.HasFlag(PaintFlags.FakeBoldText);
		}

		public Paint(Paint paint)
		{
			// Dither, FilterBitmap and SubpixelText are not copied in this stub, unlike Android,
			// which copies all of a paint's settings.
			Color = paint.Color;
			TextSize = paint.TextSize;
			TextAlign = paint.TextAlign;
			FakeBoldText = paint.FakeBoldText;
			AntiAlias = paint.AntiAlias;
			StrokeWidth = paint.StrokeWidth;
		}

		public virtual int Alpha
		{
			get { return Color.A; }
			set { Color = Color.Argb(value, Color.R, Color.G, Color.B); }
		}

		public bool AntiAlias { get; set; }
		public virtual Color Color { get; set; } = Color.Black;
		public bool Dither { get; set; }
		public bool FakeBoldText { get; set; }
		public bool FilterBitmap { get; set; }
		public virtual float StrokeWidth { get; set; }
		public bool SubpixelText { get; set; }
		public virtual Paint.Align TextAlign { get; set; } = Paint.Align.Left;
		public virtual float TextSize { get; set; } = 12;

		public virtual float MeasureText(string text)
		{
			// Width is estimated as half the text size per character (10 characters at size 12
			// give 60), unlike Android, which measures the font's glyphs.
			return text == null ? 0 : text.Length * TextSize * 0.5f;
		}

		public virtual void SetARGB(int a, int r, int g, int b)
		{
			Color = Color.Argb(a, r, g, b);
		}

		/// <summary>
		/// The style is ignored in this stub, unlike Android, which switches between filling and
		/// stroking; DrawRect here always fills.
		/// </summary>
		public virtual void SetStyle(Paint.Style style)
		{
		}

		public sealed class Align : Java.Lang.Object
		{
			public static Paint.Align Left { get; } = new Paint.Align();
			public static Paint.Align Center { get; } = new Paint.Align();
			public static Paint.Align Right { get; } = new Paint.Align();
		}

		public sealed class Style : Java.Lang.Object
		{
			public static Paint.Style Fill { get; } = new Paint.Style();
			public static Paint.Style FillAndStroke { get; } = new Paint.Style();
			public static Paint.Style Stroke { get; } = new Paint.Style();
		}
	}

	public class Path : Java.Lang.Object
	{
		internal readonly List<SD.PointF[]> Lines = new List<SD.PointF[]>();
		private SD.PointF _Current;

		public virtual void MoveTo(float x, float y)
		{
			_Current = new SD.PointF(x, y);
		}

		public virtual void LineTo(float x, float y)
		{
			SD.PointF next = new SD.PointF(x, y);
			Lines.Add(new[] { _Current, next });
			_Current = next;
		}

		public virtual void Reset()
		{
			Lines.Clear();
		}
	}

	public class Point : Java.Lang.Object
	{
		public Point()
		{
		}

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}

		public int X { get; set; }
		public int Y { get; set; }
	}

	public class PointF : Java.Lang.Object
	{
		public PointF()
		{
		}

		public PointF(float x, float y)
		{
			X = x;
			Y = y;
		}

		public float X { get; set; }
		public float Y { get; set; }
	}

	public class Rect : Java.Lang.Object
	{
		public Rect()
		{
		}

		public Rect(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }

		public int Width() { return Right - Left; }
		public int Height() { return Bottom - Top; }
	}

	public class RectF : Java.Lang.Object
	{
		public RectF()
		{
		}

		public RectF(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }

		public float Width() { return Right - Left; }
		public float Height() { return Bottom - Top; }
	}

	// Records the text drawn on it (for the screen dump); when made over a Bitmap it also paints into it.
	public class Canvas : Java.Lang.Object
	{
		private readonly Bitmap _Bitmap;
		private readonly SD.Graphics _Graphics;

		public readonly List<string> Texts = new List<string>();

		public Canvas()
		{
		}

		public Canvas(Bitmap bitmap)
		{
			_Bitmap = bitmap;
			_Graphics = SD.Graphics.FromImage(bitmap.Image);
		}

		// False while the host draws one view at a time (a ViewGroup then leaves its children out).
		public bool DrawsChildren { get; set; } = true;

		public virtual int Width
		{
			get { return _Bitmap != null ? _Bitmap.Width : Device.ScreenWidth; }
		}

		public virtual int Height
		{
			get { return _Bitmap != null ? _Bitmap.Height : Device.ScreenHeight; }
		}

		public virtual void DrawText(string text, float x, float y, Paint paint)
		{
			// Text is only recorded and is never painted into the bitmap, unlike Android, which
			// draws the glyphs.
			if (!string.IsNullOrEmpty(text))
			{
				Texts.Add(text);
			}
		}

		public virtual void DrawColor(Color color)
		{
			if (_Graphics != null)
			{
				_Graphics.Clear(color.ToDrawing());
			}
		}

		public virtual void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
		{
			if (_Graphics != null)
			{
				using (SD.Pen pen = new SD.Pen(paint.Color.ToDrawing(), Math.Max(1, paint.StrokeWidth)))
				{
					_Graphics.DrawLine(pen, startX, startY, stopX, stopY);
				}
			}
		}

		public virtual void DrawPath(Path path, Paint paint)
		{
			foreach (SD.PointF[] line in path.Lines)
			{
				DrawLine(line[0].X, line[0].Y, line[1].X, line[1].Y, paint);
			}
		}

		public virtual void DrawRect(float left, float top, float right, float bottom, Paint paint)
		{
			if (_Graphics != null)
			{
				using (SD.SolidBrush brush = new SD.SolidBrush(paint.Color.ToDrawing()))
				{
					_Graphics.FillRectangle(brush, left, top, right - left, bottom - top);
				}
			}
		}

		public virtual void DrawRect(Rect rect, Paint paint)
		{
			DrawRect(rect.Left, rect.Top, rect.Right, rect.Bottom, paint);
		}

		public virtual void DrawBitmap(Bitmap bitmap, Rect src, RectF dst, Paint paint)
		{
			if (_Graphics != null && bitmap != null && bitmap.Image != null)
			{
				SD.RectangleF from = src == null ? new SD.RectangleF(0, 0, bitmap.Width, bitmap.Height) : new SD.RectangleF(src.Left, src.Top, src.Width(), src.Height());
				_Graphics.DrawImage(bitmap.Image, new SD.RectangleF(dst.Left, dst.Top, dst.Width(), dst.Height()), from, SD.GraphicsUnit.Pixel);
			}
		}

		public virtual void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint)
		{
			DrawBitmap(bitmap, src, new RectF(dst.Left, dst.Top, dst.Right, dst.Bottom), paint);
		}

		public virtual void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
		{
			if (bitmap != null)
			{
				DrawBitmap(bitmap, null, new RectF(left, top, left + bitmap.Width, top + bitmap.Height), paint);
			}
		}

		public virtual int Save()
		{
			// Always returns 1 and saves no matrix or clip, unlike Android, which saves that state
			// and returns the save count.
			return 1;
		}

		protected override void Dispose(bool disposing)
		{
			if (_Graphics != null)
			{
				_Graphics.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	// An image held by a System.Drawing.Bitmap.
	public class Bitmap : Java.Lang.Object
	{
		public Bitmap(SD.Bitmap image)
		{
			Image = image;
			_Width = image.Width;
			_Height = image.Height;
		}

		public SD.Bitmap Image { get; private set; }

		// As on Android, a recycled bitmap still reports its size.
		private readonly int _Width;
		private readonly int _Height;

		public int Width
		{
			get { return _Width; }
		}

		public int Height
		{
			get { return _Height; }
		}

		public bool IsRecycled
		{
			get { return Image == null; }
		}

		public void Recycle()
		{
			if (Image != null)
			{
				Image.Dispose();
				Image = null;
			}
		}

		public int GetPixel(int x, int y)
		{
			return Image.GetPixel(x, y).ToArgb();
		}

		public void SetPixel(int x, int y, int color)
		{
			Image.SetPixel(x, y, SD.Color.FromArgb(color));
		}

		public bool Compress(Bitmap.CompressFormat format, int quality, Stream stream)
		{
			if (format == Bitmap.CompressFormat.Png)
			{
				Image.Save(stream, SD.Imaging.ImageFormat.Png);
				return true;
			}
			SD.Imaging.ImageCodecInfo codec = Array.Find(SD.Imaging.ImageCodecInfo.GetImageEncoders(), c => c.FormatID == SD.Imaging.ImageFormat.Jpeg.Guid);
			using (SD.Imaging.EncoderParameters parameters = new SD.Imaging.EncoderParameters(1))
			{
				parameters.Param[0] = new SD.Imaging.EncoderParameter(SD.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
				Image.Save(stream, codec, parameters);
			}
			return true;
		}

		public static Bitmap CreateBitmap(int width, int height, Bitmap.Config config)
		{
			// The config is ignored and a width or height below 1 becomes 1, unlike Android, which
			// throws for a size of zero or less.
			return new Bitmap(new SD.Bitmap(Math.Max(1, width), Math.Max(1, height)));
		}

		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height)
		{
			SD.Rectangle area = SD.Rectangle.Intersect(new SD.Rectangle(x, y, width, height), new SD.Rectangle(0, 0, source.Width, source.Height));
			// An area that does not overlap the source gives a copy of the whole source here, and
			// a partly outside one is clipped, unlike Android, which throws.
			if (area.Width <= 0 || area.Height <= 0)
			{
				area = new SD.Rectangle(0, 0, source.Width, source.Height);
			}
			return new Bitmap(source.Image.Clone(area, source.Image.PixelFormat));
		}

		public static Bitmap CreateScaledBitmap(Bitmap source, int width, int height, bool filter)
		{
			return new Bitmap(new SD.Bitmap(source.Image, Math.Max(1, width), Math.Max(1, height)));
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			public static Bitmap.CompressFormat Jpeg { get; } = new Bitmap.CompressFormat();
			public static Bitmap.CompressFormat Png { get; } = new Bitmap.CompressFormat();
		}

		public sealed class Config : Java.Lang.Object
		{
			public static Bitmap.Config Argb8888 { get; } = new Bitmap.Config();
			public static Bitmap.Config Rgb565 { get; } = new Bitmap.Config();
		}
	}

	public class BitmapFactory : Java.Lang.Object
	{
		public static Bitmap DecodeStream(Stream stream)
		{
			if (stream == null)
			{
				return null;
			}
			try
			{
				using (MemoryStream copy = new MemoryStream())
				{
					stream.CopyTo(copy);
					copy.Position = 0;
					using (SD.Image image = SD.Image.FromStream(copy))
					{
						return new Bitmap(new SD.Bitmap(image));
					}
				}
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
		{
			return data == null ? null : DecodeStream(new MemoryStream(data, offset, length));
		}

		public static Bitmap DecodeByteArray(byte[] data, int offset, int length, BitmapFactory.Options opts)
		{
			// Options are ignored in this stub, so OutMimeType stays unset and InPreferredConfig
			// has no effect, unlike Android.
			return DecodeByteArray(data, offset, length);
		}

		public static Bitmap DecodeFile(string pathName)
		{
			if (!File.Exists(pathName))
			{
				return null;
			}
			using (FileStream stream = File.OpenRead(pathName))
			{
				return DecodeStream(stream);
			}
		}

		// Reads res/drawable/NAME.png or res/mipmap/NAME.png embedded in the app.
		public static Bitmap DecodeResource(Resources res, int id)
		{
			foreach (string kind in new[] { "Drawable", "Mipmap" })
			{
				string name = Device.ResourceName(id, kind);
				if (name != null)
				{
					using (Stream stream = Device.OpenResource(kind.ToLowerInvariant(), name + ".png"))
					{
						if (stream != null)
						{
							return DecodeStream(stream);
						}
					}
				}
			}
			return null;
		}

		public static Bitmap DecodeResource(Resources res, int id, BitmapFactory.Options opts)
		{
			return DecodeResource(res, id);
		}

		public class Options : Java.Lang.Object
		{
			public Bitmap.Config InPreferredConfig { get; set; }
			public string OutMimeType { get; set; }
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color)
		{
			Color = color;
		}

		public Color Color { get; }
	}
}

namespace Android.Graphics.Pdf
{
	// Only so that `using Android.Graphics.Pdf;` compiles.
	public class PdfDocument : Java.Lang.Object
	{
	}
}
