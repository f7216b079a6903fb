// Replaces the Android.Dialog element library: plain text rows ("Caption: Value") and multi-line text rows.
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Dialog
{
	/// <summary>A row showing a caption and an optional value; a tap runs the tap handler.</summary>
	public class StringElement : Element
	{
		public StringElement(string caption) : base(caption)
		{
		}

		public StringElement(string caption, int layoutId) : base(caption, layoutId)
		{
		}

		public StringElement(string caption, EventHandler tapped) : base(caption)
		{
			Tapped = tapped;
		}

		public StringElement(string caption, string value, EventHandler tapped = null) : base(caption)
		{
			Value = value;
			Tapped = tapped;
		}

		public StringElement(string caption, string value, int layoutId) : base(caption, layoutId)
		{
			Value = value;
		}

		public string Value { get; set; }

		internal override string RowText
		{
			get { return string.IsNullOrEmpty(Value) ? Caption : Caption + ": " + Value; }
		}

		public override void Selected()
		{
			Tapped?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>A row of text that may run over several lines, in a chosen colour.</summary>
	public class StyledMultilineElement : StringElement
	{
		public StyledMultilineElement(string text) : base(text)
		{
		}

		public StyledMultilineElement(string caption, string value) : base(caption, value)
		{
		}

		public Color TextColor { get; set; } = Color.Black;

		internal override string RowText
		{
			get
			{
				if (string.IsNullOrEmpty(Caption))
					return Value;
				return string.IsNullOrEmpty(Value) ? Caption : Caption + "\n" + Value;
			}
		}

		public override View GetView(Context context, View convertView, ViewGroup parent)
		{
			Android.Widget.TextView view = TextRow(context);
			view.SetTextColor(TextColor);
			return view;
		}
	}
}
