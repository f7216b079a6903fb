// Stand-in for the Android platform: builds views from the layout XML embedded in the app (res/layout/NAME.xml).
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Widget;

namespace Android.Views
{
	public static class LayoutBuilder
	{
		private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

		// Builds the view tree of the layout with the given Resource.Layout id.
		public static View Build(Context context, int layoutId)
		{
			string name = Device.ResourceName(layoutId, "Layout");
			if (name == null)
			{
				throw new InvalidOperationException("No layout resource with id " + layoutId);
			}
			using (Stream stream = Device.OpenResource("layout", name + ".xml"))
			{
				if (stream == null)
				{
					throw new FileNotFoundException("Layout " + name + ".xml is not embedded in the app");
				}
				return Build(context, XDocument.Load(stream).Root);
			}
		}

		private static View Build(Context context, XElement element)
		{
			View view = Create(context, element.Name.LocalName);
			string id = Attr(element, "id");
			if (id != null)
			{
				view.Id = Device.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
			}
			string tag = Attr(element, "tag");
			if (tag != null)
			{
				view.Tag = tag;
			}
			TextView text = view as TextView;
			if (text != null)
			{
				// Attribute values go in as literal text, so a reference such as @string/x is not
				// looked up as Android would look it up.
				text.Text = Attr(element, "text") ?? "";
				text.Hint = Attr(element, "hint");
				string inputType = Attr(element, "inputType");
				if (inputType != null && inputType.Contains("Password"))
				{
					text.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
				}
			}
			LinearLayout linear = view as LinearLayout;
			if (linear != null)
			{
				// Vertical unless horizontal is given, whereas Android's LinearLayout defaults to
				// horizontal.
				linear.Orientation = Attr(element, "orientation") == "horizontal" ? Orientation.Horizontal : Orientation.Vertical;
			}
			ViewGroup group = view as ViewGroup;
			if (group != null)
			{
				foreach (XElement child in element.Elements())
				{
					group.AddView(Build(context, child));
				}
			}
			return view;
		}

		private static string Attr(XElement element, string name)
		{
			return (string)element.Attribute(AndroidNs + name);
		}

		private static View Create(Context context, string name)
		{
			switch (name.Substring(name.LastIndexOf('.') + 1))
			{
				case "TextView":
					return new TextView(context);
				case "EditText":
					return new EditText(context);
				case "Button":
					return new Button(context);
				case "ImageView":
					return new ImageView(context);
				case "NumberPicker":
					return new NumberPicker(context);
				case "ScrollView":
					return new ScrollView(context);
				case "ListView":
					return new ListView(context);
				// Any other tag becomes a LinearLayout, whereas Android creates the named class.
				default:
					return new LinearLayout(context);
			}
		}
	}
}
