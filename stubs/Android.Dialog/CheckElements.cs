// Replaces the Android.Dialog element library: on/off rows (BooleanElement, CheckRightElement) shown as "Caption [x]".
using System;

namespace Android.Dialog
{
	/// <summary>A row holding an on/off value; a tap toggles it.</summary>
	public abstract class BoolElement : Element
	{
		private bool _Value;

		protected BoolElement(string caption, bool value) : base(caption)
		{
			_Value = value;
		}

		public bool Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				Refresh();
			}
		}

		internal override string RowText
		{
			get { return Caption + " " + Check(Value); }
		}

		public override void Selected()
		{
			Value = !Value;
		}
	}

	/// <summary>An on/off setting.</summary>
	public class BooleanElement : BoolElement
	{
		public BooleanElement(string caption, bool value) : base(caption, value)
		{
		}
	}

	/// <summary>A row with a check mark on the right; a tap toggles it and then calls the tap action.</summary>
	public class CheckRightElement : BoolElement
	{
		private readonly Action<CheckRightElement> _Tapped;

		public CheckRightElement(string caption, bool value, Action<CheckRightElement> tapped) : base(caption, value)
		{
			_Tapped = tapped;
		}

		public override void Selected()
		{
			base.Selected();
			_Tapped?.Invoke(this);
		}
	}
}
