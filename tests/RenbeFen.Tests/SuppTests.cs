/*
 * Tests supplementary requests: raising one from a card for its current job and finding it in the
 * productive's status, and the status list scoped to either an employee or a job.
 */
using Xunit;

namespace RenbeFen.Tests
{
	public class SuppTests
	{
		[Fact]
		public void ASupplementaryRequestRaisedFromAProductivesCardIsListedInTheirStatus()
		{
			using (App app = new App())
			{
				app.Card("John Smith");
				string menu = app.Run("tap New Supplementary", "wait");
				Assert.Contains("Job No 72900", menu);

				// Parts opens the request form; the typed text becomes the request line.
				string form = app.Run("tap Parts", "wait", "type request Need two clips");
				Assert.Contains("[Menu: Save]", form);
				string asked = app.Run("menu Save", "wait");
				Assert.Contains("Request Submitted", asked);
				Assert.Contains("Add another request?", asked);

				// No to another request returns to the card.
				Assert.Contains("== John Smith ==", app.Run("tap No", "wait"));
				string status = app.Run("tap Supplementary Status", "wait");
				Assert.Contains("72900", status);
				Assert.Contains("Pending Parts: Need two clips", status);
			}
		}

		[Fact]
		public void SupplementaryStatusListsTheEmployeesRequestsOrTheJobs()
		{
			using (App app = new App())
			{
				app.Card("John Smith");
				string mine = app.Run("tap Supplementary Status", "wait");
				Assert.Contains("John Smith  Supplementaries", mine);
				Assert.Contains("Parts: Replace bumper clips", mine);
				Assert.DoesNotContain("blending", mine);

				app.Run("back");
				// With job 72901 found, the status lists that job's requests instead of the
				// employee's.
				app.Find("Job No", "72901", "72901");
				string job = app.Run("tap Supplementary Status", "wait");
				Assert.Contains("Job 72901  Supplementaries", job);
				Assert.Contains("Approved Authorised by admin Labour: Extra 1hr blending", job);
				Assert.DoesNotContain("bumper clips", job);
			}
		}
	}
}
