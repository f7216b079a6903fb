// Replaces the Android.Dialog element library: radio groups and the radio rows of a RootElement.
namespace Android.Dialog
{
	/// <summary>Names a group of elements under a RootElement.</summary>
	public class Group
	{
		public Group(string key)
		{
			Key = key;
		}

		public string Key { get; set; }
	}

	/// <summary>A group in which one RadioElement is chosen.</summary>
	public class RadioGroup : Group
	{
		public RadioGroup(string key, int selected) : base(key)
		{
			Selected = selected;
		}

		public RadioGroup(int selected) : this(null, selected)
		{
		}

		public int Selected { get; set; }
	}

	/// <summary>
	/// A choice inside a RootElement with a RadioGroup. Tapping it makes it the root's
	/// RadioSelected and closes the screen that shows the choices.
	/// </summary>
	public class RadioElement : Element
	{
		public RadioElement(string caption) : base(caption)
		{
		}

		public RadioElement(string caption, string group) : base(caption)
		{
			Group = group;
		}

		public string Group { get; set; }

		private RootElement Root
		{
			get { return Owner == null ? null : Owner.Root; }
		}

		internal override string RowText
		{
			get
			{
				RootElement root = Root;
				bool chosen = root != null && root.RadioSelected == root.RadioIndexOf(this);
				return Check(chosen) + " " + Caption;
			}
		}

		public override void Selected()
		{
			RootElement root = Root;
			if (root == null)
				return;
			root.Choose(this);
			Android.App.Activity screen = LastContext as Android.App.Activity;
			if (screen is RootElementActivity)
				screen.Finish();
		}
	}
}
