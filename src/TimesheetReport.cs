/*
 * Shows an employee's timesheets for a date range as a scrollable dialog list. OnCreate reads the
 * employee details and the two dates from the intent extras. OnAttachedToWindow then downloads the
 * timesheet list once on a background task, and GenerateMenu builds one section per timesheet plus
 * a report-total section. TimesheetItemElement's custom view draws each timesheet line and
 * TimeSheetTotalElement's view draws each total row, both placing text at fractions of the row
 * width that line up with the section header columns. Choosing "Main Menu" returns
 * Result.FirstUser so the calling screens can close in turn.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Android.Dialog;

using static uk.co.RenbeFen.InterfaceLayer;
using RootElement = Android.Dialog.RootElement;

namespace uk.co.RenbeFen
{
	// ********************************************************
	[Activity(Label  = "Timesheets", ScreenOrientation=ScreenOrientation.Sensor, HardwareAccelerated=true,ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation|Android.Content.PM.ConfigChanges.ScreenSize)]
    public class TimesheetReport : DialogActivity
    {
		// ********************************************************
		class TimesheetItemElement : Element
		{
			
			/// <summary>
			/// Wraps one timesheet line; TimesheetItemView draws the whole row, so the base element
			/// gets an empty caption.
			/// </summary>
			public TimesheetItemElement (TimeSheetItem timeSheetItem) : base("")
			{
				Value = timeSheetItem;
			}
			
			private TimeSheetItem Value { get; set; }
			private	string[]	_Text;
			
			private float[] _TextPosition;
			/// <summary>
			/// Custom-painted row. The left column stacks Reg, Job and Make, and right-aligned
			/// numeric columns show Book, Start, End and Work, plus Type on a pad.
			/// </summary>
			private class TimesheetItemView : View
			{
				private Paint textPainter;
				private Paint textPainter2;
				private Paint linePainter;

				public TimeSheetItem Value { get; set; }
				
				private InterfaceLayer.Color _BackgroundColor = new InterfaceLayer.Color((int)Android.Graphics.Color.White);
				/// <summary>
				/// X positions as fractions of the row width. Index 0 is the left edge of the
				/// left-aligned text and the rest are the right edges of right-aligned columns. On
				/// a pad the constructor swaps in a six-entry array so that index 5 exists for the
				/// Type column.
				/// </summary>
				private float[] _textPositions = new float[]{0.05f,0.5f,0.65f,0.8f,0.95f};

        		public TimesheetItemView (Context c, TimeSheetItem timeSheetItem) : base(c)
				{
					Value = timeSheetItem;
					if (SystemSettings.IsPad)
					{
						_textPositions = new float[]{0.05f,0.5f,0.62f,0.74f,0.86f,0.95f};
					}
					Initialize();
				}
			
				/// <summary>
				/// Minimum height comes from a size in inches so rows keep the same physical height
				/// across screen densities. textPainter is left-aligned for the descriptive text
				/// and textPainter2 is right-aligned for the numbers.
				/// </summary>
				void Initialize ()
				{
					SetMinimumHeight(VisualElements.InchesToPixels(Constants.JobCellHeightInches));
					SetMinimumWidth (100);
					textPainter = new Paint ();
					textPainter.Color = Android.Graphics.Color.Black;
					textPainter.Dither = true;
					textPainter.AntiAlias = true;
					textPainter.SubpixelText = true;
					textPainter.FilterBitmap = true;
					textPainter.SetStyle (Paint.Style.FillAndStroke);
					textPainter.TextAlign = Android.Graphics.Paint.Align.Left;
					textPainter2 = new Paint ();
					textPainter2.Color = Android.Graphics.Color.Black;
					textPainter2.Dither = true;
					textPainter2.AntiAlias = true;
					textPainter2.SubpixelText = true;
					textPainter2.FilterBitmap = true;
					textPainter2.SetStyle (Paint.Style.FillAndStroke);
					textPainter2.TextAlign = Android.Graphics.Paint.Align.Right;

					linePainter = new Paint ();
					linePainter.Color = Android.Graphics.Color.Gray;
					linePainter.Dither = true;
				}
				
				protected override void Dispose (bool disposing)
				{
					textPainter = null;
					textPainter2 = null;
					linePainter = null;
					base.Dispose (disposing);
				}
				
				protected override void JavaFinalize ()
				{
					base.JavaFinalize ();
				}
				
				/// <summary>
				/// Fills the background white and draws a grey separator on the last pixel row.
				/// Vertical positions come from trect.Top, which equals the view's Height, using
				/// integer division: for a 120-pixel row, Height/12*4 = 40, *8 = 80 and *11 = 110.
				/// The three left lines sit at those baselines, and the numeric columns share the
				/// middle baseline of 80.
				/// </summary>
				public override void Draw (Canvas canvas)
				{
					Paint p = new Paint();
					p.Color = Android.Graphics.Color.White;
					canvas.DrawRect(0,0,Right,Bottom, p);
					canvas.DrawLine(Left,Height-1,Right,Height-1, linePainter);
					Android.Graphics.Rect jrect = new Android.Graphics.Rect(Left,Height, Right,Bottom-3);				
					Android.Graphics.Rect trect = new Android.Graphics.Rect(jrect.Left, jrect.Top,jrect.Right,jrect.Bottom);				
					// Text size is a quarter of the row height, also by integer division, so a
					// 120-pixel row gives 30-pixel text.
					textPainter.TextSize = (this.Height/4);
					textPainter2.TextSize = (this.Height/4);
					canvas.DrawText (Value.Reg, trect.Left+(trect.Width()*_textPositions[0]),trect.Top/12*4, textPainter);
					canvas.DrawText (Value.Job, trect.Left+(trect.Width()*_textPositions[0]),trect.Top/12*8, textPainter);
					canvas.DrawText (Value.Make, trect.Left+(trect.Width()*_textPositions[0]),trect.Top/12*11, textPainter);
					// Numbers use "#0.00", which gives two decimals and at least one integer
					// digit, e.g. 7.5 prints as 7.50.
					canvas.DrawText (Value.Book.ToString("#0.00"),trect.Left+(trect.Width()*_textPositions[1]),trect.Top/12*8, textPainter2);
					canvas.DrawText (Value.Start.ToString("#0.00"),trect.Left+(trect.Width()*_textPositions[2]),trect.Top/12*8, textPainter2);
					canvas.DrawText (Value.End.ToString("#0.00"),trect.Left+(trect.Width()*_textPositions[3]),trect.Top/12*8, textPainter2);
					canvas.DrawText (Value.Work.ToString("#0.00"),trect.Left+(trect.Width()*_textPositions[4]),trect.Top/12*8, textPainter2);
					if (SystemSettings.IsPad)
					{
						canvas.DrawText (Value.Type,trect.Left+(trect.Width()*_textPositions[5]),trect.Top/12*8, textPainter2);
					}
				}
			}
			
        	/// <summary>
        	/// Reuses convertView when it is already a TimesheetItemView and only swaps in this
        	/// element's item, so scrolling does not create a view per row. Any other view type
        	/// gets a new TimesheetItemView.
        	/// </summary>
        	public override View GetView (Context context, View convertView, ViewGroup parent)
			{
				TimesheetItemView v = null;
                if ((convertView != null) && ( convertView is TimesheetItemView ))
                    v = (TimesheetItemView )convertView;

                if (v == null)
                    v = new TimesheetItemView (context, Value);
                else
                    {

                        v.Value = Value;

                    }
				return v;
			}
		}

		// ********************************************************
		class TimeSheetTotalElement : Element
		{

			public string Title { get; set; }
			public string Title2 { get; set; }
			public string Value1 { get; set; }
			public string Value2 { get; set; }
			public string Value3 { get; set; }
			/// <summary>
			/// A total row with two stacked titles and three right-aligned values; an empty string
			/// leaves that slot blank.
			/// </summary>
			public TimeSheetTotalElement (string title,string title2, string value1, string value2, string value3) : base("")
			{
				Title = title;
				Title2 = title2;
				Value1 = value1;
				Value2 = value2;
				Value3 = value3;
			}

			private TimeSheetItem Value { get; set; }

			private class TimesheetTotalView : View
			{
				private Paint textPainter;
				private Paint textPainter2;
				private Paint linePainter;

				public string Title { get; set; }
				public string Title2 { get; set; }
				public string Value1 { get; set; }
				public string Value2 { get; set; }
				public string Value3 { get; set; }

				/// <summary>
				/// Index 0 indents the titles, and indices 1 to 3 are the right edges of Value1,
				/// Value2 and Value3. Initialize runs before the pad array is chosen, which does
				/// not matter because it reads no positions.
				/// </summary>
				private float[] _textPositions = new float[]{0.05f,0.5f,0.75f,0.95f};
				public TimesheetTotalView (Context c, string title, string title2, string value1, string value2, string value3) : base(c)
				{
					Title = title;
					Title2 = title2;
					Value1 = value1;
					Value2 = value2;
					Value3 = value3;
					Initialize();
					if (SystemSettings.IsPad)
					{
						_textPositions = new float[]{0.05f,0.5f,0.68f,0.86f,0.95f};
					}
				}

				/// <summary>
				/// Same setup as the item row, but both paints use fake bold so the totals stand
				/// out.
				/// </summary>
				void Initialize ()
				{
					SetMinimumHeight(VisualElements.InchesToPixels(Constants.JobCellHeightInches));
					SetMinimumWidth (100);
					textPainter = new Paint ();
					textPainter.Color = Android.Graphics.Color.Black;
					textPainter.Dither = true;
					textPainter.AntiAlias = true;
					textPainter.SubpixelText = true;
					textPainter.FilterBitmap = true;
					textPainter.SetStyle (Paint.Style.FillAndStroke);
					textPainter.FakeBoldText = true;
					textPainter.TextAlign = Android.Graphics.Paint.Align.Left;
					textPainter2 = new Paint ();
					textPainter2.Color = Android.Graphics.Color.Black;
					textPainter2.Dither = true;
					textPainter2.AntiAlias = true;
					textPainter2.SubpixelText = true;
					textPainter2.FilterBitmap = true;
					textPainter2.SetStyle (Paint.Style.FillAndStroke);
					textPainter2.FakeBoldText = true;
					textPainter2.TextAlign = Android.Graphics.Paint.Align.Right;
					linePainter = new Paint ();
					linePainter.Color = Android.Graphics.Color.Gray;
					linePainter.AntiAlias = true;
				}

				protected override void Dispose (bool disposing)
				{
					textPainter = null;
					textPainter2 = null;
					linePainter = null;
					base.Dispose (disposing);
				}
				
				protected override void JavaFinalize ()
				{
					base.JavaFinalize ();
				}

				public override void Draw (Canvas canvas)
				{
					Paint p = new Paint();
					p.Color = Android.Graphics.Color.White;
					canvas.DrawRect(0,0,Right,Bottom, p);
					canvas.DrawLine(Left,Height-1,Right,Height-1, linePainter);
					Android.Graphics.Rect jrect = new Android.Graphics.Rect(Left,Height, Right,Bottom-3);				
					// trect is shifted right by the first fraction so the titles start indented;
					// 5% of a 400-pixel row puts them at 20 pixels. The values are positioned from
					// jrect, the unshifted row.
					Android.Graphics.Rect trect = new Android.Graphics.Rect(jrect.Left+(int)(jrect.Width()*_textPositions[0]), jrect.Top,jrect.Right,jrect.Bottom);	
					textPainter.TextSize = (this.Height/4);
					textPainter2.TextSize = (this.Height/4);

					// Titles sit at Height/12*5 and Height/12*10, so the second title appears
					// below the first. All three values share the upper baseline.
					canvas.DrawText (Title, trect.Left, trect.Top/12*5, textPainter);
					canvas.DrawText (Title2, trect.Left, trect.Top/12*10, textPainter);
					canvas.DrawText (Value1, jrect.Left+(jrect.Width()*_textPositions[1]),trect.Top/12*5, textPainter2);
					canvas.DrawText (Value2, jrect.Left+(jrect.Width()*_textPositions[2]),trect.Top/12*5, textPainter2);
					canvas.DrawText (Value3, jrect.Left+(jrect.Width()*_textPositions[3]),trect.Top/12*5, textPainter2);
				}
			}
			
        	/// <summary>
        	/// Same reuse as the item element: a recycled TimesheetTotalView gets all five strings
        	/// copied over before it is returned.
        	/// </summary>
        	public override View GetView (Context context, View convertView, ViewGroup parent)
			{
				TimesheetTotalView v = null;
                if ((convertView != null) && ( convertView is TimesheetTotalView ))
                    v = (TimesheetTotalView )convertView;

                if (v == null)
                    v = new TimesheetTotalView (context, Title, Title2, Value1, Value2, Value3);
                else
                    {
						v.Title = Title;
						v.Title2 = Title2;
						v.Value1 = Value1;
						v.Value2 = Value2;
						v.Value3 = Value3;
                    }
				return v;
			}
		}
		
		/// <summary>
		/// Filled from intent extras in OnCreate. A missing or unparseable date leaves StartDate or
		/// EndDate at default(DateTime), and the dates are passed as they are to the download and
		/// to the report-total heading.
		/// </summary>
		private	EmployeeDetails	Details;
		private DateTime		StartDate;
		private DateTime		EndDate;
		
		protected override void OnCreate (Bundle bundle)
        {
			Debug.Output ("TimesheetReport: OnCreate");
            base.OnCreate (bundle);
			ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
			DateTime reportTo;
			
			
			reportTo = DateTime.Today;
			
			
			
			// Get Details
			string detailsXML = Intent.GetStringExtra("details");	
			if (!string.IsNullOrEmpty(detailsXML))
			{
				
				Details = new EmployeeDetails(detailsXML);
			}
			
			// ViewTimesheets formats the dates as "dd-MMM-yyyy", and they are read back with
			// culture-sensitive TryParse. reportTo is copied into a field only when parsing
			// succeeds.
			string dateString = Intent.GetStringExtra("datefrom");
			if ((!string.IsNullOrEmpty(dateString)) && (DateTime.TryParse(dateString, out reportTo)))
			{
				
				StartDate = reportTo;
			}
			
			
			dateString = Intent.GetStringExtra("dateto");
			if ((!string.IsNullOrEmpty(dateString)) && (DateTime.TryParse(dateString, out reportTo)))
			{
				
				EndDate = reportTo;
			}
		}
		
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			MainMenuButton = menu.Add("Main Menu");
				
			MainMenuButton.SetShowAsActionFlags (ShowAsAction.Always |ShowAsAction.WithText);
			return base.OnCreateOptionsMenu (menu);
		}
		
		/// <summary>
		/// Any menu item, including the Up item, closes the report. Only "Main Menu" sets
		/// Result.FirstUser, which ViewTimesheets passes on to its own caller, so each screen back
		/// to the main menu finishes.
		/// </summary>
		public override bool OnMenuItemSelected (int featureId, IMenuItem item)
		{
			if (item == MainMenuButton)
			{
				SetResult(Result.FirstUser);
			} 
			
			Finish ();
			
			
			return base.OnMenuItemSelected(featureId, item);
		}
		
		
		/// <summary>
		/// Forwards Result.FirstUser from any activity started here and closes this one, continuing
		/// the chain.
		/// </summary>
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			if (resultCode == Result.FirstUser)
			{
				SetResult(Result.FirstUser);
				Finish ();
			} 
		}
		
		IMenuItem MainMenuButton;
		
        /// <summary>
        /// async void keeps the UI thread free while data downloads. Timesheets is kept once
        /// loaded, so a later attach rebuilds the list without downloading again. The Activity
        /// attribute declares orientation and screen size changes, so those changes do not recreate
        /// the activity and lose the data.
        /// </summary>
        public override async void OnAttachedToWindow ()
        {
			Debug.Output ("TimesheetReport.OnAttachedToWindow");
        	base.OnAttachedToWindow ();
			
			if (Timesheets == null)
			{
				WorkingAlert pleaseWait = new WorkingAlert();
				pleaseWait.Context = this;
				await pleaseWait.Show("Downloading Data, Please Wait");

				// GetTimeSheet runs on a thread-pool thread so the network call does not block the
				// UI. The await resumes on the UI thread before the alert is hidden and the list
				// is built.
				Timesheets = await Task.Run(() => TimeSheetList.GetTimeSheet(Details, StartDate, EndDate));
	
				await pleaseWait.Hide();
			}
						
			if (Timesheets != null)
			{
				Show ();
			}
			else
			{
				// A null result is treated as a network failure: an alert with
				// SystemSettings.NetworkError is shown and the report closes.
				Intent intent = new Intent(this, typeof(YesNoAlert));
				intent.PutExtra("yes", "OK");
				intent.PutExtra("message", SystemSettings.NetworkError);
				
				StartActivity (intent);
				Finish();				
			}

        }
		
		public override void OnConfigurationChanged (Android.Content.Res.Configuration newConfig)
		{
			Debug.Output ("TimesheetReport.OnConfigurationChanged");
			base.OnConfigurationChanged (newConfig);
		}
        
		private TimeSheetList Timesheets;

        private void Show()
        {
		  	GenerateMenu ();
		}		
		
		/// <summary>
		/// Clears and reuses Root when it exists, so repeated calls do not stack duplicate
		/// sections. Returns true in every path.
		/// </summary>
		private bool GenerateMenu()
		{
            if (Root == null)
            {
               Root = new RootElement("Timesheets");
            }
            else
            {
                Root.Clear ();
            }

		  	// With no timesheets in the period, a single text row replaces the list and the totals
		  	// section is skipped.
		  	if (Timesheets.TimeSheets.Count == 0)
			{
				Android.Dialog.Section section = InterfaceLayer.Section.NewSection ("");
				
				Element element = new TextElement("No Timesheets in period");
				section.Add (element);
				Root.Add (section);
			}
			else
			{
			
				foreach (TimeSheet timeSheet in Timesheets.TimeSheets)
				{
					SectionHeaderFooter header;
					SectionHeaderFooter footer;
					
					// Header and footer column fractions mirror the item view's positions so
					// labels sit above their numbers; a pad adds the Type column. The footer shows
					// the date, total booked, a "TOTAL" label and total worked.
					if (SystemSettings.IsPad)
					{
						header = new SectionHeaderFooter(new string[] {timeSheet.TimesheetDate.ToString("dd-MMM-yyyy"),"Book","Start","End","Work","Type"}, new float[] {0.05f,0.5f,0.62f,0.74f,0.86f,0.95f},true,new UITextAlignment[] {UITextAlignment.Left, UITextAlignment.Right, UITextAlignment.Right, UITextAlignment.Right, UITextAlignment.Right, UITextAlignment.Right}, true);
						footer = new SectionHeaderFooter(new string[] {timeSheet.TimesheetDate.ToString("dd-MMM-yyyy"),timeSheet.TotalBook.ToString("#0.00"),"TOTAL",timeSheet.TotalWork.ToString("#0.00"),""}, new float[] {0.05f,0.5f,0.70f,0.86f,0.95f},false,new UITextAlignment[] {UITextAlignment.Left, UITextAlignment.Right, UITextAlignment.Right, UITextAlignment.Right, UITextAlignment.Right}, true);
					}
					else
					{
						header = new SectionHeaderFooter(new string[] {timeSheet.TimesheetDate.ToString("dd-MMM-yyyy"),"Book","Start","End","Work"}, new float[] {0.05f,0.5f,0.65f,0.79f,0.95f},true,new UITextAlignment[] {UITextAlignment.Left, UITextAlignment.Right, UITextAlignment.Right, UITextAlignment.Right, UITextAlignment.Right}, true);
						footer = new SectionHeaderFooter(new string[] {timeSheet.TimesheetDate.ToString("dd-MMM-yyyy"),timeSheet.TotalBook.ToString("#0.00"),"TOTAL",timeSheet.TotalWork.ToString("#0.00")}, new float[] {0.05f,0.5f,0.77f,0.95f},false,new UITextAlignment[] {UITextAlignment.Left, UITextAlignment.Right, UITextAlignment.Right, UITextAlignment.Right}, true);
					}
					Android.Dialog.Section item = new Android.Dialog.Section(header, footer);
					foreach (TimeSheetItem timeSheetItem in timeSheet.TimeSheetItems)
					{							
						TimesheetItemElement element = new TimesheetItemElement(timeSheetItem);
						item.Add(element);
					}
					Root.Add(item);	
				}
				// The closing section lists report-wide figures under a heading with the date
				// range. Value2 is filled only in the revenue row, with its percentage.
				Android.Dialog.Section section = InterfaceLayer.Section.NewSection (new SectionHeaderFooter(new string[] {"Report Total (" + StartDate.ToString("dd-MMM-yyyy") + " to " + EndDate.ToString("dd-MMM-yyyy")+")"}, new float[] { .05f },true,new UITextAlignment[] {UITextAlignment.Left}, true));
				
				TimeSheetTotalElement element1 = new TimeSheetTotalElement ("Grand Total","",Timesheets.TotalBook.ToString("###0.00"),"",Timesheets.TotalWork.ToString("###0.00"));
				section.Add (element1);

				TimeSheetTotalElement element2 = new TimeSheetTotalElement ("Revenue Hours","",Timesheets.RevenueHoursBook.ToString("###0.00"),Timesheets.RevenueHoursPercent.ToString("###0.00")+"%",Timesheets.RevenueHoursWork.ToString("###0.00"));
				section.Add (element2);

				TimeSheetTotalElement element3 = new TimeSheetTotalElement ("Authorised","Non-Rev",Timesheets.AuthorizedNonRevHoursBook.ToString("###0.00"),"",Timesheets.AuthorizedNonRevHoursWork.ToString("###0.00"));
				section.Add (element3);

				TimeSheetTotalElement element4 = new TimeSheetTotalElement ("Unauthorised","Non-Rev",Timesheets.UnauthorizedNonRevHoursBook.ToString("###0.00"),"",Timesheets.UnauthorizedNonRevHoursWork.ToString("###0.00"));
				section.Add (element4);
				
				Root.Add (section);

			}
			return true;	
        }
		
    }    
		
}
