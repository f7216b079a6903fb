// Replaces the Android.Dialog element library: a row holding a number ("Caption: Value").
using System.Globalization;

namespace Android.Dialog
{
	/// <summary>A row holding a float value.</summary>
	public class FloatElement : Element
	{
		public FloatElement(string caption) : base(caption)
		{
		}

		public float Value { get; set; }

		internal override string RowText
		{
			get { return Caption + ": " + Value.ToString(CultureInfo.InvariantCulture); }
		}
	}
}
