/*
 * Binds one note to a row inflated from the JobNotesTableCell layout, painting the row in the
 * note's colour and filling the name, text and date views it finds by tag. A note is either passed
 * in as an existing NotesListNote or built from a title, category and text and dated today.
 */
using Android.Content;
using Android.Dialog;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using static uk.co.RenbeFen.InterfaceLayer;
using System;

namespace uk.co.RenbeFen
{
    public class JobNotesTableCell : Element
    {
        public NotesListNote Note { get; set; }
        public bool NotesReadOnly = true;
        InterfaceLayer.Color backgroundColor;
        private TextView Name;
        private TextView NoteDate;
        private TextView Notes;

        public JobNotesTableCell(NotesListNote note)
            : base("", Resource.Layout.JobNotesTableCell)
        {
            Note = note;
            backgroundColor = new InterfaceLayer.Color();
            // NoteColor components run from 0 to 1 and are scaled to 0 to 255 with truncation, so
            // 0.5 gives 127. The three-argument constructor produces an opaque colour.
            backgroundColor.Value = new Android.Graphics.Color((int)(Note.NoteColor[0] * 255), (int)(Note.NoteColor[1] * 255), (int)(Note.NoteColor[2] * 255));
        }
        public JobNotesTableCell(string Title, string Category, string note)
            : base("", Resource.Layout.JobNotesTableCell)
        {
            Note = new NotesListNote();
            Note.User = Title;
            Note.NoteText = note;
            Note.NoteType = Category;
            // The colour is read from the note only after all its fields have been filled.
            Note.NoteDate = DateTime.Today;
            backgroundColor = new InterfaceLayer.Color();
            backgroundColor.Value = new Android.Graphics.Color((int)(Note.NoteColor[0] * 255), (int)(Note.NoteColor[1] * 255), (int)(Note.NoteColor[2] * 255));
        }

        public override View GetView(Context context, View convertView, ViewGroup parent)
        {
            View view = null;
            // A recycled view is reused only when its Id equals the layout's resource id.
            // Otherwise a fresh view is inflated without being attached, since the list adds it to
            // parent itself.
            if (convertView != null && convertView.Id == Resource.Layout.JobNotesTableCell)
            {
                view = convertView;
            }
            if (view == null)
            {
                view = LayoutInflater.FromContext(context).Inflate(LayoutId, parent, false);
            }
            view.SetBackgroundColor(backgroundColor.Value);
            // Each TextView is looked up by tag and skipped if the layout lacks it. The fields
            // keep pointing at the views of the last row bound.
            Name = (TextView)view.FindViewWithTag("Name");
            if (Name != null)
                Name.Text = Note.User;
            Notes = (TextView)view.FindViewWithTag("Notes");
            if (Notes != null)
                Notes.Text = Note.NoteText;
            NoteDate = (TextView)view.FindViewWithTag("Date");
            // The date shows as day, short month name and four-digit year, followed by a space and
            // NoteDecimalTime.
            if (NoteDate != null)
                NoteDate.Text = Note.NoteDate.ToString("dd-MMM-yyyy") + " " + Note.NoteDecimalTime;
            return view;
        }
    }
}
