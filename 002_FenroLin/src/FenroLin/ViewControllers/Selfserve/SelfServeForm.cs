/*
 * Turns a JSON layout into an Android form of rows and controls, fills its dropdowns, and posts
 * what the user entered. CreateForm parses the layout, checks the parser version and adds margin,
 * header and control rows. Each control loads its data either locally or from a service, and
 * HttpRequest_StatusListener fills the control once the reply arrives. Button clicks go to
 * Handle_Click, which runs an employee search feeding the "ConcernWith" dropdown, or validates
 * through isValidForm and submits the collected state. Dropdown selections reveal and reload
 * dependent controls, and all progress display goes through the ShowLoadingProgress callback set
 * by the host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using FenroLin;
using FenroLin.Droid.Resources;
using FenroLin.Exceptions;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.DynamicForm;
using MimeRo.Forms.Managers;
using MimeRo.Models;
using FenroLin.Tasks;
using FenroLin.Tasks.SelfServe;
using FenroLin.SQLiteTables;
using Android.Content;
using Android.Graphics;
using Android.Views;
using FenroLin.Models;
using static Android.Provider.ContactsContract.CommonDataKinds;
using FenroLin.Droid.Controllers;

namespace FenroLin.ViewControllers.Selfserve
{
    /// <summary>
    /// The form's direct children are rows: margin views, header views and DFRowLayout rows.
    /// Validation, search and dependency handling walk only the DFRowLayout rows.
    /// </summary>
    public class SelfServeForm : DFForm
    {
        /// <summary>
        /// The switch in CreateForm matches these same three strings as literals, so changing a
        /// value here does not change which rows are recognised.
        /// </summary>
        public static string UICONTROL = "UIControl";
        public static string MARGIN = "Margin";
        public static string HEADER = "Header";
        /// <summary>
        /// Read by isValidForm to append version hidden variables to the submitted state. Nothing
        /// in this class assigns it, so the caller sets it before submitting.
        /// </summary>
        public string FormJSON { get; set; }
        /// <summary>
        /// Supplies the stored layout when CreateForm gets no content, is passed to every service
        /// data load, and provides PostAppId and PostActId for the submit request.
        /// </summary>
        private SelfServe ss;
        /// <summary>
        /// Receives true to show and false to hide loading. When it is null, ShowProgress and
        /// HideProgress do nothing.
        /// </summary>
        public Action<bool> ShowLoadingProgress;

        public SelfServeForm(Context ctx, SelfServe s) : base(ctx)
        {
            this.ss = s;
        }

        /// <summary>
        /// When InvokeActionDelegate is given, every button calls it with null instead of
        /// Handle_Click. Search and submit are then not wired for that form.
        /// </summary>
        public void CreateForm(string content = null, Action<string> InvokeActionDelegate = null)
        {
            SSFormJSON formJSON = new SSFormJSON();
            formJSON.Rows = new List<SSFormROWJSON>();
            // The layout stored on the SelfServe is used only when no content is passed in. When
            // both are null the parse-failed alert is shown; otherwise the content argument is
            // parsed.
            if (content == null && ss != null && ss.SSFormContent != null)
            {
                formJSON = JsonConvert.DeserializeObject<SSFormJSON>(ss.SSFormContent);
            }
            else if (content == null)
            {
                MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(Context, Constants.Text.JSONParseFailed);
                return;
            }
            else
            {
                formJSON = JsonConvert.DeserializeObject<SSFormJSON>(content);
            }

            // A form is built only when the app's parser version is at least the form's minimum.
            // For example, app version 3 with a form minimum of 4 shows the parse-failed alert and
            // adds no rows.
            if (Constants.Configuration.DFormParerVersion >= formJSON.FormParserMinimumVersion) // Check whether mobile app supports this form or not
            {
                foreach (SSFormROWJSON row in formJSON.Rows)
                {
                    // Assigned only in the UIControl case. Margin and header rows are added by
                    // their own helpers and never become a DFRowLayout here.
                    DFRowLayout rowView;

                    ///<summary>
                    ///   A Form can have different individual row types 
                    ///   margin - row with empty space (10,20,30dp/pt)
                    ///   header - row with header text and background color (Both customizable)
                    ///   UIControl - row with 1-5 elements (TextField/Buttons/ComboBox/Dropdowns/…. )
                    ///</summary>

                    switch (row.Type)
                    {
                        case "Margin":
                            AddMarginView();
                            break;
                        case "Header":
                            AddHeaderView(row.RowTitle, false);
                            break;
                        case "UIControl":
                            rowView = GetRowLayout();
                            // Only a value of exactly 1 shows the row. Any other value uses Gone,
                            // so the row takes no space until Handle_ItemSelected makes it
                            // visible.
                            if (row.Visible == 1)
                            {
                                rowView.Visibility = ViewStates.Visible;
                            }
                            else
                            {
                                rowView.Visibility = ViewStates.Gone;
                            }
                            if (!string.IsNullOrWhiteSpace(row.BackgroundColor))
                            {
                                // Color.ParseColor throws on a string it cannot parse, so a bad
                                // colour in the layout stops the form from being built.
                                rowView.SetBackgroundColor(Color.ParseColor(row.BackgroundColor));
                            }
                            foreach (MimeRo.Models.FormControlAttributes viewAttribute in row.Views)
                            {
                                // The concrete view class is chosen from the control's Type, and
                                // ColSpan sets its width share within the row.
                                AbstractDFView view = DFViewCreator<AbstractDFView>.GetInstance(base.Context, viewAttribute.Type, viewAttribute.ColSpan);

                                // Click handlers are attached before SetAttributes. Handle_Click
                                // later reads the DFButton back from the Button's Tag and branches
                                // on its ControlName.
                                if (view is DFButton)
                                {
                                    if (InvokeActionDelegate != null)
                                    {
                                        ((view.GetControl() as Android.Widget.Button)).Click += delegate { InvokeActionDelegate?.Invoke(null); };
                                    }
                                    else
                                    {
                                        (view.GetControl() as Android.Widget.Button).Click += Handle_Click;
                                    }
                                }

                                // Every dropdown reports selections to Handle_ItemSelected, which
                                // drives the controls that depend on it.
                                if (view is DFSpinner)
                                {
                                    (view.GetControl() as Android.Widget.Spinner).ItemSelected += Handle_ItemSelected;
                                }

                                // SetInputType and the data-source checks below run only after the
                                // control's attributes are applied.
                                view.SetAttributes(viewAttribute);

                                if (view is DFEditText)
                                {
                                    (view as DFEditText).SetInputType();
                                }

                                if (view.IsSSControlExists())
                                {
                                    if (view.IsControlDataAvailableLocally())
                                    {
                                        view.LoadDataFromLocal();
                                    }
                                    else
                                    {
                                        // A remote load runs asynchronously. The view is stored
                                        // under the "spinner" key so that
                                        // HttpRequest_StatusListener can find and fill the control
                                        // that asked for the data.
                                        ShowProgress();
                                        Dictionary<string, object> dataParams = new Dictionary<string, object>();
                                        dataParams.Add("spinner", view);
                                        view.LoadDataFromService(this.ss, dataParams, HttpRequest_StatusListener);
                                    }
                                }
                                // Runs right away, even while a service load is still in progress.
                                // The listener sets new data and calls BindData again when the
                                // reply arrives.
                                view.BindData();
                                // Add control to row
                                rowView.AddDFView(view);

                                // Checked once per control, but it only turns the row's separator
                                // on, so repeated calls have the same effect as one.
                                if (row.LineSeperatorVisibile == 1)
                                {
                                    rowView.SetSepratorVisibility(true);
                                }

                            }

                            // The row is added to the form only after all of its controls are in
                            // it.
                            this.AddView(rowView);
                            break;
                        default:
                            break;
                    }
                };
            }
            else
            {
                MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(Context, Constants.Text.JSONParseFailed);
            }
        }

        /// <summary>
        /// Listens to the employee search started from btnSearch. Only Success changes data; the
        /// other states just show or hide progress.
        /// </summary>
        private void SearchTask_StatusListener(CustomTask<PostRequestData, List<EmployeeData>> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    this.ShowProgress();
                    break;
                case CustomTaskStatus.Ended:
                    this.HideProgress();
                    break;
                case CustomTaskStatus.Exception:
                    this.HideProgress();
                    break;
                case CustomTaskStatus.NoConectivity:
                    this.HideProgress();
                    break;
                case CustomTaskStatus.Running:
                    break;
                case CustomTaskStatus.Success:

                    // Ids and labels are joined into matching comma-separated lists. For example,
                    // results (7, "A") and (9, "B") give hidden "7,9" and display "7 - A,9 - B".
                    List<EmployeeData> results = arg1.Result.Data;
                    int count = results.Count;
                    string strData = "";
                    string strValue = "";
                    for (int i = 0; i < count; i++)
                    {
                        strValue += Convert.ToString(results.ElementAt(i).EmpId);
                        strData += Convert.ToString(results.ElementAt(i).EmpId) + " - " + Convert.ToString(results.ElementAt(i).EmpName);
                        if (i < count - 1)
                        {
                            strValue += ",";
                            strData += ",";
                        }
                    }

                    (this.Context as CustomAppCompactActivity).RunOnUiThread(() =>
                    {
                        // The target dropdown is found by the fixed control name "ConcernWith",
                        // not by whichever control started the search.
                        DFSpinner spinner = this.GetAbstractViewWhereControlNameIs("ConcernWith") as DFSpinner;
                        spinner.DefaultDisplayData = strData;
                        spinner.DefaultHiddenData = strValue;
                        spinner.BindData();
                        this.HideProgress();
                    });
                    // Progress is hidden both here and inside the UI-thread block, so the callback
                    // may receive false twice.
                    this.HideProgress();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles replies from every service data load, both at creation and from dependent
        /// dropdowns. The data is read at Ended, while Success only hides progress.
        /// </summary>
        private void HttpRequest_StatusListener(CustomTask<UserActionedInfo, string> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    this.ShowProgress();
                    break;
                case CustomTaskStatus.Ended:
                    try
                    {
                        // The reply is a JSON list of ControlData. For example, items ("1", "A
                        // &amp; B") and ("2", "C") give hidden "1,2" and display "A & B,C".
                        List<ControlData> results = JsonConvert.DeserializeObject<List<ControlData>>(arg1.Result.Data);
                        int count = results.Count;
                        string strData = "";
                        string strValue = "";
                        for (int i = 0; i < count; i++)
                        {
                            strValue += results.ElementAt(i).value;
                            strData += results.ElementAt(i).data;
                            if (i < count - 1)
                            {
                                strValue += ",";
                                strData += ",";
                            }
                        }

                        (this.Context as CustomAppCompactActivity).RunOnUiThread(() =>
                        {
                            // This is the view stored under "spinner" when the load was started,
                            // so each reply fills the control that requested it.
                            AbstractDFView spinner = arg1.GetValueOfKey<AbstractDFView>("spinner");
                            // "&amp;" is turned back into "&" in the display text only. The hidden
                            // values are sent back exactly as they were received.
                            strData = strData.Replace("&amp;", "&");
                            spinner.DefaultDisplayData = strData;
                            spinner.DefaultHiddenData = strValue;
                            spinner.BindData();
                            this.HideProgress();
                        });
                    }
                    catch (Exception ex)
                    {
                        Debug.SendToServer(ex);
                    }
                    HideProgress();
                    break;
                case CustomTaskStatus.Exception:
                    HideProgress();
                    // A failed request hides progress and alerts the user, and the control keeps
                    // whatever data it already had.
                    MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(base.Context, Constants.Text.ServerConnectivityIssue);
                    break;
                case CustomTaskStatus.NoConectivity:
                    this.HideProgress();
                    MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(base.Context, Constants.Text.NoNetwork);
                    break;
                case CustomTaskStatus.Success:
                    HideProgress();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only visible rows are checked, each control of a row in turn. Checking stops at
        /// the first invalid control, and the status returned is the status of that last control checked.
        /// </summary>
        public Tuple<bool, string> isValidForm()
        {
            // Starts true, so a form with no visible rows is valid and submits only the version
            // entries.
            bool status = true;
            List<FormControlsState> fcsList = new List<FormControlsState>();
            for (int i = 0; i < this.ChildCount; i++)
            {
                View v = this.GetChildAt(i);
                if (v is DFRowLayout && v.Visibility == ViewStates.Visible)
                {
                    DFRowLayout row = v as DFRowLayout;
                    for (int j = 0; j < row.ChildCount; j++)
                    {
                    View c = row.GetChildAt(j);
                    // Every child of a visible row is expected to carry a Tag that implements the
                    // validation and attribute interfaces and is an AbstractDFView.
                    IDFVIewValidations validations = c.Tag as IDFVIewValidations;
                    status = validations.IsValidData();
                    if (validations.isMandatoryValidations != null && validations.isMandatoryValidations.Count > 0)
                    {
                        // When mandatory validations exist, their result replaces the IsValidData
                        // result, so IsValidData alone does not decide for such controls.
                        status = validations.IsAllValidationsMet(this);
                    }

                    if (status == false)
                    {
                        break;
                    }

                    // A control's state is recorded only after it passes. On failure the JSON
                    // still holds the controls checked before it, but the caller does not submit
                    // it.
                    FormControlsState fcs = new FormControlsState();
                    fcs.ControlId = (c.Tag as IDFViewAtributes).ControlName;
                    fcs.ControlValue = (c.Tag as AbstractDFView).GetValue();
                    fcsList.Add(fcs);
                    }
                    if (status == false)
                    {
                        break;
                    }

                }
            }

            // Version entries from FormJSON are appended whether or not validation passed.
            List<FormControlsState> versionArray = SSFormJsonConverter.GetVersionHiddenVariable(this.FormJSON);
            if (versionArray.Count > 0)
            {
                fcsList.AddRange(versionArray);
            }

            string jsonContent = JsonConvert.SerializeObject(fcsList);
            return new Tuple<bool, string>(status, jsonContent);
        }

        void Handle_Click(object sender, EventArgs e)
        {
            // The DFButton wrapper is found through the Android Button's Tag, as set up in
            // CreateForm.
            DFButton btn = (((sender as Android.Widget.Button).Tag) as DFButton);
            if (btn.ControlName == "btnSearch")
            {
                SearchEmployeeNameTask et = new SearchEmployeeNameTask();
                et.StatusListener += SearchTask_StatusListener;

                PostRequestData prd = new PostRequestData();
                // Looks only at the first control of each row, including hidden rows, and uses the
                // first edit text named "SearchFilter". If none is found, RequestParamInfo keeps
                // its default.
                for (int i = 0; i < this.ChildCount; i++)
                {
                    View v = this.GetChildAt(i);
                    if (v is DFRowLayout)
                    {
                        DFRowLayout row = v as DFRowLayout;
                        View c = row.GetChildAt(0);
                        DFEditText et1 = (c.Tag as DFEditText);
                        if (et1 != null)
                        {
                            if (et1.ControlName == "SearchFilter")
                            {
                                prd.RequestParamInfo = et1.GetValue();
                                break;
                            }
                        }
                    }
                }

                // The search runs on the thread pool, and SearchTask_StatusListener receives its
                // progress and results.
                et.ExecuteinThreadPool(prd);
            }
            else if (btn.ControlName == "btnSubmit")
            {
                // Item1 decides whether to submit, and Item2 is the JSON list of control ids and
                // values sent as ActionControlsState.
                Tuple<bool, string> fields = isValidForm();
                if (fields.Item1 == true)
                {
                    EmployeeData ed = EmployeeData.GetInstance();

                    // Identity fields come from the shared EmployeeData instance, while the target
                    // app and action ids come from the SelfServe passed to the constructor.
                    UserActionedInfo ui = new UserActionedInfo()
                    {
                        FenroLinId = ed.FenroLinId,
                        EmpId = ed.EmpId,
                        FenroLinKey = ed.FenroLinKey,
                        UserToken = ed.UserToken,
                        DeviceId = ed.DeviceId,
                        LocalGeoId = ed.EmpLocalGeoId,
                        AppId = this.ss.PostAppId,
                        ActId = this.ss.PostActId,
                        ActionControlsState = fields.Item2
                    };

                    PostSelfserveSubmitTask pst = new PostSelfserveSubmitTask();
                    pst.StatusListener += SelfServeFormSubmit_StatusListener;
                    pst.ExecuteinThreadPool(ui);
                }
                else
                {
                    MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(base.Context, Constants.Text.SSFormValidationAlert);
                }
            }
        }

        void Handle_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs e)
        {
            DFSpinner sp = (((sender as Android.Widget.Spinner).Tag) as DFSpinner);
            // Selecting position 0 does nothing, so dependents are only hidden and reloaded for
            // later positions.
            if (e.Position > 0)
            {
                if (sp.DependedntControlNames != null)
                {
                    foreach (var item in sp.DependedntControlNames)
                    {
                        // All dependents are hidden first by name. The loop below then shows only
                        // those whose ISChildControlVisibile returns true.
                        this.HideViewWhereControlNameIs(item);
                    }
                }

                for (int i = 0; i < this.ChildCount; i++)
                {
                    View v = this.GetChildAt(i);
                    if (v is DFRowLayout)
                    {
                        DFRowLayout row = v as DFRowLayout;
                        for (int j = 0; j < row.ChildCount; j++)
                        {
                        View c = row.GetChildAt(j);
                        AbstractDFView ab = c.Tag as AbstractDFView;
                        if ((sp.DependedntControlNames != null) && (sp.DependedntControlNames.Contains(ab.ControlName)))
                        {
                            // The child gets this spinner as parentView before its visibility and
                            // load type are read.
                            ab.parentView = sp;
                            bool isVisibile = ab.ISChildControlVisibile();
                            if (isVisibile)
                            {
                                row.Visibility = ViewStates.Visible;
                            }

                            // Only "local" and "service" load anything. Any other load type leaves
                            // the child's data unchanged.
                            string loadType = ab.SSChildControlContentLoadType();
                            if (loadType == "local")
                            {
                                ab.LoadSSChildDataFromLocal();
                                ab.BindData();
                            }
                            else if (loadType == "service")
                            {
                                this.ShowProgress();
                                Dictionary<string, object> dataParams = new Dictionary<string, object>();
                                dataParams.Add("spinner", ab);
                                // Service loads use the same "spinner" key and listener as loads
                                // at creation, so the reply is bound to this child.
                                ab.LoadDataFromService(ss, dataParams, HttpRequest_StatusListener);
                            }
                        }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Listens to the submit task started from btnSubmit and reports its outcome with alerts.
        /// </summary>
        private void SelfServeFormSubmit_StatusListener(CustomTask<UserActionedInfo, UserActionResponse> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    this.ShowProgress();
                    break;
                case CustomTaskStatus.Ended:
                    this.HideProgress();
                    break;
                case CustomTaskStatus.Exception:
                    MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(base.Context, Constants.Text.ServerConnectivityIssue);
                    HideProgress();
                    break;
                case CustomTaskStatus.NoConectivity:
                    MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(base.Context, Constants.Text.NoNetwork);
                    HideProgress();
                    break;
                case CustomTaskStatus.Failed:
                    MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(base.Context, Constants.Text.ServerReturnedFailedIssue);
                    HideProgress();
                    break;
                case CustomTaskStatus.Running:
                    break;
                case CustomTaskStatus.Success:
                    UserActionResponse usr = arg1.Result.Data;
                    // An IsSuccess of 1 shows the server message and closes the activity once the
                    // alert's action runs. Any other value shows the message and leaves the form
                    // open for changes.
                    if (usr.IsSuccess == 1)
                    {
                        string msg = usr.ShowMessage;
                        MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(base.Context, msg, () => {
                            (this.Context as CustomAppCompactActivity).Finish();
                        });
                    }
                    else
                    {
                        string msg = usr.ShowMessage;
                        MimeRo.Droid.Activities.CustomAlert.ShowSimpleAlert(base.Context, msg);
                    }
                    HideProgress();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// All progress display goes through these two helpers so that the host decides how loading
        /// is shown.
        /// </summary>
        private void ShowProgress()
        {
            this.ShowLoadingProgress?.Invoke(true);
        }

        private void HideProgress()
        {
            this.ShowLoadingProgress?.Invoke(false);
        }

    }
}
