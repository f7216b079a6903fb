// Replaces the Android.Dialog element library: a group of rows with an optional header and footer.
using System.Collections;
using System.Collections.Generic;

namespace Android.Dialog
{
	/// <summary>
	/// A run of elements. The header and footer may each be a string, a View or an Element (whose
	/// GetView builds the row).
	/// </summary>
	public class Section : IEnumerable<Element>
	{
		public List<Element> Elements = new List<Element>();

		public Section()
		{
		}

		public Section(string caption) : this(caption, null)
		{
		}

		public Section(string header, string footer)
		{
			Header = header;
			Footer = footer;
		}

		public Section(object header, object footer)
		{
			Header = header;
			Footer = footer;
		}

		public object Header { get; set; }

		/// <summary>The header when it is plain text.</summary>
		public string Caption
		{
			get { return Header as string; }
			set { Header = value; }
		}

		public object Footer { get; set; }

		public int Count
		{
			get { return Elements.Count; }
		}

		/// <summary>The root this section belongs to.</summary>
		internal RootElement Root { get; set; }

		public void Add(Element element)
		{
			if (element == null)
				return;
			element.Owner = this;
			Elements.Add(element);
		}

		public void Clear()
		{
			Elements.Clear();
		}

		public IEnumerator<Element> GetEnumerator()
		{
			return Elements.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
