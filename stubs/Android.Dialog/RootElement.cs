// Replaces the Android.Dialog element library: the root of a dialog, also usable as a row that opens its own sections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;

namespace Android.Dialog
{
	/// <summary>
	/// A list of sections. As a row it shows its caption (and the chosen radio item, when it has a
	/// RadioGroup); tapping it opens a screen with its sections.
	/// </summary>
	public class RootElement : Element, IEnumerable<Section>
	{
		private readonly List<Section> _Sections = new List<Section>();
		private int _RadioSelected = -1;

		public RootElement(string caption) : base(caption)
		{
		}

		public RootElement(string caption, Group group) : base(caption)
		{
			Group = group;
			RadioGroup radio = group as RadioGroup;
			if (radio != null)
				_RadioSelected = radio.Selected;
		}

		public Group Group { get; set; }

		/// <summary>Fires when a tap on one of its RadioElements changes the choice.</summary>
		public event EventHandler RadioSelectionChanged;

		/// <summary>Index of the chosen RadioElement, counted across all sections; -1 for none.</summary>
		public int RadioSelected
		{
			get { return _RadioSelected; }
			set
			{
				_RadioSelected = value;
				RadioGroup radio = Group as RadioGroup;
				if (radio != null)
					radio.Selected = value;
				Refresh();
			}
		}

		internal override string RowText
		{
			get
			{
				if (!(Group is RadioGroup))
					return Caption;
				RadioElement chosen = RadioAt(RadioSelected);
				return chosen == null ? Caption : Caption + ": " + chosen.Caption;
			}
		}

		public void Add(Section section)
		{
			if (section == null)
				return;
			section.Root = this;
			_Sections.Add(section);
		}

		public void Clear()
		{
			_Sections.Clear();
		}

		public IEnumerator<Section> GetEnumerator()
		{
			return _Sections.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>Opens a screen that lists this root's sections.</summary>
		public override void Selected()
		{
			if (LastContext == null)
				return;
			RootElementActivity.Opening = this;
			LastContext.StartActivity(new Intent(LastContext, typeof(RootElementActivity)));
		}

		/// <summary>Makes the given radio element the chosen one and tells the listeners.</summary>
		internal void Choose(RadioElement element)
		{
			int index = RadioIndexOf(element);
			if (index < 0)
				return;
			RadioSelected = index;
			foreach (Section section in _Sections)
				foreach (Element item in section)
					item.Refresh();
			RadioSelectionChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The radio rows of all sections, in order.</summary>
		private IEnumerable<RadioElement> Radios()
		{
			return _Sections.SelectMany(section => section).OfType<RadioElement>();
		}

		internal int RadioIndexOf(RadioElement element)
		{
			return Radios().ToList().IndexOf(element);
		}

		private RadioElement RadioAt(int wanted)
		{
			return Radios().ElementAtOrDefault(wanted);
		}
	}

	/// <summary>The screen a tapped RootElement row opens: a dialog list of that root's sections.</summary>
	public class RootElementActivity : DialogActivity
	{
		/// <summary>The root being opened, handed over from the row tap to OnCreate.</summary>
		internal static RootElement Opening;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			Root = Opening;
			Opening = null;
			if (Root != null)
				Title = Root.Caption;
		}
	}
}
