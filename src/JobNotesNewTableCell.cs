/*
 * Shows one text field for typing a new job note. Each finished note goes to the callback given at
 * construction, and the field is then cleared. GetView finds the field and hooks its editor
 * action, and OnEditorAction passes the text on.
 */
using Android.Content;
using Android.Dialog;
using Android.Views;
using Android.Widget;
using System;
using uk.co.RenbeFen;

namespace uk.co.RenbeFen
{
    public class JobNotesNewTableCell : Element, Android.Views.View.IOnFocusChangeListener
    {
        public JobNotesNewTableCell(Action<string> callBack) : base("", Resource.Layout.JobNotesNewCell)
        {
            CallBack = callBack;
        }

        public override View GetView(Context context, View convertView, ViewGroup parent)
        {
            View cell = null;
            // A recycled view is kept only when its Id equals the layout resource id; otherwise a
            // fresh cell is inflated from LayoutId.
            if (convertView != null && convertView.Id == Resource.Layout.JobNotesNewCell) cell = convertView;
            if (cell == null)
            {
                cell = LayoutInflater.FromContext(context).Inflate(LayoutId, parent, false);
            }

            Notes = cell.FindViewWithTag("Note") as EditText;
            if (Notes != null)
            {
                Notes.EditorAction += OnEditorAction;
                Notes.InputType = Android.Text.InputTypes.TextFlagNoSuggestions;
                Notes.OnFocusChangeListener = this;
            }

            return cell;
        }

        public void OnFocusChange(View view, bool hasFocus)
        {
        }

        private void OnClick(object o, EventArgs e)
        {
            new System.Threading.Thread(delegate ()
            {
                InterfaceLayer.Time.Delay(200);
                Notes.RequestFocus();
            }).Start();
        }

        private void OnEditorAction(object o, TextView.EditorActionEventArgs e)
        {
            // Runs on the keyboard's editor action; empty text is ignored, so a blank note never
            // reaches the callback.
            if (CallBack != null && !string.IsNullOrEmpty(Notes.Text))
            {
                CallBack(Notes.Text);
                Notes.Text = string.Empty;
            }
        }

        private EditText Notes;
        private Action<string> CallBack;
    }
}
