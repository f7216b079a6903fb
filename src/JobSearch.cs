/*
 * Android screen that searches a job list by key tag, registration number or job number and hands
 * the picked job back to its caller. The list either comes as serialized text in the launching
 * intent or is downloaded by a background thread started in OnCreate. A search waits for that
 * thread behind a progress alert, filters the list, stores the matches in
 * ConfigMetaData.TempJobList and opens JobsListAllActiveJobs for a result. A job sent back from
 * there is parsed and returned with Result.Ok. A Result.FirstUser from the child is passed up and
 * also closes this screen.
 */
using System;
using System.Collections.Generic;
using Android.App; 
using Android.Content.PM; 
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Text;
using Android.Util;







using uk.co.RenbeFen;
using Android.Graphics;
using System.Threading.Tasks;
using System.Threading;
using Android.Dialog;
using Java.Security;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// Orientation and screen size changes are declared as handled here, so rotating the device
	/// does not recreate the activity, and the loaded list and the download thread survive
	/// rotation.
	/// </summary>
	[Activity(Label = "JobSearch", 
	          ScreenOrientation = Android.Content.PM.ScreenOrientation.Sensor,
	          ConfigurationChanges=Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
	public class JobSearch : Activity
	{
		private RootElement Root;

		private EntryElement KeyTag = new EntryElement ("Key Tag  ", "Search Tag Number", null){ ReturnKeyType=UIReturnKeyType.Search};

		private EntryElement RegNo = new EntryElement ("Reg No", "Search Registration Number", ""){ ReturnKeyType=UIReturnKeyType.Search};

		private EntryElement JobNo = new EntryElement ("Job No", "Search Job Number", ""){ ReturnKeyType=UIReturnKeyType.Search};

		private const int ACTION_LIST=1;
		private const int ACTION_ERROR=2;
		

		/// <summary>
		/// The job chosen in the results screen. DoFinished returns it when it is set and cancels
		/// otherwise.
		/// </summary>
		private KeyServerJob Value = null;

		/// <summary>
		/// The full list that searches filter. It is replaced by the parsed intent extra or by the
		/// list LoadJobsList downloads.
		/// </summary>
		private KeyServerJobList AllItems= new KeyServerJobList();

		/// <summary>
		/// Filter mode read from the "filtersearch" extra, 0 when absent. It is passed to FilterBy
		/// and forwarded to the results screen as the "filtertype" string.
		/// </summary>
		private int FilterSearch ; 

		EmployeeListEmployee Employee = null;

		bool AllowFinish = false;

		bool LoadJobLocally= false;

		bool AlternateView = false;
		
		/// <summary>
		/// Created only when the list must be downloaded, and null when the list came in the
		/// intent. TextChangedStub reads its state to tell whether the download is still running.
		/// </summary>
		Thread thread1;

		protected override void OnCreate (Bundle bundle)
		{
			
			// A non-null "jobslist" extra already holds the serialized list, so no download is
			// started.
			String js =Intent.GetStringExtra ("jobslist");

			if(js!=null)
			{
				AllItems= new KeyServerJobList(js,true,false,false);

			}
			else
			{
				thread1 = new Thread (new ThreadStart (LoadJobsList));
				thread1.Start ();
			}



			// Optional serialized employee. When present it is passed to FilterBy and sent on to
			// the results screen.
			String eq =Intent.GetStringExtra ("employee");

			if(eq!=null)
			{
			Employee=new EmployeeListEmployee(eq);
			}

			FilterSearch=Intent.GetIntExtra("filtersearch",0);

			AllowFinish=Intent.GetBooleanExtra("allowfinish",false);

			AlternateView=Intent.GetBooleanExtra("alternateview",false);

			LoadJobLocally=Intent.GetBooleanExtra("loadjoblocally",false);

			
			
			base.OnCreate (bundle);

			this.ActionBar.DisplayOptions = Android.App.ActionBarDisplayOptions.HomeAsUp | Android.App.ActionBarDisplayOptions.ShowTitle;
		}
		
		public override void OnAttachedToWindow ()
		{
			// The form is rebuilt on every attach, so Root always holds the three entry fields
			// with their handlers set.
			GenerateMenu ();
			
			// Each adapter row is inflated once and stacked in a vertical layout inside a scroll
			// view, rather than being hosted in a list view.
			DialogAdapter a = new DialogAdapter(this, Root, null);

			ScrollView sv = new ScrollView(this);
			sv.SetBackgroundColor(Color.White);
			sv.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);
			
			LinearLayout layout = new LinearLayout(this);

			
			layout.LayoutParameters = new ViewGroup.LayoutParams(-1, -1);
			layout.Orientation = Orientation.Vertical;			

			for (int index = 0; index < a.Count; index++)
			{
				View view = a.GetView(index, null, layout);
				
				if (view != null)
					layout.AddView(view);
			}
			
			sv.AddView(layout);
			SetContentView (sv);
			Title = "Search";
			
			
			base.OnAttachedToWindow ();
		}
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			
			// FirstUser from the results screen is passed on unchanged to this screen's caller and
			// this screen finishes, so the whole chain of screens closes.
			if(resultCode==Result.FirstUser)
			{
				SetResult(Result.FirstUser);
				Finish ();
			}
			
			if(resultCode==Result.Ok)
			{
				if (requestCode == ACTION_LIST)
					JobListCallBack (data.GetStringExtra("job"));
				
			}
			
			PerformingSearch = false; //We've moved to a new activity (result of search), so we've finished with our last search.
			// Clearing the fields means that a return from any child screen shows an empty form,
			// ready for a new search.
			KeyTag.Value = "";
			RegNo.Value = "";
			JobNo.Value = "";
			
			base.OnActivityResult (requestCode, resultCode, data);
			
		}
		

		
		/// <summary>
		/// Any menu item, including the home-as-up arrow, ends the search with Result.Canceled.
		/// </summary>
		public override bool OnMenuItemSelected (int featureId, IMenuItem item)
		{
			SetResult(Result.Canceled);
			Finish ();
			
			return base.OnMenuItemSelected (featureId, item);
		}
		
		private async Task<KeyServerJobList> GetJobsList ()
		{	
			KeyServerJobList answer = KeyServerJobList.GetJobsList(5000, "-2");
			await Task.Delay(0);
			
			return answer;
		}
		
		private bool GenerateMenu ()
		{
			bool ok = false;
			RootElement divisionRoot = new RootElement (Title){};
				
			Section labelSection = InterfaceLayer.Section.NewSection (null, null);
				// A search starts when a field finishes editing, so finishing any of the three
				// fields, for example with the search return key, runs TextChangedStub.
				KeyTag.FinishedEditing=new EventHandler(ListViewFocusChange);
			RegNo.FinishedEditing=new EventHandler(ListViewFocusChange);
			JobNo.FinishedEditing=new EventHandler(ListViewFocusChange);
			
			KeyTag.KeyboardType=UIKeyboardType.Default;
			JobNo.KeyboardType=UIKeyboardType.Default;
			RegNo.Caps=true;
			JobNo.Caps=true;
			RegNo.KeyboardType=UIKeyboardType.Default;
			
			labelSection.Add (KeyTag);
			labelSection.Add (RegNo);
			labelSection.Add (JobNo);
			

				
			divisionRoot.Add (labelSection);
				
				
			
			Root = divisionRoot;
					
			
			
			return ok;
		}
		
		/// <summary>
		/// Runs on thread1. On success the downloaded list replaces AllItems. On a null answer an
		/// alert shows the network error and the activity finishes.
		/// </summary>
		private void LoadJobsList ()
		{
			KeyServerJobList answer = KeyServerJobList.GetJobsList(31415927, "-2");
				
			AllItems.Clear();
				
			
			if(answer!=null)
			{
				AllItems=answer;
				
			}
			else
			{
				Intent itr = new Intent (this, typeof(YesNoAlert));
				itr.PutExtra("yes","OK");
				itr.PutExtra("message",InterfaceLayer.SystemSettings.NetworkError);
				
				
				
				this.StartActivity(itr);
				Finish();
				
			}
		}

		private void ListViewFocusChange (object o, EventArgs e)
		{
			TextChangedStub ();
		}

		private bool PerformingSearch = false; 
		/// <summary>
		/// Runs one search at a time. It returns at once when every field is empty or a search is
		/// already in progress, and it clears PerformingSearch at the end so the next edit can
		/// search again.
		/// </summary>
		private async void TextChangedStub ()
		{
			if( string.IsNullOrEmpty (KeyTag.Value)&&  string.IsNullOrEmpty(RegNo.Value)&& string.IsNullOrEmpty(JobNo.Value))
				return;
			if(PerformingSearch) //PerformingSearch is another global to stop this method being run, whilst it is currently being used.
				return;
			PerformingSearch = true;
			
			// While the download thread is still running, a progress alert is shown and the thread
			// is polled every 20 ms until it has stopped or aborted, so the filter only runs once
			// that thread has ended.
			if(thread1 != null)
				if(thread1.ThreadState != ThreadState.Stopped)
				if(thread1.ThreadState != ThreadState.Aborted)
			{
					WorkingAlert pleaseWait = new WorkingAlert();
					pleaseWait.Context=this;

					await pleaseWait.Show ("Downloading Jobs List, Please Wait.", null);
					
					//3. Loop round getting the job again if the thread is not ready.
					while(thread1.ThreadState!=ThreadState.Stopped&& thread1.ThreadState!=ThreadState.Aborted)
						await Task.Delay(20);
					//4. Hide the working alert.
					await pleaseWait.Hide ();
			}

			if(AllItems!=null)
			{
				
				// Later checks overwrite earlier ones, so Job No wins over Reg No, which wins over
				// Key Tag. For example, with Key Tag "12" and Job No "J5" the search uses field
				// "JobNo" and pattern "J5".
				string field=string.Empty;
				string pattern=string.Empty;

				//Search by Key Tag if there's text there.
				if(!string.IsNullOrEmpty (KeyTag.Value))
				{
					field = "KeyTag";
					pattern=KeyTag.Value;
				}
				//Search by Registration Number if there's text there.
				if(!string.IsNullOrEmpty (RegNo.Value))
				{
					field = "RegNo";
					pattern=RegNo.Value;
				}
				//Search by Job Number if there's text there.
				if(!string.IsNullOrEmpty (JobNo.Value))
				{
					field = "JobNo";
					pattern=JobNo.Value;
				}
					
				KeyServerJobList FilteredItems=this.AllItems.FilterBy(FilterSearch,field, pattern,Employee);
					
				// With no matches an alert says so and the fields are cleared so a new search can
				// be typed.
				if(FilteredItems.Count==0)
				{
					Intent itr = new Intent (this, typeof(YesNoAlert));
					itr.PutExtra("yes","OK");
					itr.PutExtra("message","No Matches Found");
						
						
						
					this.StartActivity(itr);
					
					KeyTag.Value = "";
					RegNo.Value = "";
					JobNo.Value = "";
				}
				else
				{
				// The filtered list travels through ConfigMetaData.TempJobList, and the "jobslist"
				// extra carries only the name of that slot, not the list itself.
				ConfigMetaData.TempJobList = FilteredItems;
				
				Intent ii = new Intent (this, typeof(JobsListAllActiveJobs));
				ii.PutExtra("jobslist", "TempJobList");
				
				if(Employee!=null)
				ii.PutExtra("employee", Employee.ToXML (""));
				
				ii.PutExtra("allowfinish", false);
				
				
				ii.PutExtra("loadjoblocally", LoadJobLocally);
				
				
				
				ii.PutExtra("filtertype", FilterSearch.ToString());

				ii.PutExtra("filterfield", field);
				ii.PutExtra("filtervalue", pattern);
				
				// The result comes back in OnActivityResult under ACTION_LIST.
				StartActivityForResult (ii, ACTION_LIST);
				}
			}
			else
			{
				// Reached when AllItems is null. The alert shows the system network error text, or
				// Constants.TimeoutError when that text is empty.
				Intent itr = new Intent (this, typeof(YesNoAlert));
				itr.PutExtra("yes","OK");
				string reason = InterfaceLayer.SystemSettings.NetworkError;
				
				if(string.IsNullOrEmpty(reason))
					reason=Constants.TimeoutError;
				
				itr.PutExtra("message",reason);
				
				
				
				this.StartActivity(itr);
			}
					
			PerformingSearch = false;
			
		}
		
		/// <summary>
		/// With a chosen job it returns the job's XML under "job" with Result.Ok. Without one it
		/// returns Result.Canceled. Either way the activity then closes.
		/// </summary>
		private void DoFinished ()
		{
			
			if(Value!=null)
			{
				Intent i=new Intent();
				i.PutExtra("job",Value.ToXML("",false,false,false));
		
				SetResult(Result.Ok,i);
				}
			else
			{
				SetResult(Result.Canceled);
				
			}
			
			Finish ();
		}
		
		
		/// <summary>
		/// A null or empty string leaves the activity open. Otherwise the job is parsed and
		/// returned at once.
		/// </summary>
		private void JobListCallBack (String jobString)
		{
			
			if(!string.IsNullOrEmpty (jobString))
			{
				Value= new KeyServerJob (jobString,true,false,false);
				
				
				
				DoFinished ();
			}
		}
		
		
		
		

	}
}
