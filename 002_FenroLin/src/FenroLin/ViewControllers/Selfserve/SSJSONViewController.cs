/*
 * Loads a self-serve tile's form content, renders it as one of two form kinds and submits the
 * answers. OnCreate reads the tile from the SSModel extra and calls LoadContent. LoadContent
 * either passes the tile's own content straight to ShowForm or runs PullHTMLViewTask and passes
 * its result on the UI thread. ShowForm picks SelfServeForm when the JSON object has a Rows key;
 * otherwise it builds a JsonForm and subscribes JsonForm_PostDataToServer to its post event.
 * Submission picks a task by whether files are attached, and Submit_StatusListener drives the
 * progress bar and closes the screen on success. Other self-serve screens reuse LoadContent and
 * NewUserActionedInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.SelfServe;
using FenroLin.ViewControllers.Form;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenroLin.ViewControllers.Selfserve
{
    /// <summary>
    /// A self-serve tile's form (SSModel): the tile's own content, else its module content.
    /// A self-serve form (with Rows) is a SelfServeForm, which submits itself; any other is a
    /// JsonForm whose answers are posted here.
    /// </summary>
    [Activity(Label = "SSJSONViewController")]
    public class SSJSONViewController : CustomAppCompactActivity
    {
        /// <summary>
        /// The tile read in OnCreate; its post ids address the submission and its name titles the
        /// screen.
        /// </summary>
        SelfServe ss;
        LinearLayout formContainer;
        ProgressBar loading;
        /// <summary>
        /// Set only in the non-Rows branch of ShowForm and null for a SelfServeForm, which is why
        /// OnPause calls it conditionally.
        /// </summary>
        JsonForm jsonForm;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.ss_json_view);
            formContainer = FindViewById<LinearLayout>(Resource.Id.formContainer);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            LoadContent(this, ss, ShowForm, ShowLoading);
        }

        /// <summary>
        /// Shows a tile's content: its own, else its module content (cached today, else the server's).
        /// </summary>
        internal static void LoadContent(Activity host, SelfServe ss, Action<string> show, Action<bool> showLoading)
        {
            // Non-empty own content wins and no request is made; the show callback then runs on
            // the caller's thread.
            if (!string.IsNullOrEmpty(ss.SSFormContent))
            {
                show(ss.SSFormContent);
                return;
            }
            var task = new PullHTMLViewTask();
            task.StatusListener += (t, status) =>
            {
                // Started and Ended only toggle loading. Success hands the result's Data to show
                // on the UI thread, and every other status goes to the failure alert.
                if (status == CustomTaskStatus.Started || status == CustomTaskStatus.Ended)
                    showLoading(status == CustomTaskStatus.Started);
                else if (status == CustomTaskStatus.Success)
                    host.RunOnUiThread(() => show(t.Result.Data));
                else
                    CustomAlert.ShowFailure(host, status);
            };
            // The fetch uses the tile's GetAppId and GetActId, and sends the tile itself with
            // isRefresh 0.
            task.ExecuteinThreadPool(NewUserActionedInfo(ss.GetAppId, ss.GetActId), new Dictionary<string, object> { { "SelfServeData", ss }, { "isRefresh", 0 } });
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Tells the JsonForm it has left the screen each time the activity pauses.
            jsonForm?.FormDisappeared();
        }

        /// <summary>
        /// Copies the signed-in employee's identifiers from the EmployeeData singleton into a new
        /// request and adds the given app and activity ids. Callers pass fetch ids or post ids as
        /// needed.
        /// </summary>
        internal static UserActionedInfo NewUserActionedInfo(int appId, int actId)
        {
            EmployeeData ed = EmployeeData.GetInstance();
            return new UserActionedInfo
            {
                FenroLinId = ed.FenroLinId,
                EmpId = ed.EmpId,
                FenroLinKey = ed.FenroLinKey,
                UserToken = ed.UserToken,
                DeviceId = ed.DeviceId,
                LocalGeoId = ed.EmpLocalGeoId,
                AppId = appId,
                ActId = actId
            };
        }

        void ShowForm(string content)
        {
            JObject parsed;
            try
            {
                parsed = JObject.Parse(content);
            }
            catch (JsonReaderException)
            {
                // Content that is not a JSON object (a link, a page) gets the alert JsonForm
                // shows for a form without rows.
                CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerReturnedFailedIssue);
                return;
            }
            // The presence of a Rows property selects SelfServeForm, which gets the raw text and
            // submits without going through this class.
            if (parsed["Rows"] != null)
            {
                var form = new SelfServeForm(this, ss) { ShowLoadingProgress = ShowLoading, FormJSON = content };
                formContainer.AddView(form);
                form.CreateForm(content);
            }
            else
            {
                jsonForm = ShowJsonForm(formContainer, content, ss.SSName, ShowLoading);
                // Only this branch routes answers through JsonForm_PostDataToServer.
                jsonForm.PostDataToServer += JsonForm_PostDataToServer;
            }
        }

        void ShowLoading(bool show)
        {
            // Task listeners report from the pool thread, so the visibility change is posted to
            // the UI thread.
            RunOnUiThread(() => loading.Visibility = show ? ViewStates.Visible : ViewStates.Gone);
        }

        /// <summary>
        /// Posts the form's answers; with files picked in an upload control they go with them.
        /// </summary>
        void JsonForm_PostDataToServer(string json)
        {
            // Submissions use the tile's post ids, not the fetch ids LoadContent uses.
            var input = NewUserActionedInfo(ss.PostAppId, ss.PostActId);
            input.ActionControlsState = json;
            // True only when the shared collection exists and some non-null entry holds at least
            // one stream. A null collection yields a null that is not equal to true, giving false.
            bool hasFiles = FileCollectionModelList.FileCollection?.Any(f => f != null && f.FileStreamCollection.Count > 0) == true;
            // Both tasks share input and result types, so one listener serves either.
            CustomTask<UserActionedInfo, UserActionResponse> task = hasFiles ? new PostSelfserveSubmitTask() : new SubmitDynamicFormTask();
            task.StatusListener += Submit_StatusListener;
            task.ExecuteinThreadPool(input);
        }

        void Submit_StatusListener(CustomTask<UserActionedInfo, UserActionResponse> task, CustomTaskStatus status)
        {
            switch (status)
            {
                case CustomTaskStatus.Started:
                    ShowLoading(true);
                    break;
                case CustomTaskStatus.Ended:
                    ShowLoading(false);
                    break;
                case CustomTaskStatus.Success:
                    var response = task.Result.Data;
                    // IsSuccess 1 passes Finish to the alert so the screen closes from it. Any
                    // other value keeps the form open with the server's message.
                    if (response.IsSuccess == 1)
                        CustomAlert.ShowSimpleAlert(this, response.ShowMessage, Finish);
                    else
                        CustomAlert.ShowSimpleAlert(this, response.ShowMessage);
                    break;
                default:
                    CustomAlert.ShowFailure(this, status);
                    break;
            }
        }
    }
}
