// Replaces the Android.Dialog element library: the base of every row in a dialog list.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Dialog
{
	/// <summary>
	/// One row of a dialog list. Subclasses build their row in GetView; a tap on the row calls
	/// Selected.
	/// </summary>
	public class Element : Java.Lang.Object
	{
		public Element(string caption)
		{
			Caption = caption;
		}

		public Element(string caption, int layoutId) : this(caption)
		{
			LayoutId = layoutId;
		}

		public string Caption { get; set; }

		public int LayoutId { get; private set; }

		public object Tag { get; set; }

		public EventHandler Tapped { get; set; }

		public UITableViewCellAccessory Accessory { get; set; }

		/// <summary>The section holding this element.</summary>
		internal Section Owner { get; set; }

		/// <summary>The context of the last row built, used by taps that open screens.</summary>
		internal Context LastContext { get; set; }

		/// <summary>The text view of the last row built by TextRow, refreshed when the value changes.</summary>
		internal TextView LastText { get; set; }

		/// <summary>The words the plain row shows.</summary>
		internal virtual string RowText
		{
			get { return Caption; }
		}

		public virtual View GetView(Context context, View convertView, ViewGroup parent)
		{
			return TextRow(context);
		}

		/// <summary>Called when the row is tapped.</summary>
		public virtual void Selected()
		{
		}

		public virtual bool Matches(string text)
		{
			return Caption != null && Caption.IndexOf(text ?? string.Empty, StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>Builds a one-line row showing RowText.</summary>
		internal TextView TextRow(Context context)
		{
			LastContext = context;
			LastText = new TextView(context);
			LastText.Text = RowText ?? string.Empty;
			return LastText;
		}

		/// <summary>Shows the current RowText on the row already built.</summary>
		internal void Refresh()
		{
			if (LastText != null)
				LastText.Text = RowText ?? string.Empty;
		}

		internal static string Check(bool value)
		{
			return value ? "[x]" : "[ ]";
		}
	}
}
