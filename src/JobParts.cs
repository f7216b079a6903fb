/*
 * Lists the parts of one job, passed in as the "job" extra, as sections grouped by line type. Each
 * part is drawn by a custom view. OnAttachedToWindow builds the element tree through GenerateMenu
 * and sets the title, and any menu item cancels and closes. When the parts cannot be fetched, a
 * network error alert is shown and the activity finishes. A new section opens whenever the line
 * type changes from one part to the next, so parts of one type share a section only when they are
 * adjacent.
 */
using Android.Content;
using Android.Content.PM;
using Android.Dialog;
using Android.Graphics;
using Android.OS;
using Android.Views;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    [Android.App.Activity(Label = "JobParts", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class JobParts : DialogActivity
    {
        private KeyServerJob Job;

        protected override void OnCreate(Bundle bundle)
        {
            // The job is parsed before base.OnCreate so it exists by the time the window attaches
            // and GenerateMenu runs.
            string jobDetails = Intent.GetStringExtra("job");
            if (jobDetails != null)
            {
                Job = new KeyServerJob(jobDetails, true, false, false);
            }
            base.OnCreate(bundle);

            ActionBar.DisplayOptions = Android.App.ActionBarDisplayOptions.HomeAsUp | Android.App.ActionBarDisplayOptions.ShowTitle;
        }

        public override void OnAttachedToWindow()
        {
            GenerateMenu();
            Title = "Job " + Job.JobNo + "  Parts";
            base.OnAttachedToWindow();
        }

        public override bool OnMenuItemSelected(int featureId, IMenuItem item)
        {
            // Every menu selection, not only Home, returns Canceled and closes the screen.
            SetResult(Android.App.Result.Canceled);
            Finish();

            return base.OnMenuItemSelected(featureId, item);
        }

        private bool GenerateMenu()
        {
            bool success = false;
            RootElement jobRoot = new RootElement("Job " + Job.JobNo);
            Section partsSection = null;
            // Starting value for the type being grouped; as long as the first part's LineType
            // differs from it, the first part opens the first section.
            string currentPartType = "kwyjibo";
            List<JobPart> parts = Job.GetParts();

            if (parts != null)
            {
                // A first part whose Qty is int.MinValue is treated like an empty list and gets
                // the placeholder row.
                if (parts.Count > 0 && parts[0].Qty > int.MinValue)
                {
                    foreach (JobPart jobPart in parts)
                    {
                        // On a type change the finished section is added before a new one starts;
                        // for types A, A, B, A this gives three sections: A, B, A.
                        if (jobPart.LineType != currentPartType)
                        {
                            // See if this a new section to display
                            if (partsSection != null)
                            {
                                jobRoot.Add(partsSection);
                            }

                            // Create a new section, initialising current properties 
                            currentPartType = jobPart.LineType;
                            partsSection = InterfaceLayer.Section.NewSection(currentPartType);
                        }
                        JobPartsTableCell jobPartTableCell = new JobPartsTableCell(jobPart);
                        partsSection.Add(jobPartTableCell);
                    }
                }
                else
                {
                    partsSection = InterfaceLayer.Section.NewSection();

                    // Placeholder row; Draw recognises the "No Parts Found" description and draws
                    // only that text.
                    JobPart jp = new JobPart()
                    {
                        Description = "No Parts Found"
                    };

                    JobPartsTableCell jobPartTableCell = new JobPartsTableCell(jp);
                    partsSection.Add(jobPartTableCell);

                }
                // Adds the last open section, which the loop leaves unadded.
                if (partsSection != null) jobRoot.Add(partsSection);
                success = true;
            }
            else
            {
                // A null list from GetParts is reported as the network error message; Root is
                // still set to the empty tree below.
                Android.Content.Intent myNewIntent = new Android.Content.Intent(this, typeof(YesNoAlert));
                myNewIntent.PutExtra("yes", "OK");
                myNewIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                this.StartActivity(myNewIntent);
                this.Finish();
            }


            Root = jobRoot;

            return success;
        }


        private class JobPartsTableCell : Element
        {
            public JobPart Part {get; set; }

            public JobPartsTableCell(JobPart inputPart) : base("")
            {
                Part = inputPart;
            }

            public override View GetView(Android.Content.Context context, View convertView, ViewGroup parent)
            {
                JobPartsTableView jobPartsTableView = null;
                // Only a convertView of this view type is reused; anything else gets a new view
                // for this part.
                if (convertView != null && convertView is JobPartsTableView) jobPartsTableView = (JobPartsTableView)convertView;
                if (jobPartsTableView == null)
                {
                    jobPartsTableView = new JobPartsTableView(parent.Context, Part);
                }
                else
                {
                    // A reused view takes the new part's background; the location paint colour is
                    // refreshed when it draws.
                    jobPartsTableView.Part = Part;
                    jobPartsTableView.ShowLocationColour();
                }
                return jobPartsTableView;
            }

            private class JobPartsTableView : View
            {
                /// <summary>
                /// The l paints draw left-aligned and the r paints right-aligned; 1 is dark grey
                /// smaller text, 2 is black larger text, and 3 is the location text in the part's
                /// own font colour.
                /// </summary>
                private Paint textPainter1l, textPainter2l, textPainter1r, textPainter2r, textPainter3l;
                public JobPart Part { get; set; }

                public JobPartsTableView(Context c, JobPart inputPart) : base(c)
                {
                    Part = inputPart;
                    Initialize();
                }

                private void Initialize()
                {
                    textPainter1l = new Paint();
                    textPainter1l.Color = Color.Argb(255, 64, 64, 64);
                    textPainter1l.SubpixelText = true;
                    textPainter1l.AntiAlias = true;

                    textPainter2l = new Paint();
                    textPainter2l.Color = Color.Black;
                    textPainter2l.SubpixelText = true;
                    textPainter2l.AntiAlias = true;

                    textPainter1r = new Paint(textPainter1l);
                    textPainter1r.TextAlign = Paint.Align.Right;
                    textPainter1r.SubpixelText = true;
                    textPainter1r.AntiAlias = true;

                    textPainter2r = new Paint(textPainter2l);
                    textPainter2r.TextAlign = Paint.Align.Right;
                    textPainter2r.SubpixelText = true;
                    textPainter2r.AntiAlias = true;

                    textPainter3l = new Paint();
                    textPainter3l.Color = Part.LocationFontColor.Value;
                    textPainter3l.SubpixelText = true;
                    textPainter3l.AntiAlias = true;

                    ShowLocationColour();

                    SetMinimumHeight(InterfaceLayer.VisualElements.InchesToPixels(Constants.StandardCellHeightInches));
                }

                public void ShowLocationColour()
                {
                    // LocationColour holds three channels as fractions, scaled by 255 and
                    // truncated, so 0.5 gives 127; alpha is always 255.
                    SetBackgroundColor(new Color((int)(Part.LocationColour[0] * 255), (int)(Part.LocationColour[1] * 255), (int)(Part.LocationColour[2] * 255), 255));
                }
                public override void Draw(Canvas canvas)
                {
                    base.Draw(canvas);
                    // Draws a one-pixel separator along the bottom edge in the dark grey paint.
                    canvas.DrawLine(Left, Height - 1, Right, Height - 1, textPainter1l);
                    // Text sizes scale with the row height. At 100 pixels the description is 40
                    // pixels tall, with its baseline at 90 and a left inset of 10. Location and
                    // part number are 30 pixels tall on a baseline at 35.
                    textPainter1l.TextSize = Height * 0.3F;
                    textPainter2l.TextSize = Height * 0.4F;
                    textPainter1r.TextSize = Height * 0.3F;
                    textPainter2r.TextSize = Height * 0.4F;
                    textPainter3l.TextSize = Height * 0.3F;
                    canvas.DrawText(Part.Description, (Height * 0.1F), Height * 0.9F, textPainter2l);
                    if (Part.Description != "No Parts Found")
                    {
                        // The colour is read again on every draw, so a reused view picks up the
                        // new part's location font colour.
                        textPainter3l.Color = Part.LocationFontColor.Value;
                        canvas.DrawText(Part.Location, (Height * 0.1F), Height * 0.35F, textPainter3l);
                        // Right-aligned items sit 10 percent of the height in from Right: the part
                        // number on the top line, the quantity on the bottom line.
                        canvas.DrawText(Part.Part, Right - (Height * 0.1F), Height * 0.35F, textPainter1r);
                        canvas.DrawText(Part.Qty.ToString(), Right - (Height * 0.1F), Height * 0.9F, textPainter2r);
                    }
                }
            }
        }
    }
}
