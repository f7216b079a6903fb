/*
 * Wraps Android services behind small helper classes nested in InterfaceLayer: text and number
 * parsing, colours and themes, screen measurement, preferences, job icon drawing and photos kept
 * as JPEG files. Several helpers keep static caches that are filled on first use, such as the
 * display, the screen DPI, the preferences editor, the phone flag and the accessory bitmap, so
 * later calls reuse the first lookup. Many helpers read the running activity from
 * ConfigMetaData.MainActivity, and those that do not test it for null need it to be set first.
 * Image holds no bitmap in memory. Assigning Value writes a JPEG under the images folder and
 * recycles the bitmap, and reading Value decodes that file again. XML.Parse takes one element at a
 * time off the front of a string and returns the rest, and the string constructors of Rect and
 * Color call it in a loop.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Drawing;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Media;
using Android.Provider;
using Android.Net;
using Android.Widget;
using Android.OS;

using Android.Telephony;

using Android.Dialog;

using Bitmap = Android.Graphics.Bitmap;
using Path = System.IO.Path;
using Environment = System.Environment;
using PointF = System.Drawing.PointF;

namespace uk.co.RenbeFen
{
	// Provides an interface layer between the iOS and Android versions
	public class InterfaceLayer
	{
		/// <summary>
		/// The filterType values of KeyServerJobList.FilterBy, passed to JobSearch as "filtersearch".
		/// </summary>
		public enum FilterOptions { Disabled = 0, All_Active_Jobs = 1, Accounts = 2 };

		public class Style
		{
            /// <summary>
            /// Theme.ColorFromName and ColorFromThemeColor index each ThemeColor.Colors array by
            /// this enum's integer value, so Light selects element 0 and Dark element 1; adding or
            /// reordering members shifts those lookups.
            /// </summary>
            public enum StyleType { Light, Dark };
			/// <summary>
			/// Returns the same array reference it was given, unchanged, whatever alternateColor
			/// is.
			/// </summary>
			public static float[] ProcessColor(float[] input, bool alternateColor = false)
			{
				return input;
			}
		}

        public class Parse
        {
            /// <summary>
            /// Shortens text until it fits maxWidth pixels as measured by the given Paint, marking
            /// the cut with an ellipsis; text that already fits comes back untouched.
            /// </summary>
            public static string ToLimitedString(string input, Android.Graphics.Paint painter, float maxWidth)
            {
                string output = input;
                if (painter.MeasureText(output) > maxWidth)
                {
                    // The ellipsis is added once, then each pass cuts four characters (the three
                    // dots and one real character) and adds the dots again, so the text loses one
                    // character per pass. Example: if "Hello World" is too wide it tries "Hello
                    // World...", then "Hello Worl...", then "Hello Wor..." until the width fits.
                    output = output + "...";
                    while (painter.MeasureText(output) > maxWidth) output = output.Substring(0, output.Length - 4) + "...";
                }
                return output;
            }
            public static string ToString(string input)
            {
                // Strips single quotes while keeping each doubled pair as one quote, by parking
                // the pairs on a placeholder character first. Example: it''s 'x' becomes it's x. A
                // placeholder character already in the input also comes out as a quote, and a null
                // input throws.
                return input.Replace("''", "ﾘ").Replace("'", "").Replace("ﾘ", "'");	// More cryptic than it looks - any '' is equal to '
            }

            public static int ToInteger(string input)
            {
                int output = 0;
                int.TryParse(ToString(input), out output);
                return output;
            }

            public static float ToFloat(string input)
            {
                float output = 0;
                float.TryParse(ToString(input), out output);
                return output;
            }

            /// <summary>
            /// Accepts true or false in any case through Convert.ToBoolean, and otherwise treats
            /// any text whose first letter is y or Y as true. So "Yes" and "y" give true, while
            /// "No", "1" and the empty string give false; a null input throws at ToLower.
            /// </summary>
            public static bool ToBool(string input)
            {
                bool output = false;
                if (input.ToLower() == "true" || input.ToLower() == "false")
                {
                    output = System.Convert.ToBoolean(Parse.ToString(input));
                }
                else if (input.Length > 0 && input.ToLower().Substring(0, 1) == "y")
                {
                    output = true;
                }

                return output;
            }

            /// <summary>
            /// Renders a bool with caller-chosen words, Yes or No by default.
            /// </summary>
            public static string FromBool(bool input, string trueValue = "Yes", string falseValue = "No")
            {
                string output = null;
                if (input)
                {
                    output = trueValue;
                }
                else
                {
                    output = falseValue;
                }
                return output;
            }

            /// <summary>
            /// Returns nullValue for the two sentinel dates tested below, the zero-tick date and
            /// the fixed older date, which are treated as no date; any other date is written
            /// day-first as dd/MM/yyyy.
            /// </summary>
            public static string FromDate(DateTime input, string nullValue = "")
            {
                string output = nullValue;

                if (input != new DateTime(0) && input != new DateTime(1899, 12, 30)) output = input.ToString("dd/MM/yyyy");

                return output;
            }

            /// <summary>
            /// Same sentinel rule as FromDate, but writes the 24-hour time as HH:mm, so quarter
            /// past two in the afternoon becomes 14:15.
            /// </summary>
            public static string FromTime(DateTime input, string nullValue = "")
            {
                string output = nullValue;

                if (input != new DateTime(0) && input != new DateTime(1899, 12, 30)) output = input.ToString("HH:mm");

                return output;
            }

            public static double ToDouble(string input)
            {
                double output = 0;
                double.TryParse(ToString(input), out output);
                return output;
            }

            /// <summary>
            /// Decodes numeric character references of the form &amp;#NNN; back to characters. The
            /// input is split on "&amp;#", and every section after the first starts with a number
            /// that runs up to its semicolon. Example: "A&amp;#38;B" splits into "A" and "38;B",
            /// and the second becomes the character with code 38 followed by "B", giving "A&amp;B".
            /// </summary>
            public static string HTMLToString(string input)
            {
                // Tidy: Remove &#.....;
                string output = string.Empty;
                string[] parts = input.Split(new string[] { "&#" }, StringSplitOptions.None);
                foreach (string Section in parts)
                {
                    // The first section holds the text before any reference and is copied as it
                    // is.
                    if (output == string.Empty)
                    {
                        output = output + Section;
                    }
                    else
                    {
                        //The Substr out will drop off the semi-colon, but don't worry as it will be removed by the length check that follows it.
                        string TempNumber = Section.Substring(0, Section.IndexOf(";"));
                        if (TempNumber.Length < 4) // NOTE: intentionally don't do this check before you do the substrings above as it can introduce corruption.
                        {
                            // A number of one to three digits is turned into its character, and
                            // the rest of the section follows it. A section whose number has four
                            // or more digits is dropped completely, together with its text up to
                            // the next reference.
                            output = output + ((char)Convert.ToInt32(TempNumber)).ToString() + Section.Substring(TempNumber.Length + 1); // The plus 1 is to drop off the ';'
                        }
                    }
                }

                return output;
            }

            /// <summary>
            /// Keeps only digits and dots before parsing, so "£12.50" gives 12.5 and "-3" gives 3
            /// because the sign is dropped. With no digits left, or with text such as "1.2.3" that
            /// still does not parse, the result is float.NaN rather than zero.
            /// </summary>
            public static float StringToFloat(string input)
            {
                float output = 0;
                string sOutput = string.Empty;

                foreach (char c in input)
                {
                    if (Char.IsDigit(c) || c == '.')
                    {
                        sOutput += c;
                    }
                }

                float tempOutput = 0;
                if (float.TryParse(sOutput, out tempOutput)) output = tempOutput; else output = float.NaN;

                return output;
            }

            /// <summary>
            /// Uses ASCII, so each character becomes one byte and characters outside ASCII become a
            /// question mark.
            /// </summary>
            public static byte[] ToByteArray(string str)
            {
                return Encoding.ASCII.GetBytes(str);
            }

            /// <summary>
            /// Writes each byte as two uppercase hex digits, high half first. Example: the byte 171
            /// gives 171 / 16 = 10 and 171 % 16 = 11, which print as "AB". An empty array gives the
            /// empty string, and a 16-byte hash gives 32 characters.
            /// </summary>
            public static string ByteArrayToHexString(byte[] Input)
            {
                string output = string.Empty;

                foreach (byte b in Input)
                {
                    int B = b;
                    int part2 = B % 16;
                    int part1 = B / 16;
                    output += IntToHex(part1).ToString();
                    output += IntToHex(part2).ToString();
                }

                return output;
            }

            /// <summary>
            /// Maps 0 to 15 to one hex digit; any other value returns 'X', which
            /// ByteArrayToHexString never passes because both halves of a byte fall in that range.
            /// </summary>
            static char IntToHex(int input)
            {
                char output = 'X';

                switch (input)
                {
                    case 0: output = '0'; break;
                    case 1: output = '1'; break;
                    case 2: output = '2'; break;
                    case 3: output = '3'; break;
                    case 4: output = '4'; break;
                    case 5: output = '5'; break;
                    case 6: output = '6'; break;
                    case 7: output = '7'; break;
                    case 8: output = '8'; break;
                    case 9: output = '9'; break;
                    case 10: output = 'A'; break;
                    case 11: output = 'B'; break;
                    case 12: output = 'C'; break;
                    case 13: output = 'D'; break;
                    case 14: output = 'E'; break;
                    case 15: output = 'F'; break;
                }

                return output;
            }

            /// <summary>
            /// Reads exactly two hex digits in either case, and any other length returns 0. Each
            /// character multiplies the total by 16 and adds its digit, so "Fe" gives 15 * 16 + 14
            /// = 254. A character that is not a hex digit adds nothing, so "g1" gives 1.
            /// </summary>
            public static int HexToInt(string input)
            {
                int output = 0;

                if (input.Length == 2)
                {
                    string lowerInput = input.ToLower();

                    foreach (char c in lowerInput)
                    {
                        output = output * 16;
                        switch (c)
                        {
                            case '0': output += 0; break;
                            case '1': output += 1; break;
                            case '2': output += 2; break;
                            case '3': output += 3; break;
                            case '4': output += 4; break;
                            case '5': output += 5; break;
                            case '6': output += 6; break;
                            case '7': output += 7; break;
                            case '8': output += 8; break;
                            case '9': output += 9; break;
                            case 'a': output += 10; break;
                            case 'b': output += 11; break;
                            case 'c': output += 12; break;
                            case 'd': output += 13; break;
                            case 'e': output += 14; break;
                            case 'f': output += 15; break;
                            default: break;
                        }
                    }
                }

                return output;
            }

            /// <summary>
            /// Escapes text for XML when PerformConversion is true and otherwise returns it
            /// unchanged. The percent sign becomes a numeric reference with a two-digit code, which
            /// HTMLToString can turn back into a percent sign; HTMLToString does not decode the
            /// named references.
            /// </summary>
            public static string ToXML(string input, bool PerformConversion = true)
            {
                string output = input;

                if (PerformConversion)
                {
                    output = output.Replace("&", "&amp;");
                    output = output.Replace(">", "&gt;");
                    output = output.Replace("<", "&lt;");
                    // The ampersand is replaced before the angle brackets, so the & in &gt; and
                    // &lt; is not escaped again, for example "<" becomes "&lt;".
                    output = output.Replace("%", "&#37;");
                }

                return output;
            }
        }

        /// <summary>
        /// Wraps a PointF and can turn it by quarter turns within the unit square, so Rotate treats
        /// the coordinates as fractions from 0 to 1 rather than as pixels.
        /// </summary>
        public class Point
        {
            public Point()
            {
            }

            public Point(float x, float y)
            {
                _Value.X = x;
                _Value.Y = y;
            }

            /// <summary>
            /// Builds a point at random coordinates between 0 and 1, each taken from its own Random
            /// instance.
            /// </summary>
            public static Point Demo()
            {
                float X = new Random().Next() / (float)int.MaxValue;
                float Y = new Random().Next() / (float)int.MaxValue;
                return new Point(X, Y);
            }

            /// <summary>
            /// Turns the point by Rotation quarter turns inside the unit square. Example: with
            /// Rotation 1, (0.2, 0.3) becomes (1 - 0.3, 0.2) = (0.7, 0.2); Rotation 2 sends it to
            /// (0.8, 0.7) and Rotation 3 to (0.3, 0.8).
            /// </summary>
            public void Rotate(int Rotation)
            {
                // https://stackoverflow.com/questions/2259476/rotating-a-point-about-another-point-2d
                // Rotated counter-clockwise for rotational purposes
                float newX = _Value.X;
                float newY = _Value.Y;
                switch (Rotation)
                {
                    case 1:
                        newX = 1 - _Value.Y;
                        newY = _Value.X;
                        break;
                    case 2:
                        newX = 1 - _Value.X;
                        newY = 1 - _Value.Y;
                        break;
                    case 3:
                        newX = _Value.Y;
                        newY = 1 - _Value.X;
                        break;
                    case 0:
                        break;
                    // A value outside 0 to 3 is logged, and the point keeps its place because newX
                    // and newY still hold the old coordinates.
                    default:
                        uk.co.RenbeFen.Debug.Output("InterfaceLayer.Point.Rotate: Invalid Rotation Specified");
                        break;
                }


                _Value.X = newX;
                _Value.Y = newY;
            }

            /// <summary>
            /// PointF is a struct, so the Value getter hands out a copy. Change the point through
            /// X, Y or by assigning Value, because editing the copy does not reach this field.
            /// </summary>
            private PointF _Value;
            public PointF Value
            {
                get { return _Value; }
                set { _Value = value; }
            }

            public float X
            {
                get { return _Value.X; }
                set { _Value.X = value; }
            }

            public float Y
            {
                get { return _Value.Y; }
                set { _Value.Y = value; }
            }
        }

        public class Url
        {
            /// <summary>
            /// Holds the web address itself.
            /// </summary>
            public string Value;

            public Url() { }
            public Url(string inputUrl)
            {
                Value = inputUrl;
            }


            /// <summary>
            /// UrlString always serializes as an empty URL element and drops whatever is read back
            /// into it, so the address is not carried by this property.
            /// </summary>
            [System.Xml.Serialization.XmlElement("URL")]
            public string UrlString
            {
                get { return ""; }
                set { }
            }

        }

		/// <summary>
		/// A plain Android Button used as a toolbar button; the second constructor does not use its
		/// name and style arguments.
		/// </summary>
		public class BarButtonItem : Button
		{
			public BarButtonItem(Android.Content.Context c)
				: base(c)
			{ }
			public BarButtonItem(string name, string style, Android.Content.Context c = null)
				: base(c)
			{ }

		}

		/// <summary>
		/// Refers to a drawable by resource id and decodes it only when asked. The static helpers
		/// paint the disclosure accessory and the job status icons onto a canvas.
		/// </summary>
		public class BuiltInImage
		{
			private int _Resource;

			/// <summary>
			/// Decodes a new bitmap from the resources on each read, so each caller gets, and owns,
			/// a separate bitmap.
			/// </summary>
			public Bitmap Value
			{
				get { return BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, _Resource); }
			}

			public BuiltInImage(int inputResource)
			{
				_Resource = inputResource;
			}
            
            /// <summary>
            /// Shared by every DrawAccessory call and filled on first use, so the accessory bitmap
            /// is decoded once per process and never recycled here.
            /// </summary>
            private static Paint defaultPainter = null;
            private static Bitmap accessoryBitmap = null;
            /// <summary>
            /// Draws the disclosure accessory at the right edge of inputView, centred vertically,
            /// with the given Paint or a shared antialiased one. A null canvas or view draws
            /// nothing, and any exception goes to the upload status log, which is saved, instead of
            /// reaching the caller.
            /// </summary>
            public static void DrawAccessory(Android.Views.View inputView, Canvas canvas, Paint inputPainter = null)
			{
				if (canvas != null && inputView != null)
				{
                    try
                    {
                        if (inputPainter == null)
                        {
                            if (defaultPainter == null) CreateDefaultPainter();                            
                            inputPainter = defaultPainter;
                        }
                        
                        if (accessoryBitmap == null)
                        {
                            accessoryBitmap = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, Resource.Drawable.AccessoryDisclosureButton);
                        }

                        float accessorySize = VisualElements.InchesToPixels(Constants.DisclosureIndicatorHeightInches);

                        // The icon is accessorySize tall and 0.7 of accessorySize wide, and it
                        // ends 0.3 of accessorySize short of the view's Right. Example:
                        // accessorySize 30, Right 300 and Height 100 give the rectangle left 270,
                        // top 35, right 291, bottom 65.
                        RectF iconRect = new RectF(inputView.Right - accessorySize, (inputView.Height - accessorySize) / 2, inputView.Right - (accessorySize * 0.3f), ((inputView.Height - accessorySize) / 2) + accessorySize);
                        canvas.DrawBitmap(accessoryBitmap, null, iconRect, inputPainter);
                    }
                    catch(Exception e)
                    {
                        ConfigMetaData.LastUploadStatus.AddMessage("Exception: " + e.Message + ", " + e.StackTrace);
                        ConfigMetaData.LastUploadStatus.Save(Constants.LogToServerFolder);
                    }
				}
			}

			private static void CreateDefaultPainter()
			{
				defaultPainter = new Paint();
				defaultPainter.AntiAlias = true;
				defaultPainter.SubpixelText = true;
			}

			/// <summary>
			/// Paints up to four glyphs in a two-by-two grid of cells half the view's height:
			/// collection at top left, delivery at bottom left, courtesy car at top right and job
			/// status at bottom right. ShowCarsNotHouses swaps the customer and house glyphs for
			/// van glyphs, and ShowCollectionData leaves the status cell empty.
			/// </summary>
			public static void DrawIcons(Canvas canvas, View view, KeyServerJob job, Paint inputPainter, bool ShowCollectionData = false, bool ShowCarsNotHouses = false)
			{
				// If we show compressed mode as a house glyph, then vans are used for the interior runner legs.
				// This is because it is more likely that an interior runner will be collecting a car than doing a delivery in a van, and it is the only way to cleanly show status in compressed mode

				Bitmap collectedBitmap = null;
				// Example: a view 120 pixels high gives 60-pixel cells, so the grid covers 120 by
				// 120 from the view's top-left corner.
				int iconSize = view.Height / 2;
				int resource = -1;
				if (job.Collection)
				{
					if (ShowCarsNotHouses)
					{
						// Van Waiting
						resource = Resource.Drawable.vanwaiting;
					}
					else
					{
						if (job.OnSite)
						{
							// Customer Waiting
							resource = Resource.Drawable.customer;
						}
						else
						{
							// Customer Not Waiting
							resource = Resource.Drawable.customerno;
						}
					}
					collectedBitmap = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, resource);
					RectF iconRect = new RectF(0, 0, iconSize, iconSize);
					canvas.DrawBitmap(collectedBitmap, null, iconRect, inputPainter);
					// Each glyph is decoded from resources on every draw and recycled straight
					// after drawing, so nothing is kept between calls.
					collectedBitmap.Recycle();
				}

				if (job.Delivery)
				{
					if (ShowCarsNotHouses)
					{
						// Van
						resource = Resource.Drawable.van;
					}
					else
					{
						if (job.Collected)
						{
							// House Full
							resource = Resource.Drawable.hfull;
						}
						else
						{
							// House
							resource = Resource.Drawable.house;
						}
					}
					collectedBitmap = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, resource);
					RectF iconRect = new RectF(0, iconSize, iconSize, iconSize * 2);
					canvas.DrawBitmap(collectedBitmap, null, iconRect, inputPainter);
					collectedBitmap.Recycle();
				}

				if (job.CourtesyCar)
				{
					collectedBitmap = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, Resource.Drawable.CarGlyphSmall);
					RectF iconRect = new RectF(iconSize, 0, iconSize * 2, iconSize);
					canvas.DrawBitmap(collectedBitmap, null, iconRect, inputPainter);
					collectedBitmap.Recycle();
				}

				// All status glyphs share the bottom-right cell and are drawn in this order, so
				// when several flags are set the later glyph paints over the earlier. For example,
				// a job that is both ready and collected shows the collected mask on top.
				if (!ShowCollectionData)
				{
					if (job.JobComplete)
					{
						collectedBitmap = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, Resource.Drawable.TickFullBox);
						RectF tickRect = new RectF(iconSize, iconSize, iconSize * 2, iconSize * 2);
						canvas.DrawBitmap(collectedBitmap, null, tickRect, inputPainter);
						collectedBitmap.Recycle();
					}

					if (job.Ready)
					{
						collectedBitmap = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, Resource.Drawable.tickemptybox);
						RectF tickRect = new RectF(iconSize, iconSize, iconSize * 2, iconSize * 2);
						canvas.DrawBitmap(collectedBitmap, null, tickRect, inputPainter);
						collectedBitmap.Recycle();
					}

					if (job.Collected)
					{
						collectedBitmap = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, Resource.Drawable.collectedmask);
						RectF tickRect = new RectF(iconSize, iconSize, iconSize * 2, iconSize * 2);
						canvas.DrawBitmap(collectedBitmap, null, tickRect, inputPainter);
						collectedBitmap.Recycle();
					}

					// The valeted glyph is drawn only when ConfigMetaData.SeparateValetAndQC is
					// set.
					if (job.Valeted && ConfigMetaData.SeparateValetAndQC)
					{
						collectedBitmap = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, Resource.Drawable.AXValeted);
						RectF tickRect = new RectF(iconSize, iconSize, iconSize * 2, iconSize * 2);
						canvas.DrawBitmap(collectedBitmap, null, tickRect, inputPainter);
						collectedBitmap.Recycle();
					}
				}
			}
		}

		/// <summary>
		/// Keeps a photo as a JPEG file in the images folder under FileName rather than as a bitmap
		/// in memory. Assigning Value writes the file and recycles the bitmap, and reading Value
		/// decodes the file again. MD5 and Thumbnail are worked out from the stored file, while
		/// Size is recorded when Value is assigned. The XML properties carry the file name and
		/// hash, and the picture data stays out of the XML.
		/// </summary>
		public class Image : IDisposable
		{
			public Image()
			{
			}

			/// <summary>
			/// Writes inputImage to disk under the default time-based file name. The Value setter
			/// recycles the bitmap, so the caller must not draw with inputImage afterwards.
			/// </summary>
			public Image(Bitmap inputImage)
			{
				Value = inputImage;
				_Size = new SizeF(inputImage.Width, inputImage.Height);
			}

			/// <summary>
			/// Decodes the bytes of the first plane with BitmapFactory, so the plane must hold an
			/// encoded picture such as a JPEG capture; the decoded bitmap is then written to disk
			/// through Value.
			/// </summary>
			public Image(Android.Media.Image inputImage)
			{
				var buffer = inputImage.GetPlanes()[0].Buffer;
				var bytes = new byte[buffer.Capacity()];
				buffer.Get(bytes);
				Value = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
				_Size = new SizeF(inputImage.Width, inputImage.Height);
			}

			/// <summary>
			/// Copies a drawable resource into the images folder under the default time-based file
			/// name, and the Value setter records its size.
			/// </summary>
			public Image(int inputResource)
			{
				Value = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, inputResource);
			}

			/// <summary>
			/// Reads dataSource as a file name when it is shorter than 30 characters and as base64
			/// picture data otherwise; MetaDataOnly is not used.
			/// </summary>
			public Image(string dataSource, bool MetaDataOnly = false)
			{
				if (dataSource.Length < 30) // Only a small amount of data, so it must be a filename!
				{
					_FileName = dataSource;
					return;
				}
				try
				{
					// https://github.com/xamarin/deploy-test/blob/master/FormsGallery/FormsGallery/Samples/ImageSample.xaml.cs
					// May need to loosen the memory requirements if a really "large" image is needed
					byte[] binaryData = Convert.FromBase64String(dataSource);
					BitmapFactory.Options opts = new BitmapFactory.Options();
					// Rgb565 uses two bytes per pixel instead of four and has no alpha, which
					// halves memory for large photos at the cost of colour depth.
					opts.InPreferredConfig = Bitmap.Config.Rgb565; // not realy very precise, but should do the job
					opts.OutMimeType = "image/jpeg";
					Value = BitmapFactory.DecodeByteArray(binaryData, 0, binaryData.Length, opts);
				}
				catch (Exception e)
				{
					// Assigning null still runs the Value setter, which creates an empty file
					// under the default name and sets Size to 0 by 0. The error message is left in
					// KeyServerInterface.LastError.
					Value = null;
					KeyServerInterface.LastError = "Image Creation: " + e.Message;
				}
			}

			/// <summary>
			/// Stores nothing beyond the default time-based file name, and no file is written.
			/// </summary>
			public Image(Url dataSource)
			{
			}

			/// <summary>
			/// Looks up the file path behind a content URI and decodes from it. On any failure the
			/// error is logged and nothing is written, so Value reads back null unless a file with
			/// the default name already exists.
			/// </summary>
			public Image(Android.Net.Uri dataSource)
			{
				try
				{
					Stream imageStream = new Java.Net.URL (GetRealPathFromURI (dataSource)).OpenStream ();
					Value = BitmapFactory.DecodeStream(imageStream);
				}
				catch (Exception e)
				{
					Debug.Output("Unable to download file: " + e.Message);
				}
			}

			/// <summary>
			/// Only drops the reference to the cached thumbnail; the stored file and any bitmap
			/// returned earlier are left alone.
			/// </summary>
			public void Dispose()
			{
				Dispose(true);
			}

			/// <summary>
			/// The disposed flag makes a second call do nothing; nothing else is released, whether
			/// disposing is true or false.
			/// </summary>
			protected void Dispose(bool disposing)
			{
				if (!disposed)
				{
					if (disposing)
					{
						_Thumbnail = null;
					}
				}
				disposed = true;
			}
			private bool disposed = false;

			/// <summary>
			/// Asks the content resolver for the MediaStore data column of contentUri and returns
			/// its value from the first row. A null cursor or one with no rows gives null.
			/// </summary>
			string GetRealPathFromURI(Android.Net.Uri contentUri)
			{
				string[] proj = { MediaStore.Images.ImageColumns.Data };
				ContentResolver resolver = ConfigMetaData.MainActivity.ContentResolver;
				Android.Database.ICursor cursor = resolver.Query(contentUri, proj, null, null, null);
				if (cursor != null && cursor.Count > 0)
				{
					cursor.MoveToFirst();
					int columnIndex = cursor.GetColumnIndex(MediaStore.Images.ImageColumns.Data);
					return cursor.GetString(columnIndex);
				}
				else
					return null;
			}

			/// <summary>
			/// Like the Url constructor, this stores only the default file name and writes no file.
			/// </summary>
			public Image(Java.Net.URI dataSource)
			{
			}

			/// <summary>
			/// Saves a camera picture, turned upright first. The file name comes from the current
			/// time and the hash is cleared so MD5 is worked out again. The rotation is the EXIF
			/// angle, or ConfigMetaData.CameraRotation when EXIF gives none, adjusted for the
			/// device orientation.
			/// </summary>
			public Image(byte[] inputBytes, int orientation)
			{
				DateTime now = DateTime.Now;
				_FileName = now.ToString(Constants.ImageFilenameFormat) + ".jpg";
				_MD5 = string.Empty;

				// Must run after _FileName is set above, because GetCameraRotationFromExif writes
				// its temporary file next to FullFileName, which is built from _FileName.
				int rotation = GetCameraRotationFromExif(inputBytes);

				if (rotation == -1)
				{
					rotation = ConfigMetaData.CameraRotation;
				}

				// Device orientation adds a further turn: 1 adds 90, 2 adds 270, 4 adds 180, and 3
				// or any other value adds nothing. Example: an EXIF angle of 90 with orientation 1
				// gives 180. The sum can pass 360, as 270 plus 270 gives 540, and is passed on as
				// it is.
				switch (orientation)
				{
					case 1: rotation += 90; break;
					case 2: rotation += 270; break;
					case 3: rotation = rotation;  break; 
					case 4: rotation += 180; break;
				}
				// https://github.com/xamarin/deploy-test/blob/master/FormsGallery/FormsGallery/Samples/ImageSample.xaml.cs
				// May need to loosen the memory requirements if a really "large" image is needed
				BitmapFactory.Options opts = new BitmapFactory.Options();
				opts.InPreferredConfig = Bitmap.Config.Rgb565; // not realy very precise, but should do the job
				Bitmap result = BitmapFactory.DecodeByteArray(inputBytes, 0, inputBytes.Length, opts);

				Value = Photo.RotateBitmap(result, rotation);
			}

			/// <summary>
			/// Gets the EXIF rotation by writing the bytes to a temporary file, since ExifInterface
			/// reads from a path here, and then deleting that file. Returns 0, 90, 180 or 270 for
			/// the four matching EXIF orientations and -1 for any other tag value.
			/// </summary>
			public int GetCameraRotationFromExif(byte[] input)
			{
				// The temporary file is FullFileName with a second .jpg added, so its path differs
				// from the saved picture's. CreateNew throws if that file already exists. The
				// images folder must already exist, because the Value setter that creates it runs
				// later in the constructor.
				FileStream stream = new FileStream (FullFileName + ".jpg", FileMode.CreateNew);
				stream.Write (input, 0, input.Length);
				stream.Close ();
				ExifInterface ei = new ExifInterface (FullFileName + ".jpg");
				int orientation = ei.GetAttributeInt (ExifInterface.TagOrientation, 89);
				int imageWidth = ei.GetAttributeInt (ExifInterface.TagImageWidth, -1);
				Debug.Output("Image Width: " + imageWidth.ToString());

				int rotate = -1;
				switch (orientation)
				{
					case (int)Android.Media.Orientation.Normal:
						rotate = 0;
						break;
					case (int)Android.Media.Orientation.Rotate90:
						rotate = 90;
						break;
					case (int)Android.Media.Orientation.Rotate180:
						rotate = 180;
						break;
					case (int)Android.Media.Orientation.Rotate270:
						rotate = 270;
						break;
				}

				File.Delete(FullFileName + ".jpg");

				Debug.Output("camera rotation: " + rotate.ToString());

				// The EXIF angle is returned as it is, so an upright photo gives 0 and a missing
				// or unknown tag gives -1, which makes the caller use the configured rotation.
				return rotate;
			}





			/// <summary>
			/// Calls Recycle, which does nothing, so finalizing an Image frees no bitmap and leaves
			/// the stored file in place.
			/// </summary>
			~Image()
			{
				Recycle();
			}

			public void Recycle()
			{

			}

			/// <summary>
			/// The path is the Personal folder, then the images folder name with every slash
			/// removed, then _FileName; the Value getter and MD5 build the same path inline.
			/// </summary>
			public string FullFileName
			{
				get
				{
					return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/", Constants.ImagesFolder.Replace("/", "")), _FileName);
				}
			}

			/// <summary>
			/// Field initializers run before any constructor body, so every Image starts with a
			/// name made from the current time and ImageFilenameFormat, which a constructor or the
			/// FileName setter may replace.
			/// </summary>
			private string _FileName = DateTime.Now.ToString(Constants.ImageFilenameFormat) + ".jpg";
			public string FileName
			{
				get { return _FileName; }
				set { _FileName = value; }
			}

			/// <summary>
			/// Always serializes as an empty Value element and ignores what is read, so the picture
			/// itself never appears in the XML.
			/// </summary>
			[System.Xml.Serialization.XmlElement("Value")]
			public string ValueString
			{
				get { return ""; }
				set { }
			}

			[System.Xml.Serialization.XmlIgnore]
			public Bitmap Value
			{
				// Decodes the stored file on every read and returns a new bitmap that the caller
				// owns; a missing file gives null.
				get
				{
					Bitmap img = null;
					string FullPath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/", Constants.ImagesFolder.Replace("/", "")), _FileName);
					if (File.Exists(FullPath))
					{
						img = BitmapFactory.DecodeFile(FullPath) as Bitmap;
					}
					return img;
				}
				// Creates the images folder when needed, then overwrites the file at FileName with
				// a JPEG at quality 70 and records the size.
				set
				{
					string FullPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Constants.ImagesFolder.Replace("/", ""));
					if (!Directory.Exists(FullPath))
					{
						Directory.CreateDirectory(FullPath); // Creates all the folders in the path if they don't already exist
					}
					FileStream sw = new FileStream(Path.Combine(FullPath, _FileName), FileMode.Create);
					if (value != null)
					{
						value.Compress(Bitmap.CompressFormat.Jpeg, 70, sw);
						_Size = new SizeF(value.Width, value.Height);
						// The bitmap passed in is recycled once written, so any other reference to
						// it can no longer be drawn. A null value still truncates the file to zero
						// length and sets the size to 0 by 0.
						value.Recycle();
					}
					else
					{
						_Size = new SizeF(0, 0);
					}
					sw.Close();
				}
			}

			private string _MD5 = string.Empty;
			[System.Xml.Serialization.XmlElement("MD5")]
			public string MD5
			{
				// Hashes the stored file on first read and caches the result as 32 uppercase hex
				// characters. A hash already set, from XML or an earlier read, is returned without
				// reading the file, and a missing file makes StreamReader throw.
				get
				{
					if (string.IsNullOrEmpty(_MD5))
					{
						string path = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/", Constants.ImagesFolder.Replace("/", "")), _FileName);
						System.Security.Cryptography.MD5CryptoServiceProvider x = new System.Security.Cryptography.MD5CryptoServiceProvider();
						System.IO.StreamReader sw = new System.IO.StreamReader(path);
						byte[] hash = x.ComputeHash(sw.BaseStream);
						sw.Close();
						_MD5 = Parse.ByteArrayToHexString(hash);
					}
					return _MD5;
				}
				set
				{
					_MD5 = value;
				}
			}

			[System.Xml.Serialization.XmlIgnore]
			private Bitmap _Thumbnail = null;

			[System.Xml.Serialization.XmlElement("Thumbnail")]
			public string ThumbnailBase64
			{
				get { return ""; }
				set { }
			}

			/// <summary>
			/// Builds a thumbnail 200 pixels wide on first read, keeping the aspect ratio, and
			/// caches it until Dispose or a new value is set.
			/// </summary>
			public Bitmap Thumbnail
			{
				get
				{
					// Value is read twice here, and each read decodes the whole file; the second
					// copy is the one that is scaled and then recycled.
					if (_Thumbnail == null && Value != null)
					{
						Bitmap org = Value;
						SizeF orgSize = new SizeF(org.Width, org.Height);
						// Dividing the width by itself fixes the width at 200, and the height
						// keeps the ratio. Example: an 800 by 600 photo gives 200 by 150, and a
						// 600 by 800 one gives 200 by 266 after the cast to int.
						SizeF scaledSize = new SizeF(orgSize.Width / orgSize.Width * 200, orgSize.Height / orgSize.Width * 200);

						_Thumbnail = Bitmap.CreateScaledBitmap(org, (int)scaledSize.Width, (int)scaledSize.Height, false);
						org.Recycle();
					}
					Bitmap output = _Thumbnail;
					// A full garbage collection runs on every read, whether or not the thumbnail
					// was cached.
					GC.Collect();
					return output;
				}
				set
				{
					try
					{
						// The old thumbnail is recycled unless that has already happened, so a
						// caller still holding it can no longer draw it.
						if (_Thumbnail != null)
						{
							if (!_Thumbnail.IsRecycled) _Thumbnail.Recycle();
						}
						_Thumbnail = value;
						GC.Collect();
					}
					catch (Exception e)
					{
						Debug.Output("InterfaceLayer.Image: set_Thumbnail: Error: " + e.Message);
					}
				}
			}

			/// <summary>
			/// Set by the Bitmap and Media.Image constructors and by the Value setter; an Image
			/// restored from XML keeps 0 by 0 until Value is assigned.
			/// </summary>
			private SizeF _Size = new SizeF(0, 0);

			[System.Xml.Serialization.XmlIgnore]
			public SizeF Size
			{
				get
				{
					SizeF output = new SizeF(0, 0);
					if (Value != null)
					{
						SizeF input = _Size;
					}

					return _Size;
				}
			}

			/// <summary>
			/// Decodes the stored file and re-encodes it as JPEG at Quality times 100, so the
			/// default 0.7 gives quality 70. A null image gives an empty array, and the Recycle
			/// call does nothing.
			/// </summary>
			public static byte[] ToByteArray(Image inputImage, float Quality = 0.7f)
			{
				byte[] output = new byte[0];
				if (inputImage != null)
				{
					MemoryStream stream = new MemoryStream();
					inputImage.Value.Compress(Bitmap.CompressFormat.Jpeg, (int)(Quality * 100), stream);
					output = stream.ToArray();
					inputImage.Recycle();
				}
				return output;
			}

			/// <summary>
			/// Returns the stored file's bytes as one unwrapped base64 line, or the empty string if
			/// the file is missing; the file is sent as stored, so Quality does not change the
			/// result.
			/// </summary>
			public string ToBase64(float Quality = 0.7f)
			{
				string output = "";
				string FullFileName = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.ImagesFolder, _FileName }, 1);
				if (File.Exists(FullFileName))
				{
					FileStream fs = new FileStream(FullFileName, FileMode.Open, FileAccess.Read);
					byte[] bytes = new byte[fs.Length];
					long result = fs.Read(bytes, 0, (int)fs.Length);
					fs.Close();
					output = Android.Util.Base64.EncodeToString(bytes, Base64Flags.NoWrap);
				}
				return output;
			}

			/// <summary>
			/// Loads a picture file into a new Image, which also writes a copy into the images
			/// folder under a time-based name. If decoding fails, BitmapFactory gives null and the
			/// constructor throws on its Width after the setter has written an empty file; the
			/// error is then logged and null returned.
			/// </summary>
			public static Image FromFile(string fileName)
			{
				Image image = null;
				try
				{
					image = new Image(BitmapFactory.DecodeFile(fileName));
				}
				catch (System.Exception e)
				{
					Debug.Output("Unable to load file: " + e.Message);
				}
				return image;
			}

			/// <summary>
			/// Writes the decoded picture to FileName at Quality times 100, so the default 1.0
			/// gives quality 100, and returns whether compression succeeded.
			/// </summary>
			public bool SaveAsJpeg(string FileName, float Quality = 1.0f)
			{
				FileStream sw = new FileStream(FileName, FileMode.Create);
				bool output = Value.Compress(Bitmap.CompressFormat.Jpeg, (int)(Quality * 100), sw);
				sw.Close();
				return output;
			}

			/// <summary>
			/// Removes the stored picture and a matching XML file beside it; either may be absent.
			/// </summary>
			public void Delete()
			{
				if (!string.IsNullOrEmpty(_FileName))
				{
					string path = Constants.GetFullPath(new string[] { Constants.DocumentsFolder, Constants.ImagesFolder, _FileName }, 1);
					if (File.Exists(path))
					{
						File.Delete(path);
					}
					// Swaps the last four characters, the .jpg extension, for .xml, so photo.jpg
					// pairs with photo.xml.
					path = path.Substring(0, path.Length - 4) + ".xml";
					if (File.Exists(path))
					{
						File.Delete(path);
					}
				}
			}
		}

		public class nfloat
		{
		}



		/// <summary>
		/// A rectangle of Left, Top, Width and Height, with Right and Bottom worked out from them;
		/// the string constructor reads the same four values from XML.
		/// </summary>
		public class Rect
		{
			private float _Left = 0;
			private float _Top = 0;
			private float _Width = 0;
			private float _Height = 0;

			public Rect()
			{ }

			public Rect(float x, float y, float width, float height)
			{
				_Left = x;
				_Top = y;
				_Width = width;
				_Height = height;
			}

			public Rect(string data) // Really only exists for use by Asset tags so doesn't need caption or font properties
			{
				if (!string.IsNullOrEmpty(data))
				{
					string name = string.Empty;
					string value = string.Empty;
					List<string> Params = new List<string>();

					// Each XML.Parse call consumes one element and returns the rest, so the loop
					// ends once two characters or fewer remain. Unknown tags are skipped, and a
					// value that float.Parse cannot read throws out of the constructor.
					while (data.Length > 2)
					{
						data = XML.Parse(data, out name, out value, out Params);
						switch (name.ToLower())
						{
							case "left":
								_Left = float.Parse(value);
								break;
							case "top":
								_Top = float.Parse(value);
								break;
							case "width":
								_Width = float.Parse(value);
								break;
							case "height":
								_Height = float.Parse(value);
								break;
							default:
								break;
						}
					}
				}
			}

			public RectangleF Value
			{
				get { return new RectangleF(Left, Top, Width, Height); }
			}

			public float Left
			{
				get { return _Left; }
				set { _Left = value; }
			}

			public float Top
			{
				get { return _Top; }
				set { _Top = value; }
			}

			public float Width
			{
				get { return _Width; }
				set { _Width = value; }
			}

			public float Height
			{
				get { return _Height; }
				set { _Height = value; }
			}

			public float Right
			{
				get { return _Left + _Width; }
			}

			public float Bottom
			{
				get { return _Top + _Height; }
			}

			public Point Location
			{
				get { return new Point(_Left, _Top); }
				set { _Left = value.X; _Top = value.Y; }
			}

			public SizeF Size
			{
				get { return new SizeF(_Width, _Height); }
				set { _Width = value.Width; _Height = value.Height; }
			}

			/// <summary>
			/// A zero width or height counts as empty; a negative size does not.
			/// </summary>
			public bool IsEmpty
			{
				get { return _Width == 0 || _Height == 0; }
			}
		}

		public class Time
		{
			//Async void methods and events are "fire and forget", 
			//and will run on their own without you being able to manage them - so if you dont have the reference to the task you cant manage it. 
			//This might not seem like a problem at first, but what if an exception occurs in the async void method? 
			//It will crash your application with no way of knowing what happened.

			//Async Task methods on the other hand allows you to manage the task, 
			//wait for it, see if it completed or if an exception was raised.

			// Need these for Android for swipe views and animator sets waiting
			public static async Task DelayAsync(int milliseconds)
			{
				await Task.Delay(milliseconds);
			}

            /// <summary>
            /// Writes hours and tenths of an hour, counting whole six-minute blocks. Example: 14:45
            /// gives 45 / 6 = 7 and so "14.7", and 14:59 gives "14.9", because minutes are
            /// truncated, never rounded up.
            /// </summary>
            public static string TimeToDecimalTime(DateTime inputTime)
            {
                return inputTime.ToString("HH") + "." + ((Convert.ToInt32(inputTime.ToString("mm")) / 6).ToString("0"));
            }

            /// <summary>
            /// Blocks the calling thread, so on the UI thread the screen freezes for that long,
            /// which DelayAsync avoids.
            /// </summary>
            public static void Delay(int Milliseconds)
			{
				System.Threading.Thread.Sleep(Milliseconds);
			}
		}

		/// <summary>
		/// Reads device traits and stores app preferences under keys prefixed with
		/// PreferencesNameHeader and a dot. Values written with SetString and SetBool wait in a
		/// shared editor until CommitPreferences is called.
		/// </summary>
		public class SystemSettings
		{
			private static bool _IsPhone = false;
			private static bool _IsPhoneSet = false;

			private static ISharedPreferencesEditor editor = null;

			public static uk.co.RenbeFen.InterfaceLayer.Style.StyleType Style { get { return uk.co.RenbeFen.InterfaceLayer.Style.StyleType.Light; } }

			public static bool IsGPSAvailable { get { return true; } }
			public static bool IsMultitaskingSupported { get { return true; } }

			public static bool ShouldShowPhoneFunctions { get { return (IsPhone || Constants.AlwaysShowDemoModeHelp); } }
			/// <summary>
			/// Asks the telephony service once and caches the answer. A device reporting no phone
			/// type counts as not a phone, and IsPad is simply the opposite.
			/// </summary>
			public static bool IsPhone
			{
				get
				{
					if (!_IsPhoneSet)
					{
						TelephonyManager manager = ConfigMetaData.MainActivity.GetSystemService(Context.TelephonyService) as TelephonyManager;

						_IsPhone = manager.PhoneType != PhoneType.None;
						_IsPhoneSet = true;
					}

					return _IsPhone;
				}
			}

			public static bool IsPad { get { return (!IsPhone); } }

			public static string NetworkError { get { return RenbeFen.KeyServerInterface.LastError; } }

			public static void ShowNetworkError(string test)
			{

			}

			/// <summary>
			/// Errors while creating the editor, for example when preferences are not loaded yet,
			/// are logged and swallowed.
			/// </summary>
			public static void SetString(string ParameterName, string value)
			{
				if (editor == null)
				{
					try
					{
						CreateEditor();
					}
					catch(Exception e)
					{
						Debug.Output("SetString Crapped Out");
						Debug.Output(e.Message);
						Debug.Output(e.StackTrace);
					}
				}
				// If the editor isn't here, then there is no UI Thread to put anything, so silently fail
				editor?.PutString(Constants.PreferencesNameHeader + "." + ParameterName, value);
			}

			/// <summary>
			/// Unlike SetString, a failure to create the editor is not caught here and reaches the
			/// caller.
			/// </summary>
			public static void SetBool(string ParameterName, bool value)
			{
				if (editor == null)
				{
					CreateEditor();
				}
				editor.PutBoolean(Constants.PreferencesNameHeader + "." + ParameterName, value);
			}

			/// <summary>
			/// Returns the empty string when no preferences are loaded but null when the key has
			/// never been stored, so callers have to handle both.
			/// </summary>
			public static string GetString(string ParameterName)
			{
				string output = string.Empty;

				if (ConfigMetaData.Preferences != null)
				{
					output = ConfigMetaData.Preferences.GetString(Constants.PreferencesNameHeader + "." + ParameterName, null);
				}

				return output;
			}

			/// <summary>
			/// Returns false both when no preferences are loaded and when the key is missing.
			/// </summary>
			public static bool GetBool(string ParameterName)
			{
				bool output = false;

				if (ConfigMetaData.Preferences != null)
				{
					output = ConfigMetaData.Preferences.GetBoolean(Constants.PreferencesNameHeader + "." + ParameterName, false);
				}

				return output;
			}

			public static void CreateEditor()
			{
				editor = ConfigMetaData.Preferences.Edit();
			}

			public static string DeviceUserName()
			{
				return "Android Device";
			}

			public static string DeviceUniqueIdentifier()
			{
				return "Android Device";
			}

			/// <summary>
			/// Writes the pending values and drops the editor only when the commit succeeds, so a
			/// failed commit keeps them for the next try. Returns false when nothing is pending.
			/// </summary>
			public static bool CommitPreferences()
			{
				bool output = false;
				if (editor != null)
				{
					if (editor.Commit())
					{
						editor = null;
						output = true;
					}
				}
				return output;
			}

			/// <summary>
			/// True when some installed activity handles the media search intent; false when there
			/// is no activity to ask.
			/// </summary>
			public static bool IsImageLibraryAvailable
			{
				get
				{
					bool output = false;
					if (ConfigMetaData.MainActivity != null)
					{
						Intent intent = new Intent(Intent.ActionMediaSearch);
						var activities = ConfigMetaData.MainActivity.PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
						output = activities != null && activities.Count > 0;
					}
					return output;
				}
			}

			/// <summary>
			/// Any error is logged to the upload status and reported as no camera.
			/// </summary>
			public static bool IsCameraAvailable
			{
				get
				{
					bool output = false;
					try
					{
                        if (ConfigMetaData.MainActivity.PackageManager.HasSystemFeature(Android.Content.PM.PackageManager.FeatureCamera))
                        {
                            output = true;
                        }
					}
					catch(Exception e)
					{
						ConfigMetaData.LastUploadStatus.AddMessage("Error Getting CameraAvailable: " + e.Message + ", " + e.StackTrace);
					}
					return output;
				}
			}

			public static string DeviceName()
			{
				return SystemUtils.DeviceName;
			}

			public static string OSVersion { get { return Android.OS.Build.Display; } }
		}

		public class SystemUtils
		{
			private static int _BadgeNumber = 0;
			private static bool _NetworkIndicator = false;
			private static string _AppVersion = null;

			/// <summary>
			/// Returns the Android build ID string, which SystemSettings.DeviceName passes on.
			/// </summary>
			public static string DeviceName
			{
				get
				{
					return Android.OS.Build.Id;
				}
			}

			public static string AppBuild
			{
				get
				{
					return AppBuildNumber;
				}
			}

			public static int BadgeNumber
			{
				get { return _BadgeNumber; }
				set { _BadgeNumber = value; }
			}

			public static bool NetworkIndicator
			{
				get { return _NetworkIndicator; }
				set { _NetworkIndicator = value; }
			}

			/// <summary>
			/// Reads the version name from the package once and caches it. Until an activity is
			/// available it returns placeholder text and does not cache it.
			/// </summary>
			public static string AppVersion
			{
				get
				{
					string output = "Not Yet Gettable";

					if (_AppVersion != null)
					{
						output = _AppVersion;
					}
					else if (ConfigMetaData.MainActivity != null)
					{
						PackageInfo Package = ConfigMetaData.MainActivity.PackageManager.GetPackageInfo(ConfigMetaData.MainActivity.PackageName, PackageInfoFlags.MetaData);

						output = Package.VersionName.ToString();

						_AppVersion = output;
					}

					return output;
				}
			}

			/// <summary>
			/// Not cached: each read asks the package manager again for the version code.
			/// </summary>
			public static string AppBuildNumber
			{
				get
				{
					if (ConfigMetaData.MainActivity != null)
					{
						PackageInfo Package = ConfigMetaData.MainActivity.PackageManager.GetPackageInfo(ConfigMetaData.MainActivity.PackageName, PackageInfoFlags.MetaData);
						return Package.VersionCode.ToString();
					}
					else
					{
						return "Not Yet Gettable";
					}
				}
			}

			/// <summary>
			/// Turns each lowercase &lt;br&gt; into a carriage return, then cuts out each span from
			/// a &lt; to the next &gt; after it. Example: "a&lt;b&gt;c&lt;/b&gt;" becomes "ac". A
			/// &lt; with no later &gt; ends the loop and stays in the text.
			/// </summary>
			public static string StripHTMLTags(string input)
			{
				string output = input.Replace("<br>", "\r");
				while (output.Contains("<") && output.IndexOf(">", output.IndexOf("<")) != -1)
				{
					output = output.Substring(0, output.IndexOf("<")) + output.Substring(output.IndexOf(">", output.IndexOf("<")) + 1);
				}

				return output;
			}

            /// <summary>
            /// Tries a month-first format with an AM or PM marker, then a day-first 24-hour format,
            /// then the general parser, and returns DateTime.MinValue when all fail. Strings
            /// written by DateTimeToString carry no AM or PM marker, so they fail the first pattern
            /// and are read day-first by the second.
            /// </summary>
            public static DateTime StringToDateTime(string inputDate)
            {
                DateTime value = DateTime.MinValue;
                if (DateTime.TryParseExact(inputDate, "M/d/yyyy h:mm:ss tt", null, System.Globalization.DateTimeStyles.AssumeLocal, out value))
                {
                    return value;
                }
                else if (DateTime.TryParseExact(inputDate, "dd/MM/yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.AssumeLocal, out value))
                {
                    return value;
                }
                else if (DateTime.TryParse(inputDate, out value))
                {
                    return value;
                }
                else
                    return DateTime.MinValue;
            }

            public static string DateTimeToString(DateTime inputDate)
            {
                return inputDate.ToString("dd/MM/yyyy HH:mm:ss");
            }
		}

		/// <summary>
		/// Wraps an Android colour. Float components run from 0 to 1 and are stored as bytes, and
		/// ToXML writes them back as fractions so that the string constructor can read them.
		/// </summary>
		public class Color
		{
			public Android.Graphics.Color Value;

			public Color()
			{
			}

			/// <summary>
			/// Splits the integer into bytes through ColorFromInteger.
			/// </summary>
			public Color(int color)
			{
				Value = ColorFromInteger(color).Value;
			}

			public Color(float r, float g, float b, float a)
			{
				// Each component from 0 to 1 is scaled to the nearest byte. For example, 0.6 becomes 153.
				Value.R = (byte)Math.Round(r * 255);
				Value.G = (byte)Math.Round(g * 255);
				Value.B = (byte)Math.Round(b * 255);
				Value.A = (byte)Math.Round(a * 255);
			}
			public static Color ColorFromFloat(float r, float g, float b, float a = 1.0f)
			{
				return new Color(r, g, b, a);
			}

			/// <summary>
			/// Reads R, G, B and A elements as fractions, starting from opaque black. A missing
			/// element keeps that default, but one that fails to parse becomes 0, because TryParse
			/// writes 0 on failure.
			/// </summary>
			public Color(string data)
			{
				float R = 0;
				float G = 0;
				float B = 0;
				float A = 1.0f;
				while (data.Length > 2)
				{
					string name;
					string value;
					data = uk.co.RenbeFen.XML.Parse(data, out name, out value);
					switch (name.ToLower())
					{
						case "r": float.TryParse(value, out R); break;
						case "g": float.TryParse(value, out G); break;
						case "b": float.TryParse(value, out B); break;
						case "a": float.TryParse(value, out A); break;
						default: break;
					}
				}
				Value = new Color(R, G, B, A).Value;
			}

			public string ToXML(string Offset = "", string Heading = "Color")
			{
				string output = string.Empty;

				// Each byte is written as its fraction of 255, so a colour reads back as it was written.
				float rr = (float)Value.R / 255;
				float gg = (float)Value.G / 255;
				float bb = (float)Value.B / 255;
				float aa = (float)Value.A / 255;

				// The inner lines and the closing tag get Offset, but the opening tag does not, so
				// the caller places it.
				output = output + "<" + Heading + ">\n";
				output = output + Offset + "\t<R>" + rr.ToString() + "</R>\n";
				output = output + Offset + "\t<G>" + gg.ToString() + "</G>\n";
				output = output + Offset + "\t<B>" + bb.ToString() + "</B>\n";
				output = output + Offset + "\t<A>" + aa.ToString() + "</A>\n";
				output = output + Offset + "</" + Heading + ">\n";

				return output;
			}

			public static Color ColorFromRGB(byte r, byte g, byte b)
			{
				Color returnColor = new Color();
				returnColor.Value = new Android.Graphics.Color(b, g, r);
				return returnColor;
			}

			/// <summary>
			/// Takes the lowest byte as b, the next as g and the next as r, and ignores higher
			/// bits. Example: 1193046 gives b = 86, g = 52 and r = 18, which are then handed to
			/// ColorFromRGB.
			/// </summary>
			public static Color ColorFromInteger(int colour)
			{
				int temp = colour;
				int b = temp % 256;
				temp /= 256;
				int g = temp % 256;
				temp /= 256;
				int r = temp % 256;

				return ColorFromRGB((byte)r, (byte)g, (byte)b);
			}
			/// <summary>
			/// Packs alpha, red, green and blue, each scaled by FadeValue, into one integer and
			/// prints it in decimal. Example: a = 100, r = 10, g = 20, b = 30 with no fade gives
			/// 1678382110. With alpha of 128 or more the sum passes int's range and wraps to a
			/// negative number in an unchecked context, so opaque white prints -1.
			/// </summary>
			public string ToString(float FadeValue = 1.0f)
			{
				int r = Android.Graphics.Color.GetRedComponent(Value);
				int g = Android.Graphics.Color.GetGreenComponent(Value);
				int b = Android.Graphics.Color.GetBlueComponent(Value);
				int a = (int)(Android.Graphics.Color.GetAlphaComponent(Value) * FadeValue);
				a *= 256;
				a += (int)(r * FadeValue); a *= 256;
				a += (int)(g * FadeValue); a *= 256;
				a += (int)(b * FadeValue);
				return a.ToString();
			}

			/// <summary>
			/// Scales red, green and blue by FadeValue and keeps alpha, so 0.5 turns (200, 100, 50)
			/// into (100, 50, 25); fractions are truncated.
			/// </summary>
			public Android.Graphics.Color FadedColour(float FadeValue = 1.0f)
			{
				float r = Android.Graphics.Color.GetRedComponent(Value);
				float g = Android.Graphics.Color.GetGreenComponent(Value);
				float b = Android.Graphics.Color.GetBlueComponent(Value);
				float a = Android.Graphics.Color.GetAlphaComponent(Value);
				r *= FadeValue;
				g *= FadeValue;
				b *= FadeValue;

				return new Android.Graphics.Color((int)r, (int)g, (int)b, (int)a);
			}

			public static Color DefaultBackCol { get { Color returnColor = new Color(); returnColor.Value = Android.Graphics.Color.White; return returnColor; } }
			public static Color DefaultTextCol { get { Color returnColor = new Color(); returnColor.Value = Android.Graphics.Color.Black; return returnColor; } }
			public static Color DefaultDigitalClockCol { get { Color returnColor = new Color(); returnColor.Value = Android.Graphics.Color.Black; return returnColor; } }
			public static Color DefaultHighCol { get { Color returnColor = new Color(); returnColor.Value = Android.Graphics.Color.Green; return returnColor; } }
			public static Color DefaultButtonCol { get { Color returnColor = new Color(); returnColor.Value = Android.Graphics.Color.Gray; return returnColor; } }
			public static Color DefaultTitleCol { get { Color returnColor = new Color(); returnColor.Value = Android.Graphics.Color.Gray; return returnColor; } }
			public static Color DefaultSrvCol { get { Color returnColor = new Color(); returnColor.Value = Android.Graphics.Color.Gray; return returnColor; } }

		}

		/// <summary>
		/// Screen facts in pixels, with static fields cached when they still hold -1 or null, plus
		/// the sizing of main menu icons and the choice of background picture.
		/// </summary>
		public class VisualElements
		{
			private static Display DefaultDisplay = null;
			private static SizeF ScreenDPI = new SizeF(-1, -1);
			private static int IconPixelsSize = -1;
			private static int IconSpacingSize = -1;
			private static int IconColumnCount = -1;
			private static int _MainMenuBackgroundResource = -1;

			public enum UIInterfaceOrientation { Portrait = 0, LandscapeRight = 1, PortraitUpsideDown = 2, LandscapeLeft = 3 };

			/// <summary>
			/// Fetches the default display on each call and also stores it in DefaultDisplay, which
			/// the getters below reuse once it is set.
			/// </summary>
			private static Display GetDefaultDisplay()
			{
				return DefaultDisplay = Android.Runtime.Extensions.JavaCast<IWindowManager>(Android.App.Application.Context.GetSystemService(Context.WindowService)).DefaultDisplay;
			}

			// https://developer.android.com/reference/android/util/DisplayMetrics.html
			private DisplayMetrics GetDisplayMetrics()
			{
				DisplayMetrics ret = null;

				Display display = GetDefaultDisplay();
				ret = new DisplayMetrics();
				display.GetMetrics(ret);

				return ret;
			}

			/// <summary>
			/// Reads the display on each call, so it follows turns of the device; the rotation
			/// values 0 to 3 are cast straight to the enum.
			/// </summary>
			public static UIInterfaceOrientation Orientation { get { return (UIInterfaceOrientation)GetDefaultDisplay().Orientation; } }
			public static bool IsPortrait { get { return Orientation == UIInterfaceOrientation.Portrait || Orientation == UIInterfaceOrientation.PortraitUpsideDown; } }
			public static bool IsLandscape { get { return Orientation == UIInterfaceOrientation.LandscapeLeft || Orientation == UIInterfaceOrientation.LandscapeRight; } }

			/// <summary>
			/// Reads the density once and caches it, using the same DensityDpi for both axes; -1 in
			/// Width marks a value not yet read.
			/// </summary>
			public static SizeF GetScreenDPI
			{
				get
				{
					if (ScreenDPI.Width == -1)
					{
						if (DefaultDisplay == null) GetDefaultDisplay();

						DisplayMetrics metrics = new DisplayMetrics();

						DefaultDisplay.GetMetrics(metrics);
						ScreenDPI = new SizeF((int)metrics.DensityDpi, (int)metrics.DensityDpi);
					}

					return ScreenDPI;
				}
			}

			public static int GetIconPixelsSize { get { CalculateMainMenuIconValues(); return IconPixelsSize; } }
			public static int GetIconSpacingSize { get { CalculateMainMenuIconValues(); return IconSpacingSize; } }
			public static int GetIconColumnCount { get { CalculateMainMenuIconValues(); return IconColumnCount; } }

			/// <summary>
			/// Example: 0.5 inches at 320 dpi gives 160 pixels; any fraction is truncated.
			/// </summary>
			public static int InchesToPixels(float inches)
			{
				return (int)(inches * GetScreenDPI.Height);
			}

			/// <summary>
			/// Recomputed on each read of the three Get properties. Example: a 160-pixel icon on a
			/// 1080-pixel-wide screen allows 200 pixels per column, so 1080 / 200 = 5.4 rounds to 5
			/// columns. Spacing is (1080 - 800) / 6 = 46.7, rounded to 47, leaving a gap on each
			/// side of every icon.
			/// </summary>
			private static void CalculateMainMenuIconValues()
			{
				IconPixelsSize = InchesToPixels(Constants.MenuIconSizeInches);

				float widthScreen = GetScreenRect.Width;
				float iconWidth = IconPixelsSize * 1.25F;

				IconColumnCount = System.Convert.ToInt32(widthScreen / iconWidth);
				IconSpacingSize = System.Convert.ToInt32((widthScreen - (IconPixelsSize * IconColumnCount)) / (IconColumnCount + 1));
			}

			/// <summary>
			/// Builds a new rectangle at origin 0,0 from the display size on each read, so it
			/// follows rotation.
			/// </summary>
			public static RectangleF GetScreenRect
			{
				get
				{
					RectangleF ourBounds = new RectangleF();

					if (DefaultDisplay == null) GetDefaultDisplay();

					Android.Graphics.Point realSize = new Android.Graphics.Point();
					DefaultDisplay.GetSize(realSize);

					ourBounds.Width = realSize.X;
					ourBounds.Height = realSize.Y;

					return ourBounds;
				}
			}

			/// <summary>
			/// Looks up the system status_bar_height dimension and returns its pixel size, or 0
			/// when the platform has no such resource.
			/// </summary>
			public static float StatusBarHeight
			{
				get
				{
					int result = 0;
					int resourceId = Android.Content.Res.Resources.System.GetIdentifier ("status_bar_height", "dimen", "android");
					if (resourceId > 0) {
						result = Android.Content.Res.Resources.System.GetDimensionPixelSize (resourceId);
					}
					return result;
				}
			}

			public static float TitleBarHeight
			{
				get
				{
					return 44F;
				}
			}

			public static float TabBarHeight
			{
				get
				{
					return 32F;

				}
			}

			public static Bitmap GetMainMenuBackground()
			{
				SizeF size = GetScreenRect.Size;

				// Example: a 1920 by 1080 screen gives maxSize 1920, which passes every threshold
				// and picks back2048, while a 1280 by 720 screen picks back1280.
				int maxSize = System.Convert.ToInt32(Math.Max(size.Width, size.Height));

				// Android needs 480, 960, 1024, 1136, 1280, 1920, 2048
				if (maxSize <= 480)
				{
					_MainMenuBackgroundResource = Resource.Drawable.back480;
				}
				else if (maxSize <= 960)
				{
					_MainMenuBackgroundResource = Resource.Drawable.back960;
				}
				else if (maxSize <= 1024)
				{
					_MainMenuBackgroundResource = Resource.Drawable.back1024;
				}
				else if (maxSize <= 1136)
				{
					_MainMenuBackgroundResource = Resource.Drawable.back1136;
				}
				else if (maxSize <= 1280)
				{
					_MainMenuBackgroundResource = Resource.Drawable.back1280;
				}
				else
				{
					_MainMenuBackgroundResource = Resource.Drawable.back2048;
				}

				BitmapFactory.Options options = new BitmapFactory.Options()
				{
					InPreferredConfig = Bitmap.Config.Rgb565
				};
				Bitmap back = BitmapFactory.DecodeResource(ConfigMetaData.MainActivity.Resources, _MainMenuBackgroundResource, options);
				// Scales to a square with sides of the longer edge, so the picture covers the
				// screen in either orientation; the crop below keeps the top-left, screen-sized
				// part.
				Bitmap resized = Bitmap.CreateScaledBitmap(back, maxSize, maxSize, true);

				Bitmap output;
				if (back.Height < GetScreenRect.Height) // This check is in case a large image gets stretched unnecessarily on a top end device.
				{
					output = Bitmap.CreateBitmap(resized, 0, 0, (int)GetScreenRect.Width, (int)GetScreenRect.Height);
				}
				else
				{
					output = Bitmap.CreateBitmap(resized, 0, 0, (int)GetScreenRect.Width, (int)GetScreenRect.Height);
				}

				// The intermediate bitmaps are recycled here, and the caller owns the returned
				// crop.
				resized.Recycle();
				back.Recycle();

				return output;

			}
		}

		/// <summary>
		/// Thin factories for Android.Dialog sections, root elements and a white list view.
		/// </summary>
		public class Section
		{
			public static Android.Dialog.Section NewSection (string Header = null, string Footer = null)
			{
				return new Android.Dialog.Section (Header, Footer);
			}
			public static Android.Dialog.Section NewSection (object Header, object Footer = null)
			{
				return new Android.Dialog.Section (Header, Footer);
			}
		}

		public class RootElement
		{
			public static Android.Dialog.RootElement NewRootElement (string header = "")
			{
				return new Android.Dialog.RootElement (header);
			}
		}

		public class ListView
		{
			public static Android.Widget.ListView NewListView (Context c)
			{
				Android.Widget.ListView output = new Android.Widget.ListView (c);
				output.SetBackgroundColor (Android.Graphics.Color.White);
				return output;

			}
		}

		// Moved here as it is available on multiple devices
		public class Navigation
        {
            /// <summary>
            /// Shows progress text as short toasts. Setting Caption stores it and posts a toast on
            /// the activity's UI thread, so it can be set from any thread. Progress is only stored,
            /// and ShowAsync and HideAsync do nothing.
            /// </summary>
            public class ProgressToast
            {
                public Activity ThisActivity;
                public Context ThisContext;
                public ProgressToast (Activity a)
                {
                    ThisActivity = a;
                    ThisContext = a.ApplicationContext;
                }

                private string _Caption = string.Empty;
                public float Progress { get; set; }
                public string Caption
                {
                    get
                    {
                        return _Caption;
                    }
                    set
                    {
                        _Caption = value;
                        ThisActivity.RunOnUiThread(
                            () =>
                             {
                                 Toast.MakeText(ThisActivity, value, ToastLength.Short).Show();
                             }
                            );
                    }
                }
                public void ShowAsync (bool animate) { }
                public void HideAsync (bool animate) { }
            }
            public ProgressToast Progress;
            public Navigation (Activity a)
            {
                Progress = new ProgressToast (a);
            }
		}

		// Moved here as it is available on multiple devices and doesnt have platform specific stuff in it
		public class Theme
		{
			/// <summary>
			/// Looks up a named theme colour for the current style, which is always Light here, so
			/// element 0 of its Colors is used. An unknown name already throws in
			/// ThemeColorFromName, so the null check below never sees a missing name.
			/// </summary>
			public static Color ColorFromName (string colourName)
			{
				ThemeColor SelectedItem = ThemeColorFromName (colourName);
				Color output = null;
				if (SelectedItem != null) output = SelectedItem.Colors [(int)SystemSettings.Style];
				return output;
			}

			/// <summary>
			/// Linear search through ThemeColours: the first entry with exactly this name wins,
			/// names are case sensitive, and no match throws.
			/// </summary>
			public static ThemeColor ThemeColorFromName (string colourName)
			{
				ThemeColor output = null;
				for (int i = 0; i < ThemeColours.Length; i++)
				{
					if (ThemeColours[i].Name == colourName)
					{
						output = ThemeColours[i];
						break;
					}
				}
				if (output == null)
				{
					throw new Exception ("Theme.ThemeColorFromName: Requested Theme Colour Not Found: " + colourName);
				}
				return output;
			}

			public static Color ColorFromThemeColor (ThemeColor themeColor)
			{
				return ColorFromThemeColor (themeColor, SystemSettings.Style);
			}

			/// <summary>
			/// Returns null for a null themeColor. The style's integer value indexes Colors, so
			/// every entry needs one colour per StyleType.
			/// </summary>
			public static Color ColorFromThemeColor (ThemeColor themeColor, uk.co.RenbeFen.InterfaceLayer.Style.StyleType styleType)
			{
				Color output = null;
				if (themeColor != null)
				{
					output = themeColor.Colors[(int)styleType];
				}
				return output;
			}


			/// <summary>
			/// Each entry lists its Light colour first and its Dark colour second, matching the
			/// StyleType order; the Color float constructor turns each fraction into a byte.
			/// </summary>
			private static ThemeColor[] ThemeColours = { 
			new ThemeColor ("SectionTopLine", new Color[] { new Color (0.6f, 0.6f, 0.62f, 1), new Color (0.4f, 0.4f, 0.38f, 1) }),
			new ThemeColor ("SectionBackground", new Color[] { new Color (0.78f, 0.78f, 0.8f, 1), new Color (0.22f, 0.22f, 0.2f, 1) }),
			new ThemeColor ("SectionText", new Color[] { new Color (0.01f, 0.01f, 0.01f, 1), new Color (0.99f, 0.99f, 0.99f, 1) }),
			new ThemeColor ("TextElementBackground", new Color[] { new Color (1f, 1f, 1f, 1), new Color (0f, 0f, 0f, 1) }),
			new ThemeColor ("TextElementCaption", new Color[] { new Color (0f, 0, 0, 1), new Color (1, 1, 1, 1) }),
			// This is the colour of the data itself when in Edit mode...
			new ThemeColor ("TextElementValue", new Color[] { new Color (0f, 0.33f, 1f, 1), new Color (0, 0.22f, 0.8f, 1) }),
			// These are used for the fv/ric indicator to indicate complete/incomplete
			new ThemeColor ("TextElementContactAcceptableBackground", new Color[] { new Color (0.7f, 1f, 0.7f, 1), new Color (0.7f, 1f, 0.7f, 1) }),
			new ThemeColor ("TextElementContactUnacceptableBackground", new Color[] { new Color (1f, 0.7f, 0.7f, 1), new Color (1f, 0.7f, 0.7f, 1) }),
			// This is the text colour of the overdue labels etc.
			new ThemeColor ("TextElementOverdueCaption", new Color[] { new Color (1f, 1f, 1f, 1), new Color (1f, 1f, 1f, 1) }),
			new ThemeColor ("TextElementFVRICCaption", new Color[] { new Color (1f, 0f, 0f, 1), new Color (1f, 0f, 0f, 1) }),
			new ThemeColor ("TextElementVIPMessageValue", new Color[] { new Color (1f, 0.2f, 0.2f, 1), new Color (1f, 0.2f, 0.2f, 1) }),
			// This is the background indicator colour when the element is overdue
			new ThemeColor ("TextElementOverdueBackground", new Color[] { new Color (1f, 0, 0, 1), new Color (1f, 0f, 0f, 1) })
			};
		}
		/// <summary>
		/// Pairs a theme name with one colour per StyleType value.
		/// </summary>
		public class ThemeColor
		{
			public ThemeColor (string name, Color[] colors)
			{
				Name = name;
				Colors = colors;
			}
			public string Name { get; set; }
			public Color[] Colors { get; set; }
		}

        /// <summary>
        /// Hand-written reader that takes one element at a time off the front of an XML string.
        /// </summary>
        public class XML
        {
            // Doesn't work with <Param>Value</Params><Params>Value</Params> due to <Param> misunderstanding it should be accessible by Params[Param]
            public static string Parse(string InputData, out string parameter, out string OutputData, out List<string> Elements)
            {
                // Finds the first tag, returns its name in parameter and its inner text in
                // OutputData, and returns the rest of the string after the closing tag, or empty
                // when no further tag follows. Example: "<R>0.5</R><G>1</G>" gives parameter R and
                // OutputData 0.5, and returns "<G>1</G>". Attributes go into Elements, and text
                // with no tag at all gives three empty strings.
                string output = string.Empty;
                Elements = new List<string>();

                try
                {
                    if (InputData.IndexOf("<") != -1)
                    {
                        output = InputData.Substring(InputData.IndexOf("<"));
                        // Skips an XML declaration by moving past its > to the next <. The text
                        // from the first < must be at least five characters long, or Substring
                        // throws and the catch below returns empty values.
                        if (output.Substring(0, 5) == "<?xml")
                        {
                            output = output.Substring(output.IndexOf(">")); output = output.Substring(output.IndexOf("<"));
                        }
                        // Splits off the opening tag: parameter takes the text between < and >,
                        // and output keeps everything after the >.
                        parameter = output.Substring(0, output.IndexOf(">")); output = output.Substring(parameter.Length + 1);
                        parameter = parameter.Substring(1, parameter.Length - 1);

                        string startTag = "<" + parameter + ">";
                        // A tag with attributes, such as <P a=1>, is split on spaces. The name
                        // becomes P, each later part such as a=1 goes into Elements, and the
                        // closing tag is then matched by name alone.
                        if (startTag.Contains("="))
                        {
                            string[] parts = parameter.Split(' ');
                            startTag = "<" + parts[0] + ">";
                            for (int i = 1; i < parts.Length; i++)
                            {
                                Elements.Add(parts[i]); // a <Params Param = Value>>Value</Params> is handled as if it were: <Params><Param Value>Value</Param></Params>
                            }
                            parameter = parts[0];
                        }

                        // A self-closing tag such as <X/> has no content, so OutputData is empty
                        // and the rest starts after the first > of the input.
                        if (startTag.Contains("/"))
                        {
                            OutputData = "";
                            parameter = startTag.Replace("/", "").Replace("<", "").Replace(">", "").Trim();
                            output = InputData.Substring(InputData.IndexOf(">") + 1);
                        }
                        else
                        {
                            string endTag = "</" + parameter + ">";

                            // Finds the matching closing tag by counting depth: tempInt starts at
                            // 1, each nested opening tag of the same name adds 1, each closing tag
                            // takes 1 away, and the loop stops at zero. startPointer moves past
                            // whichever tag comes first.
                            int startPointer = 0;
                            int tempInt = 1;
                            do
                            {
                                int startIndex = output.IndexOf(startTag, startPointer + 1);
                                if (startIndex == -1) { startIndex = output.Length - 1; }
                                int endIndex = output.IndexOf(endTag, startPointer);
                                if (endIndex == -1) { endIndex = output.Length - 1; }

                                            if (startIndex < endIndex)
                                            {
                                                tempInt = tempInt + 1;
                                                startPointer = startIndex + 1;
                                            }
                                            else if (endIndex <= startIndex)
                                            {
                                                tempInt = tempInt - 1;
                                                startPointer = endIndex + 1;
                                            }

                                // When neither tag is found, both indexes sit at the last position
                                // and the loop stops, so an unclosed tag cannot loop forever.
                                if (startIndex == output.Length - 1 && endIndex == output.Length - 1)
                                {
                                    tempInt = 0;
                                }
                            }
                            while (tempInt > 0);

                            // startPointer is one past the start of the matching closing tag, so
                            // this takes the text up to that tag. Example: with "0.5</R><G>1</G>"
                            // the closing tag is at 3, startPointer is 4, OutputData is "0.5" and
                            // the rest begins at 3 + 4 = 7.
                            OutputData = output.Substring(0, startPointer - 1);

                            output = output.Substring(OutputData.Length + endTag.Length);
                        }
                    }
                    else
                    {
                        output = "";
                        parameter = "";
                        OutputData = "";
                    }

                    // Trailing text without another tag is dropped, so callers that loop while the
                    // rest is longer than two characters stop there.
                    if (output.IndexOf("<") == -1)
                    {
                        output = "";
                    }
                    InputData = "";
                }
                catch (Exception e)
                {
                    // Any parse error is reported through KeyServerInterface.ParseException and
                    // turned into empty results, which ends a caller's loop.
                    KeyServerInterface.ParseException(e, "RenbeFens Own XML Handler: Parse");
                    output = "";
                    parameter = "";
                    OutputData = "";
                }

                return output;
            }
        }
	}
}
