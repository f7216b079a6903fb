// Replaces the Android.Dialog element library: date and time rows, typed into as text.
using System;
using System.Globalization;

namespace Android.Dialog
{
	/// <summary>A row holding a date and time; typing a new one into its box changes DateValue.</summary>
	public class DateTimeElement : EntryElement
	{
		private DateTime? _DateValue;

		public DateTimeElement(string caption, DateTime? date) : base(caption, null)
		{
			Hint = Format;
			DateValue = date;
		}

		public DateTime? DateValue
		{
			get { return _DateValue; }
			set
			{
				_DateValue = value;
				Value = value.HasValue ? value.Value.ToString(Format, CultureInfo.InvariantCulture) : string.Empty;
			}
		}

		/// <summary>How the value is shown.</summary>
		internal virtual string Format
		{
			get { return "yyyy-MM-dd HH:mm"; }
		}

		internal override void OnTyped()
		{
			DateTime typed;
			if (DateTime.TryParseExact(Value, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out typed)
				|| DateTime.TryParse(Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out typed)
				|| DateTime.TryParse(Value, out typed))
				_DateValue = typed;
		}
	}

	/// <summary>A row holding a date.</summary>
	public class DateElement : DateTimeElement
	{
		public DateElement(string caption, DateTime? date) : base(caption, date)
		{
		}

		internal override string Format
		{
			get { return "yyyy-MM-dd"; }
		}
	}

	/// <summary>A row holding a time of day.</summary>
	public class TimeElement : DateTimeElement
	{
		public TimeElement(string caption, DateTime? date) : base(caption, date)
		{
		}

		internal override string Format
		{
			get { return "HH:mm"; }
		}
	}
}
