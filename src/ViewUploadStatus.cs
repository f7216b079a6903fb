/*
 * Android activity that lists the notes of ConfigMetaData.LastUploadStatus under an "Error Logs"
 * title, one JobNotesTableCell per note. It closes when any action bar item is chosen, including
 * the home-as-up arrow.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Dialog;
using uk.co.RenbeFen;
using Android.Views.InputMethods;
using ViewGroup = Android.Views.ViewGroup;

namespace uk.co.RenbeFen {
    [Activity(Label = "ViewUploadStatus"
          , ScreenOrientation = ScreenOrientation.Sensor
          , ConfigurationChanges = ConfigChanges.ScreenSize
                | ConfigChanges.Orientation
          , WindowSoftInputMode = SoftInput.AdjustResize
          , AlwaysRetainTaskState = true)]
    public class ViewUploadStatus : DialogActivity {

        protected override void OnCreate(Bundle savedInstanceState) {
            ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp
                                     | ActionBarDisplayOptions.ShowTitle;
            base.OnCreate(savedInstanceState);
        }

        public override void OnAttachedToWindow() {
            // The list is rebuilt each time the window attaches, so it reflects the status
            // messages current at that moment.
            GenerateMenu();
            Title = "Error Logs";
            base.OnAttachedToWindow();
        }
        Section section = InterfaceLayer.Section.NewSection(null, null);

        public override bool OnOptionsItemSelected(IMenuItem item) {
            // Every menu item, including the up arrow, ends the activity.
            Finish();
            return base.OnOptionsItemSelected(item);
        }

        bool GenerateMenu() {
            var root = new RootElement("Error Logs");

            // The section is a field reused across rebuilds, and clearing it first stops rows from
            // being added twice.
            section.Clear();

            foreach (NotesListNote DR in ConfigMetaData.LastUploadStatus.MessageList) {
                section.Add(new JobNotesTableCell(DR));
            }


            //everything else 
            root.Add(section);
            Root = root;
            return true;
        }

        /// <summary>
        /// Turns each row the dialog adapter produces for Root into a view stacked vertically
        /// inside a white full-screen scroll view, then shows that instead of the dialog list; null
        /// row views are skipped.
        /// </summary>
        private void ProcessMenuToScrollView() {
            var adapter = new DialogAdapter(this, Root);

            sv = new ScrollView(this);
            sv.SetBackgroundColor(Color.White);
            sv.LayoutParameters = new ViewGroup.LayoutParams((int)ViewGroup.LayoutParams.MatchParent, (int)ViewGroup.LayoutParams.MatchParent);

            var root = new LinearLayout(this);
            root.LayoutParameters = new ViewGroup.LayoutParams((int)ViewGroup.LayoutParams.MatchParent, (int)ViewGroup.LayoutParams.MatchParent);
            root.Orientation = Orientation.Vertical;

            for (int index = 0; index < adapter.Count; index++) {
                var view = adapter.GetView(index, null, root);
                if (view != null)
                    root.AddView(view);
            }
            sv.AddView(root);

            SetContentView(sv);
        }

        ScrollView sv;
    }
}
