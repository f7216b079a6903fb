/*
 * Shows a searchable list of jobs and lets the user pick one, open a job, or view a job's spec
 * PDF. OnCreate reads the intent extras to choose the job list source and the filter settings,
 * then stores the filtered list in JobsList. GenerateMenu turns JobsList into one dialog section
 * with a JobsListTableCell for each job, and it runs again after a refresh or a search. Tapping a
 * job either opens JobView, when "loadjoblocally" is set, or returns the job's XML to the caller.
 * A FirstUser result from JobView is passed upward and closes this screen as well.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO;
 
using Android.App;
using Android.Content;
using Android.OS;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Dialog;
using Android.Widget;
using Android.Net;
using Android.Runtime;
 
using uk.co.RenbeFen;
using static uk.co.RenbeFen.InterfaceLayer;
using Color = Android.Graphics.Color;
using RootElement = Android.Dialog.RootElement;
 
 
namespace uk.co.RenbeFen
{
    [Activity(Label = "JobsListAllActiveJobs", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges=Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation, HardwareAccelerated=true)]
public class JobsListAllActiveJobs : DialogActivity
{
    /// <summary>
    /// Request code used when JobView is started from TappedAction.
    /// </summary>
    private const int ACTIVITY_JOBVIEW = 1;
    /// <summary>
    /// This is the filtered list that GenerateMenu draws. While it is null, GenerateMenu builds
    /// nothing and returns false.
    /// </summary>
    private KeyServerJobList JobsList;
    /// <summary>
    /// This field is optional. It is passed to FilterBy and to every cell, and it is forwarded to
    /// JobView when set.
    /// </summary>
    private EmployeeListEmployee Employee;
    private bool AllowFinish;
    /// <summary>
    /// Passed to each cell; in that mode the cell's left square shows initials and time remaining
    /// instead of icons.
    /// </summary>
    private bool AlternateView;
    /// <summary>
    /// When true, a tapped job opens JobView here; when false, the job is returned to the caller
    /// and this activity closes.
    /// </summary>
    private bool LoadJobLocally;
    /// <summary>
    /// Set from the "filtertype" extra, which is 0 when absent or empty.
    /// </summary>
    private int FilterType;
    private SearchView searchView;
    private Android.Views.IMenuItem RefreshButton;
    private string _Title = "Jobs";
    private string FilterField = string.Empty;
    private string filterValue = string.Empty;
    private bool ShowRefreshButton = true;
 
    private System.Threading.Tasks.Task<KeyServerJobList> NewJobListCacheTask;
    protected override void OnCreate(Bundle bundle)
    {
        base.OnCreate(bundle);
 
        // Home-as-up selections reach OnOptionsItemSelected, where anything other than Refresh
        // finishes the activity.
        this.ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
 
        // All setup, including the search header, happens only inside this block.
        if (this.Intent != null)
        {
            string extra = string.Empty;
 
            extra = this.Intent.GetStringExtra("employee");
            if (extra != null)
            {
                Employee = new EmployeeListEmployee(extra);
            }
            extra = this.Intent.GetStringExtra("filtertype");
            if (!string.IsNullOrEmpty(extra))
            {
                // int.Parse throws on text that is not a whole number, so this extra must be
                // numeric when present.
                FilterType = int.Parse(extra);
            }
            else
            {
                FilterType = 0;
            }
            extra = this.Intent.GetStringExtra("filterfield");
            if (!string.IsNullOrEmpty(extra))
            {
                FilterField = extra;
            }
            extra = this.Intent.GetStringExtra("filtervalue");
            if (!string.IsNullOrEmpty(extra))
            {
                filterValue = extra;
            }
            AllowFinish = this.Intent.GetBooleanExtra("allowfinish", false);
            AlternateView = this.Intent.GetBooleanExtra("alternateview", false);
            LoadJobLocally = this.Intent.GetBooleanExtra("loadjoblocally", false);
            // Unlike the other flags, this one defaults to true when the extra is missing.
            ShowRefreshButton = this.Intent.GetBooleanExtra("showrefreshbutton", true);
            extra = this.Intent.GetStringExtra("title");
            if (extra != null)
            {
                _Title = extra;
            }
            this.Title = _Title;
            // "LastJobsList" and "TempJobList" are keywords. Any other value is handed to the
            // KeyServerJobList constructor as list data.
            extra = this.Intent.GetStringExtra("jobslist");
            if (extra != null)
            {
                if (extra == "LastJobsList" && KeyServerInterface.LastJobsList != null)
                {
					// The cast uses "as", so if FilterBy returns some other type, JobsList ends up
					// null and the list is not drawn.
					JobsList = KeyServerInterface.LastJobsList.FilterBy(FilterType, FilterField, filterValue, Employee) as KeyServerJobList;
                }
                else
                {
                    if (extra == "TempJobList")
                    {
                        // The temporary list is used as it is and is not passed through FilterBy.
                        JobsList = ConfigMetaData.TempJobList;
                    }
                    else
                    {
						JobsList = new KeyServerJobList(extra, true, false, false).FilterBy(FilterType, FilterField, filterValue, Employee) as KeyServerJobList;
                    }
                }
            }
            else
            {
				// With no "jobslist" extra the list comes from KeyServerInterface.LastJobsList,
				// when it has been set.
				if (KeyServerInterface.LastJobsList != null)
				{
					JobsList = KeyServerInterface.LastJobsList.FilterBy(FilterType, FilterField, filterValue, Employee) as KeyServerJobList;
				}
            }

			// The search view is a list header. Only submitting, or clearing the text, rebuilds
			// the list.
			searchView = new SearchView(this);
			searchView.QueryTextChange += SearchQueryTextChanged;
			searchView.QueryTextSubmit += SearchQueryTextSubmit;
			searchView.SearchClick += SearchQueryClick;
			searchView.SetQueryHint("Search Jobs");
			searchView.SetBackgroundColor(Color.LightGray);
			searchView.SetIconifiedByDefault(true);
			ListView.AddHeaderView(searchView);
        }
    }

	/// <summary>
	/// Clicking the search icon moves focus downward.
	/// </summary>
	private void SearchQueryClick(object o, EventArgs e)
	{
		Console.WriteLine("SearchQueryClick");
		searchView.FocusSearch(FocusSearchDirection.Down);
	}

	/// <summary>
	/// Rebuilds the list with only the cells whose Matches accepts the query, then takes focus off
	/// the search field.
	/// </summary>
	private void SearchQueryTextSubmit(object o, SearchView.QueryTextSubmitEventArgs e)
	{
		this.GenerateMenu(e.Query.ToString());
		this.searchView.Activated = false;
		this.searchView.ClearFocus();
	}

	/// <summary>
	/// Typing alone doesn't filter; only an empty query restores the full list here.
	/// </summary>
	private void SearchQueryTextChanged(object o, SearchView.QueryTextChangeEventArgs e)
	{
		if (string.IsNullOrEmpty(e.NewText.ToString()))
		{
			this.GenerateMenu("");
			this.searchView.Activated = false;
			this.searchView.ClearFocus();
		}
	}

	public override bool OnCreateOptionsMenu(IMenu menu)
	{
		// If this is skipped, RefreshButton stays null, so in OnOptionsItemSelected every item,
		// home included, finishes the activity.
		if (ShowRefreshButton)
		{
			RefreshButton = menu.Add(new Java.Lang.String("Refresh"));
			RefreshButton.SetShowAsActionFlags(ShowAsAction.Always | ShowAsAction.WithText);
		}
		return base.OnCreateOptionsMenu(menu);
	}

	public override bool OnOptionsItemSelected(IMenuItem item)
	{
		if (item == RefreshButton)
		{
			RefreshList();
		}
		else
		{
			this.Finish();
		}
		return base.OnOptionsItemSelected(item);
	}

	/// <summary>
	/// The method is async void, so the catch block below is the only place failures are handled;
	/// it logs them and leaves the current list in place.
	/// </summary>
	private async void RefreshList()
		{
			try
			{
				WorkingAlert working = new WorkingAlert();
				working.Context = this;
				working.Context = base.ListView.Context;
				await working.Show("Receiving data, Please Wait", null);

				// A null result stands for any failure in GetJobsListAsyncGetter, and it shows the
				// network error message.
				var newJobs = await GetJobsListAsync();
				if (newJobs == null)
				{
					await working.Hide();
					var yesNoIntent = new Intent(this, typeof(YesNoAlert));
					yesNoIntent.PutExtra("yes", "OK");
					yesNoIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
					StartActivity(yesNoIntent);
					return;
				}
				await working.Hide();
				// The new list is filtered with the same settings OnCreate read. GenerateMenu is
				// then called with no query, so any earlier search is dropped.
				JobsList = newJobs.FilterBy(FilterType, FilterField, filterValue, Employee) as KeyServerJobList;
				this.GenerateMenu();
			}
			catch (Exception ex)
			{
				Debug.Output(ex.Message);
				Debug.Output(ex.StackTrace);
			}
		}

		/// <summary>
		/// GetJobsList blocks, so it runs on a worker task and is bridged back through a
		/// TaskCompletionSource. Each call completes its own source, so two refreshes at once each
		/// get their own result.
		/// </summary>
		private Task<KeyServerJobList> GetJobsListAsync()
		{
			TaskCompletionSource<KeyServerJobList> task = new TaskCompletionSource<KeyServerJobList>();
			// The blocking fetch runs on a thread-pool task, and awaiting task.Task in RefreshList
			// resumes on the captured UI context.
			new Task(() => GetJobsListAsyncGetter(task)).Start();
			return task.Task;
		}

		private void GetJobsListAsyncGetter(TaskCompletionSource<KeyServerJobList> task)
		{
			KeyServerJobList newJobsList = null;
			// If GetJobsList throws, the result is null, which RefreshList treats as a network
			// failure.
			try
			{
				newJobsList = KeyServerJobList.GetJobsList(31415927, "-2");
			}
			catch (Exception ex)
			{
				Debug.Output(ex.Message);
			}
			// Because the catch above handles every exception, SetResult is always reached and the
			// awaiting refresh never hangs.
			task.SetResult(newJobsList);
		}

	public override void OnBackPressed()
    {
        base.OnBackPressed();
        base.SetResult(Result.Canceled);
        this.Finish();
    }

    /// <summary>
    /// The table is first built here, after OnCreate has set JobsList.
    /// </summary>
    public override void OnAttachedToWindow()
    {
        this.GenerateMenu();
        base.OnAttachedToWindow();
    }

    protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
    {
        // A FirstUser result from a child activity is handed on to this activity's caller, and
        // this screen closes too.
        if (resultCode == Result.FirstUser)
        {
            SetResult(Result.FirstUser);
            Finish();
		}
        base.OnActivityResult(requestCode, resultCode, data);
    }

    /// <summary>
    /// Each call builds a fresh root with one section, captioned with JobsList.Caption when it is
    /// not empty. Only cells whose Matches accepts searchString are added, and an empty string
    /// keeps every job.
    /// </summary>
    private bool GenerateMenu(string searchString = "")
    {
        bool tableWasGenerated = false;
        var root = new RootElement("Jobs List");
        if (JobsList != null)
        {
            Android.Dialog.Section section;
            if (!string.IsNullOrEmpty(JobsList.Caption))
            {
				section = InterfaceLayer.Section.NewSection(JobsList.Caption);
            }
            else
            {
				section = InterfaceLayer.Section.NewSection();
            }
            foreach (KeyServerJob job in JobsList)
            {
                bool addJob = true;
                // A cell is created for every job, even ones the search will drop, because Matches
                // lives on the cell.
                var jobTableCell = new JobsListTableCell(job, Employee, TappedAction, JobSpecAction, AlternateView);
                if (!string.IsNullOrEmpty(searchString))
                {
                    if (!jobTableCell.Matches(searchString))
                    {
                        addJob = false;
                    }
                }
                if (addJob)
                {
	                section.Add(jobTableCell);
                }
            }
            root.Add(section);
            // Replacing Root and calling ReloadData swaps the whole displayed table.
            this.Root = root;
            this.ReloadData();
            tableWasGenerated = true;
        }
        return tableWasGenerated;
    }

    private void TappedAction(KeyServerJob selectedJob)
    {
        if (LoadJobLocally)
        {
            var intent = new Intent(this, typeof(JobView));
            // The job travels as XML, so the receiver rebuilds its own copy.
            intent.PutExtra("job", selectedJob.ToXML("", false, false, false));
            if (Employee != null)
            {
                intent.PutExtra("employee", Employee.ToXML(""));
            }
            intent.PutExtra("allowclocking", true);
            StartActivityForResult(intent, ACTIVITY_JOBVIEW);
        }
        else
        {
            var resultIntent = new Intent();
            resultIntent.PutExtra("job", selectedJob.ToXML("", false, false, false));
            // Gives the caller RESULT_OK with the selected job's XML in the "job" extra.
            this.SetResult(Result.Ok, resultIntent);
            this.Finish();
        }
    }

    /// <summary>
    /// Finds the first image named Constants.JobSpecFileName plus ".pdf" and downloads it through a
    /// KeyServerJob whose JobNo holds the photo URL. It writes the file into the images folder and
    /// opens it in a PDF viewer through a content URI.
    /// </summary>
    private async void JobSpecAction(KeyServerJob selectedJob)
    {
        var pleaseWait = new WorkingAlert();
        pleaseWait.Context = this;
        await pleaseWait.Show("Finding Job Spec");

        Photo JobSpecPhoto = null;
        var images = selectedJob.GetImages(true);
        if (images != null)
        {
            foreach (Photo image in images)
            {
                // The comparison is exact and case-sensitive, and the first match wins.
                if (image.PhotoFileName == Constants.JobSpecFileName + ".pdf")
                {
                    JobSpecPhoto = image;
                    break;
                }
            }
            if (JobSpecPhoto != null)
            {
                await pleaseWait.Hide();
                var imageJob = new KeyServerJob() { JobNo = JobSpecPhoto.URL.Value.ToString() }.DownloadDocument("JobDoc");
                string filename = string.Empty;
                // When the download returns null, the wait alert is already hidden and nothing
                // more is shown.
                if (imageJob != null) 
                {
                    Android.Net.Uri SavedImageURI;
                    string fName = JobSpecPhoto.PhotoFileName;
                    if (!fName.ToLower().EndsWith(".pdf"))
                    {
                        fName = fName + ".pdf";
                    }
                    // FileMode.Create overwrites an earlier copy with the same name.
                    FileStream writer = new FileStream(System.IO.Path.Combine(Constants.DocumentsFolder, Constants.ImagesFolder, fName), FileMode.Create);
                    writer.Write(imageJob, 0, imageJob.Length);
                    writer.Close();
                    filename = "application/pdf";
                    // The file is exposed through fileserver.CONTENT_URI, and the read grant lets
                    // the external viewer open it.
                    SavedImageURI = Android.Net.Uri.WithAppendedPath(fileserver.CONTENT_URI, fName);
                    Intent intent = new Intent(Intent.ActionView);
                    intent.SetDataAndType(SavedImageURI, filename);
                    intent.SetFlags(ActivityFlags.GrantReadUriPermission);

                    // Outside demo mode, when the photo has a URL, the code checks that a viewer
                    // exists before starting one.
                    if (!ConfigMetaData.DemoMode && JobSpecPhoto.URL != null)
                    {
                        // When ResolveActivity returns null, no installed app handles the intent,
                        // and starting it directly would throw.
                        if (intent.ResolveActivity(this.PackageManager) == null)
                        {
                            var yesNoIntent = new Intent(this, typeof(YesNoAlert));
                            yesNoIntent.PutExtra("yes", "OK");
                            yesNoIntent.PutExtra("title", "Unable to view image.");
                            yesNoIntent.PutExtra("message", "No application is installed that can handle PDF files.\n\nPlease install an app that can, for example Adobe PDF Reader (free).");
                            StartActivity(yesNoIntent);
                        }
                        else
                        {
                            StartActivity(intent);
                        }
                    }
                    else
                    {
                        intent.SetAction(Intent.ActionView);
                        StartActivity(intent);
                    }
                }
            }
            else
            {
                await pleaseWait.Hide();
                Time.Delay(200);
                var yesNoIntent = new Intent(this, typeof(YesNoAlert));
                yesNoIntent.PutExtra("yes", "OK");
                yesNoIntent.PutExtra("message", "Job Spec Not Found.");
                StartActivity(yesNoIntent);
            }
        }
        else
        {
            // A job with no image list gets the same "not found" message as one without a spec
            // file.
            await pleaseWait.Hide();
            Time.Delay(200);
            var yesNoIntent = new Intent(this, typeof(YesNoAlert));
            yesNoIntent.PutExtra("yes", "OK");
            yesNoIntent.PutExtra("message", "Job Spec Not Found.");
            StartActivity(yesNoIntent);
        }
    }
}  // end of jobslistallactivejobs
}  // end of namespace
