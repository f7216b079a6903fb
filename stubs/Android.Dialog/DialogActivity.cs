// Replaces the Android.Dialog element library: a screen that shows its Root as a list.
using Android.App;
using Android.OS;

namespace Android.Dialog
{
	/// <summary>
	/// A list screen whose rows come from Root. Setting Root or calling ReloadData shows the
	/// current contents of Root.
	/// </summary>
	public class DialogActivity : ListActivity
	{
		private RootElement _Root;
		private bool _Created;

		public RootElement Root
		{
			get { return _Root; }
			set
			{
				_Root = value;
				if (_Created)
					ReloadData();
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_Created = true;
			if (_Root != null)
				ReloadData();
		}

		/// <summary>Rebuilds the list from Root.</summary>
		public void ReloadData()
		{
			if (_Root == null)
				return;
			DialogAdapter adapter = ListAdapter as DialogAdapter;
			if (adapter != null)
			{
				adapter.Root = _Root;
				adapter.NotifyDataSetChanged();
			}
			else
			{
				ListAdapter = new DialogAdapter(this, _Root, ListView);
			}
		}
	}
}
