/*
 * Holds a job number, a description and a highlight flag for one list entry. On request it looks
 * up the job's key tag in the last job list fetched from the server.
 */
namespace uk.co.RenbeFen
{
	public class ProductiveListJob
	{

		private string _JobNo;
		private string _JobDescription;
		private bool _Highlight;

		public ProductiveListJob(string jobNo, string jobDescription, bool highlight = false)
		{
			_JobNo = jobNo;
			_JobDescription = jobDescription;
			_Highlight = highlight;
		}

		public string JobNo
		{
			get { return _JobNo; }
			set { _JobNo = value; }
		}

		public string JobDescription
		{
			get { return _JobDescription; }
			set { _JobDescription = value; }
		}

		public bool Highlight
		{
			get { return _Highlight; }
			set { _Highlight = value; }
		}

		/// <summary>
		/// Returns an empty string when no job list has been fetched yet, when no job in it has
		/// this number, or when the matching job's tag is empty.
		/// </summary>
		public string GetTagNoString()
		{
			string ret = string.Empty;

			if (KeyServerJobList.LastAvailableJobsList != null)
			{
				KeyServerJob serverJob = KeyServerJobList.LastAvailableJobsList.FindByJobNo(_JobNo);

				if (serverJob != null)
				{
					if (!string.IsNullOrEmpty(serverJob.KeyTag))
					{
						ret = serverJob.KeyTag;
					}
				}
			}

			return ret;
		}
	}
}
