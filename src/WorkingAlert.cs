using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// Busy indicator shown while work is in progress.
	/// </summary>
	public class WorkingAlert
	{
		ProgressDialog alert;

		/// <summary>
		/// The context.
		/// </summary>
		public Context Context;

		public async Task<bool> Show(string Message, string Title = null)
		{
			// The dialog is indeterminate and cannot be cancelled; Context must be set before Show
			// is called.
			alert = ProgressDialog.Show(Context, Title, Message, true, false);
			// The short delays give the dialog time to appear or disappear before the caller
			// continues.
			await Task.Delay(120);
			return true;
		}

		public async Task<bool> Hide()
		{
			if(alert != null)
			{
				alert.Dismiss();
				await Task.Delay(150);
			}
			// Returns false after hiding, the opposite of Show, so the result can be used as a
			// busy flag.
			return false;
		}
	}
}
