/*
 * Maps calendar dates to labels. SetSpecialDates replaces the list from a '¶'-separated string.
 * CheckSpecialDates returns the label for a date, first filling in a built-in list of six labels
 * if no list has been set.
 */
using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
	public static class SpecialDates
	{
		public static List<KeyDateValue> ListItems;

		/// <summary>
		/// Only the date parts are compared, so any time of day matches. The first matching entry
		/// wins, and an empty string means no match.
		/// </summary>
		public static string CheckSpecialDates(DateTime input)
		{
			// Applies only while ListItems is null. Once SetSpecialDates has run, even with no
			// valid entries, this fallback never fills the list.
			if (ListItems == null)		// If RetrieveAndUpdateClockOnScreenObjects() has not been called, it should have been called in ProductiveMode.Load()
			{
				ListItems = new List<KeyDateValue>();
				ListItems.Add(new KeyDateValue("Awaiting Estimate", new DateTime(2022, 11, 11, 12, 0, 0)));
				ListItems.Add(new KeyDateValue("Awaiting Authority", new DateTime(2022, 11, 12, 12, 0, 0)));
				ListItems.Add(new KeyDateValue("Awaiting Booking", new DateTime(2022, 11, 13, 12, 0, 0)));
				ListItems.Add(new KeyDateValue("Awaiting Parts", new DateTime(2022, 11, 14, 12, 0, 0)));
				ListItems.Add(new KeyDateValue("Other Problems", new DateTime(2022, 11, 15, 12, 0, 0)));
				ListItems.Add(new KeyDateValue("Total Loss", new DateTime(2022, 11, 16, 12, 0, 0)));
			}

			string result = string.Empty;
			foreach (KeyDateValue item in ListItems)
			{
				if (input.Date == item.DateValue.Date)
				{
					result = item.Key;
					break;
				}
			}

			return result;		// an empty string means no node found.
		}

		/// <summary>
		/// input must not be null. Each entry is an exact dd/MM/yyyy date in its first ten
		/// characters, read with the invariant culture, followed directly by the label.
		/// </summary>
		public static void SetSpecialDates(string input)
		{
			ListItems = new List<KeyDateValue>();

			string[] dates = input.Split('¶');
			foreach (string date in dates)
			{
				DateTime dateinput;
				// Entries shorter than ten characters or with an invalid date are skipped. A date
				// with nothing after it is kept with an empty label.
				if (date.Length >= 10 && DateTime.TryParseExact(date.Substring(0, 10), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dateinput))
				{
					ListItems.Add(new KeyDateValue(date.Substring(10), dateinput));
				}
			}
		}
	}

	/// <summary>
	/// Pairs a label with a date. The defaults are an empty key and DateTime.MinValue.
	/// </summary>
	public class KeyDateValue
	{
		private string _Key = string.Empty;
		private DateTime _DateValue = DateTime.MinValue;

		public KeyDateValue()
		{

		}

		public KeyDateValue(string key, DateTime input)
		{
			_Key = key;
			_DateValue = input;
		}

		public string Key
		{
			get { return _Key; }
			set { _Key = value; }
		}

		public DateTime DateValue
		{
			get { return _DateValue; }
			set { _DateValue = value; }
		}
	}
}
