// Replaces the Android.Dialog element library: the list adapter that turns a RootElement into rows.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Dialog
{
	/// <summary>
	/// Yields, for each section of the root, a header row, one row per element (from the element's
	/// GetView) and a footer row. Rows are read from the root each time, so changes to it show on
	/// the next layout. A tap on an element's row calls its Selected: through the ListView's
	/// ItemClick when one is given, otherwise through the row's Click.
	/// </summary>
	public class DialogAdapter : BaseAdapter
	{
		private readonly Context _Context;
		private readonly ListView _ListView;
		private readonly ConditionalWeakTable<View, Element> _RowElements = new ConditionalWeakTable<View, Element>();

		public DialogAdapter(Context context, RootElement root, ListView listView = null)
		{
			_Context = context;
			Root = root;
			_ListView = listView;
			if (_ListView != null)
				_ListView.ItemClick += ItemClickStub;
		}

		public RootElement Root { get; set; }

		public override int Count
		{
			get { return Rows().Count; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return ElementAt(position);
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		/// <summary>The element shown at the position, or null for a header or footer row.</summary>
		public Element ElementAt(int position)
		{
			List<object> rows = Rows();
			if (position < 0 || position >= rows.Count)
				return null;
			return rows[position] as Element;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			List<object> rows = Rows();
			if (position < 0 || position >= rows.Count)
				return null;
			object row = rows[position];
			Element element = row as Element;
			if (element != null)
			{
				element.LastContext = _Context;
				View view = element.GetView(_Context, convertView, parent);
				if (view != null)
				{
					_RowElements.Remove(view);
					_RowElements.Add(view, element);
					if (_ListView == null)
						view.Click += (sender, e) => element.Selected();
				}
				return view;
			}
			return HeaderView(((Caption)row).Value, parent);
		}

		/// <summary>Builds the row for a section header or footer.</summary>
		private View HeaderView(object value, ViewGroup parent)
		{
			View view = value as View;
			if (view != null)
				return view;
			Element element = value as Element;
			if (element != null)
				return element.GetView(_Context, null, parent);
			TextView text = new TextView(_Context);
			text.Text = value.ToString();
			return text;
		}

		private void ItemClickStub(object sender, AdapterView.ItemClickEventArgs e)
		{
			if (_ListView.Adapter != this)
				return;
			Element element = null;
			if (e.View == null || !_RowElements.TryGetValue(e.View, out element))
				element = ElementAt(e.Position);
			if (element != null)
				element.Selected();
		}

		/// <summary>Headers/footers (wrapped in Caption) and elements, in display order.</summary>
		private List<object> Rows()
		{
			List<object> rows = new List<object>();
			if (Root == null)
				return rows;
			foreach (Section section in Root)
			{
				if (Shows(section.Header))
					rows.Add(new Caption(section.Header));
				foreach (Element element in section)
					rows.Add(element);
				if (Shows(section.Footer))
					rows.Add(new Caption(section.Footer));
			}
			return rows;
		}

		private static bool Shows(object value)
		{
			return value != null && !(value is string && ((string)value).Length == 0);
		}

		/// <summary>A header or footer row, told apart from an element row even when it is an Element.</summary>
		private class Caption
		{
			public Caption(object value)
			{
				Value = value;
			}

			public object Value { get; }
		}
	}
}
