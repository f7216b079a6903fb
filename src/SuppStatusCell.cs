/*
 * Draws one supplementary request as a list row, with job, date and status on the top line in bold
 * black and the request and optional reason below in dim grey. SuppStatusCell holds the data and
 * hands it to a private custom view from GetView, reusing a recycled view when the list offers
 * one. When JobInfo is set, the row shows an accessory and a tap passes the JobSupp to
 * TappedAction.
 */
using Android.Dialog;
using Android.Graphics;
using Android.Views;
using System;
using Android.Views.InputMethods;
using Android.Content;
using Android.Widget;

namespace uk.co.RenbeFen
{
	public class SuppStatusCell : Element
	{
		class SuppStatusView : View
		{
			public bool JobInfo {get;set;}

			public JobSupp Supplementary{get;set;}

			public Action<JobSupp> TappedAction{ get; set;}

			Paint textPainter1;

			Paint textPainter2;

			public SuppStatusView(Android.Content.Context c, JobSupp supplementary, bool jobInfo, Action<JobSupp> tappedAction):base(c) 
			{
				this.JobInfo = jobInfo;
				this.Supplementary = supplementary;
				this.TappedAction = tappedAction;
				Initialize();
			}

			void Initialize()
			{
				SetMinimumHeight(InterfaceLayer.VisualElements.InchesToPixels(Constants.JobCellHeightInches));
				SetMinimumWidth(100);

				textPainter1 = new Paint();
				textPainter1.Color = Android.Graphics.Color.Black;
				textPainter1.SubpixelText = true;
				textPainter1.FilterBitmap = true;
				textPainter1.Dither = true;
				textPainter1.FakeBoldText = true;
				textPainter1.AntiAlias = true;

				textPainter2 = new Paint();
				textPainter2.Color = Android.Graphics.Color.DimGray;
				textPainter2.AntiAlias = true;

				this.Click+= ClickedStub;
			}

			void ClickedStub(object o, EventArgs e)
			{
				// Taps do nothing unless the row is in JobInfo mode and a handler is set.
				if(JobInfo && TappedAction != null)
					TappedAction(Supplementary);
			}

			public override void Draw (Android.Graphics.Canvas canvas)
			{
				base.Draw (canvas);

				canvas.DrawLine(Left, this.Height - 1, Right, this.Height - 1, textPainter2);

				// Text scales with row height: in a row 100 px tall the bold text is 25 px and the
				// grey text is 30 px, and the top line's baseline sits at 30 px.
				textPainter1.TextSize =  this.Height * .25f;
				textPainter2.TextSize =  this.Height * .30f;

				canvas.DrawText(Supplementary.Job, this.Width * .05f, this.Height * .3f, textPainter1);

				// The date column is left blank when SuppDate holds the default DateTime.MinValue.
				if(Supplementary.SuppDate > DateTime.MinValue)
					canvas.DrawText(Supplementary.SuppDate.ToString("dd/MMM/yyyy"), this.Width * .4f, this.Height * .3f, textPainter1);

				canvas.DrawText(Supplementary.Status, this.Width * .75f, this.Height * .3f, textPainter1);

				float requestLocation = .8f;
				float reasonLocation = .8f;

				// With a reason, the request moves up to 60% of the height and the reason sits at
				// 90%; without one, the request alone is drawn at 80%.
				if(!string.IsNullOrEmpty(Supplementary.Reason))
				{
					requestLocation = .6f;
					reasonLocation = .9f;
					canvas.DrawText(Supplementary.Reason, this.Width * .05f, this.Height * reasonLocation, textPainter2);
				}

				canvas.DrawText(Supplementary.Request, this.Width * .05f, this.Height * requestLocation, textPainter2);

				if(JobInfo)
					uk.co.RenbeFen.InterfaceLayer.BuiltInImage.DrawAccessory(this, canvas, null);
			}
		}

		public SuppStatusCell(JobSupp supplementary, bool jobInfo, Action<JobSupp> tappedAction = null):base("")
		{
			this.Supplementary = supplementary;
			this.JobInfo = jobInfo;
			this.TappedAction = tappedAction;
		}

		public JobSupp Supplementary {get;set;}

		public bool JobInfo{get;set;}

		public Action<JobSupp> TappedAction{ get; set;}

		public override View GetView (Android.Content.Context context, View convertView, ViewGroup parent)
		{
			SuppStatusView sv = null;
			// A recycled view gets this element's values copied in, because the same view instance
			// can come back for a different row.
			if(convertView != null && convertView is SuppStatusView)
			{
				sv = (SuppStatusView)convertView;
				sv.JobInfo = this.JobInfo;
				sv.Supplementary = this.Supplementary;
				sv.TappedAction = this.TappedAction;
			}

			if(sv == null)
				sv = new SuppStatusView(parent.Context, Supplementary, JobInfo, TappedAction);

			return sv;
		}
	}
}
