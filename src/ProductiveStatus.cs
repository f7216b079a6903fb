/*
 * Lists employees grouped under department headings. When one is tapped, it either returns that
 * employee to the caller or opens ViewProductive for them, after a clocking password if one is
 * required. OnAttachedToWindow and the Refresh button run RefreshList, which fetches the list on a
 * background task behind a working alert and then builds the sections in GenerateMenu. Each
 * SelectProductiveTableCell creates a custom-drawn ProductiveTableCellView, whose touch handler
 * reports the employee to SelectedEmployeeCallBack. The chosen employee and details are kept in
 * fields because the password check completes in a later OnActivityResult, and code 1 results from
 * child screens close this screen in turn.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Content.PM;
using Android.Dialog;
using System.Threading.Tasks;
using static uk.co.RenbeFen.InterfaceLayer;
using Color = Android.Graphics.Color;
using RootElement = Android.Dialog.RootElement;
using Section = Android.Dialog.Section;

namespace uk.co.RenbeFen
{
    [Activity(Label = "Productives", ScreenOrientation = ScreenOrientation.Sensor, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ProductiveStatus : DialogActivity
    {
        /// <summary>
        /// Element for one employee row. The caption is the employee name, and all the row's
        /// behaviour lives in the view it creates.
        /// </summary>
        public class SelectProductiveTableCell : Element
        {
            public EmployeeListEmployee Employee { get; set; }
            public bool ClockedOn { get; set; }
            public Action UpdateAction { get; set; }
            public Action<EmployeeListEmployee> SelectedCallBack { get; set; }
            public SelectProductiveTableCell(EmployeeListEmployee employee, bool clockedOn, Action updateAction, Action<EmployeeListEmployee> selectedCallBack)
                : base(employee.Name)
            {
                Employee = employee;
                ClockedOn = clockedOn;
                UpdateAction = updateAction;
                SelectedCallBack = selectedCallBack;
            }
            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
            }

            protected override void JavaFinalize()
            {
                Employee = null;
                UpdateAction = null;
                SelectedCallBack = null;
                base.JavaFinalize();
            }

            public override View GetView(Context context, View convertView, ViewGroup parent)
            {
                ProductiveTableCellView view = null;
                // A recycled ProductiveTableCellView is rebound to this employee and repainted in
                // its department colour. A new view colours itself during Initialize.
                if (convertView is ProductiveTableCellView)
                    view = (ProductiveTableCellView)convertView;

                if (view == null)
                    view = new ProductiveTableCellView(parent.Context, Employee, ClockedOn, UpdateAction, SelectedCallBack);
                else
                {
                    view.Employee = Employee;
                    view.ClockedOn = ClockedOn;
                    view.UpdateAction = UpdateAction;
                    view.SelectedCallBack = SelectedCallBack;
                    view.ShowDepartmentColor();
                }
                view.SoundEffectsEnabled = true;                
                return view;
            }
            class ProductiveTableCellView : View
            {
                public EmployeeListEmployee Employee { get; set; }
                public bool ClockedOn { get; set; }
                public Action UpdateAction { get; set; }
                public Action<EmployeeListEmployee> SelectedCallBack { get; set; }
                public Android.Graphics.Color NormalBackgroundColor = Android.Graphics.Color.White;
                public Android.Graphics.Color SelectedBackgroundColor = Android.Graphics.Color.Cyan;

                private Android.Graphics.Paint textPainter1;
                private Android.Graphics.Paint textPainter2;

                /// <summary>
                /// Holds the colour last passed to SetBackgroundColor, which the touch handler
                /// compares against to skip repainting with the same colour.
                /// </summary>
                private Android.Graphics.Color lastColorState = Android.Graphics.Color.White;
                public ProductiveTableCellView(Context c, EmployeeListEmployee employee, bool clockedOn, Action updateAction, Action<EmployeeListEmployee> selectedCallBack)
                    : base(c)
                {
                    Employee = employee;
                    ClockedOn = clockedOn;
                    UpdateAction = updateAction;
                    SelectedCallBack = selectedCallBack;
                    Initialize();
                }

                private void Initialize()
                {
                    // Height comes from the standard cell size, and width has a floor of 100
                    // pixels.
                    SetMinimumHeight(VisualElements.InchesToPixels(Constants.StandardCellHeightInches));
                    SetMinimumWidth(100);
                    textPainter1 = new Android.Graphics.Paint();
                    textPainter1.Color = Android.Graphics.Color.Black;
                    textPainter1.SubpixelText = true;
                    textPainter1.FilterBitmap = true;
                    textPainter1.Dither = true;
                    textPainter1.AntiAlias = true;
                    textPainter2 = new Android.Graphics.Paint();
                    textPainter2.Color = Android.Graphics.Color.DimGray;
                    textPainter2.AntiAlias = true;

                    ShowDepartmentColor();
                    // The Touch event, rather than Click, drives both the highlight and the
                    // selection callback, so the view handles press and release itself.
                    Touch += TouchedStub;
                }

                public void ShowDepartmentColor()
                {
                    // DepartmentColor holds four components from 0 to 1 in red, green, blue, alpha
                    // order, each scaled to 0 to 255 with truncation. For example, (0.5, 1, 0, 1)
                    // gives (127, 255, 0, 255).
                    NormalBackgroundColor = new Android.Graphics.Color((int)(Employee.DepartmentColor[0] * 255), (int)(Employee.DepartmentColor[1] * 255), (int)(Employee.DepartmentColor[2] * 255), (int)(Employee.DepartmentColor[3] * 255));
                    SetBackgroundColor(NormalBackgroundColor);
                }
                protected override void Dispose(bool disposing)
                {
                    // Unhooking Touch and clearing the delegates releases the activity callbacks
                    // this view holds.
                    Touch -= TouchedStub;
                    Employee = null;
                    UpdateAction = null;
                    SelectedCallBack = null;
                    textPainter1 = null;
                    textPainter2 = null;
                    base.Dispose(disposing);
                }

                protected override void JavaFinalize()
                {
                    base.JavaFinalize();
                }

                private void TouchedStub(object o, Android.Views.View.TouchEventArgs e)
                {
                    // Down highlights the row in SelectedBackgroundColor. Up fires the selection
                    // callback with the employee, wherever the finger is lifted, and then restores
                    // the department colour; Cancel only restores the colour. Any other action,
                    // such as a move, keeps the current colour.
                    Android.Graphics.Color newColor = lastColorState;
                    switch (e.Event.Action)
                    {
                        case Android.Views.MotionEventActions.Down:
                            {
                                newColor = SelectedBackgroundColor;
                                break;
                            }
                        case Android.Views.MotionEventActions.Up:
                            {
                                if (SelectedCallBack != null)
                                    SelectedCallBack(Employee);

                                newColor = NormalBackgroundColor;
                                break;
                            }
                        case Android.Views.MotionEventActions.Cancel:
                            {
                                newColor = NormalBackgroundColor;
                                break;
                            }
                    }
                    if (newColor != lastColorState)
                    {
                        SetBackgroundColor(newColor);
                    }
                }
                /// <summary>
                /// Every colour change, including ShowDepartmentColor, passes through here, so
                /// lastColorState always matches what is painted.
                /// </summary>
                public override void SetBackgroundColor(Color color)
                {
                    lastColorState = color;
                    base.SetBackgroundColor(color);
                }

                public override void Draw(Android.Graphics.Canvas canvas)
                {
                    base.Draw(canvas);
                    // A line at y equal to Height separates the rows; it is drawn after base.Draw
                    // has painted the background.
                    canvas.DrawLine(Left, Height, Right, Height, textPainter1);

                    textPainter1.TextSize = Height * 0.45f;
                    textPainter2.TextSize = Height * 0.3f;

                    BuiltInImage activityImage = Employee.ActivityIcon;
                    // With no current activity, only the name is drawn, centred vertically. Its
                    // baseline sits at Height minus half the space the text leaves, so a 100-pixel
                    // row with 45-pixel text puts it at 72.5.
                    if (Employee.CurrentActivity == "")
                    {
                        canvas.DrawText(Employee.Name, Height * 1.2f, Height - ((Height - textPainter1.TextSize) / 2), textPainter1);
                    }
                    else
                    {
                        // When there is an activity, its icon, if any, is stretched into the
                        // square from 10 to 90 percent of the height. The name and activity then
                        // take two lines, with baselines at 45 and 85 percent.
                        if (activityImage != null)
                        {
                            Android.Graphics.Bitmap IconImageBmp = activityImage.Value;
                            Android.Graphics.RectF destRectf = new Android.Graphics.RectF(Height * 0.1f, Height * 0.1f, Height * 0.9f, Height * 0.9f);
                            Android.Graphics.Rect srcRect = new Android.Graphics.Rect(0, 0, IconImageBmp.Width, IconImageBmp.Height);
                            canvas.DrawBitmap(IconImageBmp, srcRect, destRectf, textPainter1);
                        }
                        // Both strings go through Parse.ToLimitedString with the width minus 1.5
                        // times the height as the limit, and the text starts at 1.2 times the
                        // height, right of the icon square.
                        canvas.DrawText(Parse.ToLimitedString(Employee.Name, textPainter1, Width - (Height * 1.5f)), Height * 1.2f, Height * 0.45f, textPainter1);
                        canvas.DrawText(Parse.ToLimitedString(Employee.CurrentActivity, textPainter2, Width - (Height * 1.5f)), Height * 1.2f, Height * 0.85f, textPainter2);
                    }
                    BuiltInImage.DrawAccessory(this, canvas, null);                    
                }
            }
        }


        /// <summary>
        /// Code 1 is the result child screens use to close the whole chain, and it is also the
        /// request code for ViewProductive. Code 2 marks the password popup.
        /// </summary>
        private const int ACTION_STANDARDRETURN = 1;
        private const int ACTION_CLOCKPASSWORD = 2;

        /// <summary>
        /// Filled by RefreshList and consumed by GenerateMenu, which sets it back to null once the
        /// rows are built.
        /// </summary>
        List<EmployeeListEmployee> employees = null;
        /// <summary>
        /// Set when a row is chosen and read again by the password and ViewProductive steps, which
        /// run after OnActivityResult.
        /// </summary>
        EmployeeListEmployee SelectedEmployee = null;
        EmployeeDetails SelectedEmployeeDetails = null;
        /// <summary>
        /// True when the caller asked for the picked employee to be returned instead of opening
        /// ViewProductive.
        /// </summary>
        bool ReturnResult = false;

        IMenuItem RefreshButton;

        int test;

        protected override void OnCreate(Bundle bundle)
        {
            // Extras are read before base.OnCreate. A non-empty title extra replaces the activity
            // label.
            ReturnResult = Intent.GetBooleanExtra("returnresult", false);

            string titleVal = Intent.GetStringExtra("title");
            if (!String.IsNullOrEmpty(titleVal))
                Title = titleVal;

            base.OnCreate(bundle);
            ActionBar.DisplayOptions = ActionBarDisplayOptions.HomeAsUp | ActionBarDisplayOptions.ShowTitle;
            test = 1;
        }
        /// <summary>
        /// Because the method is async void, it returns to its caller at the first awaited step,
        /// and base.OnAttachedToWindow runs only after the list has been fetched and built.
        /// </summary>
        public async override void OnAttachedToWindow()
        {
            Debug.Output("OnCreate: About To RefreshList");
            await RefreshList();
            Debug.Output("OnCreate: Finished Refreshing List");
            Debug.Output("OnAttachedToWindow: About To GenerateMenu");
            Debug.Output("OnAttachedToWindow: Finished GenerateMenu");
            base.OnAttachedToWindow();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            RefreshButton = menu.Add("Refresh");
            RefreshButton.SetShowAsActionFlags(ShowAsAction.Always | ShowAsAction.WithText);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item == RefreshButton)
            {
                // The returned task is not awaited, so the menu handler returns while the fetch
                // continues, and the rows are rebuilt when it completes.
                RefreshList();
            }
            else
            {
                // Any other item, including the up arrow, closes the screen without setting a
                // result here.
                Finish();
            }
            return base.OnOptionsItemSelected(item);
        }
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A code 1 result from any child is checked first and passed up. Only otherwise does a
            // return from ViewProductive clear UserNameView, and an Ok from it closes this screen
            // as well.
            if (resultCode == (Result)ACTION_STANDARDRETURN)
            {
                SetResult((Result)ACTION_STANDARDRETURN);
                Finish();
            }
            else if (requestCode == ACTION_STANDARDRETURN)
            {
                ConfigMetaData.UserNameView = "";
                if (resultCode == Result.Ok)
                {
                    Finish();
                }
            }
            // The popup's entry comes back in the "value" extra and goes to the password check. A
            // cancelled popup leaves the list open.
            if (requestCode == ACTION_CLOCKPASSWORD && resultCode == Result.Ok)
            {
                SelectedEmployeeStage2(data.GetStringExtra("value"));
            }
        }

        protected override void OnResume()
        {            
            System.Console.WriteLine("OnResume");
            base.OnResume();
        }
        protected override void OnStop()
        {
            System.Console.WriteLine("OnStop");
            base.OnStop();
        }

        private bool GenerateMenu()
        {
            Debug.Output("Start Of GenerateMenu");
            Debug.Output("Employee Count=" + employees.Count.ToString());
            bool output = false;
            RootElement newRoot = new RootElement("Productives");
            Section currentSection = null;
            List<string> productiveList = new List<string>();
            // Rows are grouped by runs of equal DepartmentDescription in list order. Descriptions
            // A, A, B, A give three sections (A, B, then A again), so the grouping depends on the
            // order of employees.
            if (employees != null && productiveList != null)
            {
                // The starting value only needs to differ from the first employee's description,
                // so that the first pass opens a section.
                string lastDepartment = "kwyjibo";
                Debug.Output("Entering Loop");
                foreach (EmployeeListEmployee employee in employees)
                {
                    Debug.Output("Start Of Loop");
                    if (employee.DepartmentDescription != lastDepartment)
                    {
                        Debug.Output("Department Description!=lastDepartment");
                        if (currentSection != null)
                        {
                            Debug.Output("Section not Null");
                            newRoot.Add(currentSection);
                        }
                        Debug.Output("Added Section");
                        // A section is added to the root only when the next one starts, and the
                        // last one is added after the loop.
                        currentSection = InterfaceLayer.Section.NewSection(employee.DepartmentDescription, null);
                        Debug.Output("Created New Section");
                        lastDepartment = employee.DepartmentDescription;
                    }
                    // SelectedEmployeeCallBack receives the employee when a row is released.
                    SelectProductiveTableCell newElement = new SelectProductiveTableCell(employee, productiveList.Contains(employee.Name), UpdateMenu, SelectedEmployeeCallBack);
                    currentSection.Add(newElement);
                    Debug.Output("Added newElement to Section");
                }
                Debug.Output("Setting Employees to Null");
                // The fetched list is dropped once the rows hold the employees, so any rebuild
                // needs a fresh RefreshList.
                employees = null;
                if (currentSection != null)
                {
                    newRoot.Add(currentSection);
                }
                Debug.Output("Added Last Section");

                // The new root replaces the previous one in a single assignment.
                Root = newRoot;
                Debug.Output("Set root=root1");

                output = true;
            }
            Debug.Output("End Of GenerateMenu");
            return output;
        }

        private void SelectedEmployeeCallBack(EmployeeListEmployee employee)
        {
            SelectedEmployee = employee;
            Intent i;
            // In return mode, the employee goes back as XML in the "value" extra with Ok, and no
            // details are fetched.
            if (ReturnResult)
            {
                i = new Intent();
                i.PutExtra("value", employee.ToXML(""));
                SetResult(Result.Ok, i);
                Finish();
            }
            else
            {
                // Otherwise the employee's details are fetched. A null result is treated as a
                // network failure, which shows the alert and closes the screen.
                SelectedEmployeeDetails = employee.GetEmployeeDetails();
                if (SelectedEmployeeDetails != null)
                {
                    // When a clocking password is required, a password-type entry popup is
                    // started, and the flow resumes in SelectedEmployeeStage2 from
                    // OnActivityResult. Otherwise it goes straight to stage 3.
                    if (SelectedEmployeeDetails.ShouldCheckClockPassword())
                    {
                        i = new Intent(this, typeof(UIPopupEntryView));
                        i.PutExtra("message", "Enter clocking password");
                        i.PutExtra("type", "P");
                        i.PutExtra("cancel", "Cancel");
                        i.PutExtra("hint", "Clocking Password");
                        i.PutExtra("ok", "OK");
                        StartActivityForResult(i, ACTION_CLOCKPASSWORD);
                    }
                    else
                    {
                        SelectedEmployeeStage3();
                    }
                }
                else
                {
                    Intent newIntent = new Intent(this, typeof(YesNoAlert));
                    newIntent.PutExtra("yes", "OK");
                    newIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                    StartActivity(newIntent);
                    Finish();
                }
            }
        }
        private void SelectedEmployeeStage2(string password)
        {
            // A wrong password shows an alert and leaves the list open for another try, with the
            // selection fields still set.
            if (SelectedEmployeeDetails.CheckClockPassword(password))
            {
                SelectedEmployeeStage3();
            }
            else
            {
                Intent newIntent = new Intent(this, typeof(YesNoAlert));
                newIntent.PutExtra("yes", "OK");
                newIntent.PutExtra("message", "Incorrect Password");
                StartActivity(newIntent);
            }
        }
        private void SelectedEmployeeStage3()
        {
            // ViewProductive gets both the list entry and the full details as XML. UserNameView
            // holds the employee's name until that screen returns to OnActivityResult.
            Intent i = new Intent(this, typeof(ViewProductive));
            i.PutExtra("employee", SelectedEmployee.ToXML(""));
            i.PutExtra("employeedetails", SelectedEmployeeDetails.ToXML(""));
            ConfigMetaData.UserNameView = SelectedEmployee.Name;
            StartActivityForResult(i, ACTION_STANDARDRETURN);
        }
        private void UpdateMenu()
        {
        }

        private async Task<bool> RefreshList()
        {
            Debug.Output("RefreshList: Enter");
            try
            {
                // The working alert uses the list view's context. It is hidden for both a null and
                // a non-null result before anything else is shown.
                WorkingAlert working = new WorkingAlert();
                working.Context = ListView.Context;
                await working.Show("Syncing Data, Please Wait.", null);

                // The fetch runs on a background task. A null list is treated as a network failure
                // and leaves the current rows untouched.
                List<EmployeeListEmployee> newEmployees = await GetEmployeesAsync();
                if (newEmployees == null)
                {
                    Debug.Output("NewEmployees==null");
                }
                else
                {
                    Debug.Output("NewEmployees Employee Count=" + newEmployees.Count.ToString());
                }
                if (newEmployees == null)
                {
                    await working.Hide();
                    Intent newIntent = new Intent(this, typeof(YesNoAlert));
                    newIntent.PutExtra("yes", "OK");
                    newIntent.PutExtra("message", InterfaceLayer.SystemSettings.NetworkError);
                    StartActivity(newIntent);
                }
                else
                {
                    await working.Hide();
                    employees = newEmployees;
                    Debug.Output("Refresh: Employee Count=" + System.Linq.Enumerable.Count<EmployeeListEmployee>(employees).ToString());
                    GenerateMenu();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the fetch or from building the rows are written to the debug
                // output and not rethrown. The method returns false in every case.
                Debug.Output(ex.Message);
                Debug.Output(ex.StackTrace);
                Debug.Output("RefreshList: Error");
            }
            Debug.Output("RefreshList: Exit");
            return false;
        }

        /// <summary>
        /// Wraps the blocking server call in a task and completes it through a
        /// TaskCompletionSource. Each call completes its own source, so overlapping refreshes each
        /// get their own result.
        /// </summary>
        private Task<List<EmployeeListEmployee>> GetEmployeesAsync()
        {
            TaskCompletionSource<List<EmployeeListEmployee>> task = new TaskCompletionSource<List<EmployeeListEmployee>>();
            // The getter runs inside a started Task, so the caller awaits the source's task
            // instead of blocking on the server call.
            Task t = new Task(() => GetEmployeesAsyncGetter(task));
            t.Start();
            return task.Task;
        }

        private void GetEmployeesAsyncGetter(TaskCompletionSource<List<EmployeeListEmployee>> task)
        {
            // GetEmployeeList is called with true and "0", and its result, null included, becomes
            // the task's result.
            List<EmployeeListEmployee> result = KeyServerInterface.GetEmployeeList(true, "0");
            task.SetResult(result);
        }
    }
}
