// Replaces the Android.Dialog element library: a text entry row (caption and edit box) and its Value.
using System;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Dialog
{
	/// <summary>
	/// A row with a caption and an edit box. Typing updates Value and fires Changed; the keyboard's
	/// action key or leaving the box fires FinishedEditing once per edit.
	/// </summary>
	public class EntryElement : Element
	{
		protected EditText _entry;
		private string _Value;
		private bool _Edited;

		public EntryElement(string caption, string value) : base(caption)
		{
			_Value = value;
		}

		public EntryElement(string caption, string hint, string value) : base(caption)
		{
			Hint = hint;
			_Value = value;
		}

		/// <summary>Builds the row from the given layout, which holds an EditText.</summary>
		public EntryElement(string caption, string value, int layoutId) : base(caption, layoutId)
		{
			_Value = value;
		}

		public string Value
		{
			get { return _Value; }
			set
			{
				_Value = value;
				if (_entry != null && _entry.Text != (value ?? string.Empty))
					_entry.Text = value ?? string.Empty;
			}
		}

		public string Hint { get; set; }

		public UIKeyboardType KeyboardType { get; set; }

		public UIReturnKeyType ReturnKeyType { get; set; }

		public bool Caps { get; set; }

		/// <summary>Runs when an edit ends (action key or focus lost); assigned, not subscribed.</summary>
		public EventHandler FinishedEditing { get; set; }

		/// <summary>Fires on each change of the typed text.</summary>
		public event EventHandler Changed;

		public override View GetView(Context context, View convertView, ViewGroup parent)
		{
			_entry = null;
			View row = null;
			if (LayoutId > 0)
			{
				row = LayoutInflater.FromContext(context).Inflate(LayoutId, parent, false);
				_entry = row.Descendants().OfType<EditText>().FirstOrDefault();
				TextView label = row.Descendants().OfType<TextView>().FirstOrDefault(v => !(v is EditText));
				if (label != null && !string.IsNullOrEmpty(Caption))
					label.Text = Caption;
			}
			if (_entry == null)
			{
				LinearLayout line = new LinearLayout(context);
				line.Orientation = Orientation.Horizontal;
				TextView label = new TextView(context);
				label.Text = Caption ?? string.Empty;
				line.AddView(label);
				_entry = new EditText(context);
				line.AddView(_entry);
				row = line;
			}
			if (Hint != null)
				_entry.Hint = Hint;
			_entry.Text = Value ?? string.Empty;
			_entry.TextChanged += TextChangedStub;
			_entry.EditorAction += EditorActionStub;
			_entry.FocusChange += FocusChangeStub;
			return row;
		}

		/// <summary>Lets a subclass read the typed text after Value has taken it.</summary>
		internal virtual void OnTyped()
		{
		}

		private void TextChangedStub(object sender, Android.Text.TextChangedEventArgs e)
		{
			EditText box = sender as EditText;
			if (box == null || box != _entry)
				return;
			_Value = box.Text;
			_Edited = true;
			OnTyped();
			Changed?.Invoke(this, EventArgs.Empty);
		}

		private void EditorActionStub(object sender, TextView.EditorActionEventArgs e)
		{
			EndEdit();
		}

		private void FocusChangeStub(object sender, View.FocusChangeEventArgs e)
		{
			if (!e.HasFocus)
				EndEdit();
		}

		private void EndEdit()
		{
			if (!_Edited)
				return;
			_Edited = false;
			FinishedEditing?.Invoke(this, EventArgs.Empty);
		}
	}
}
