/*
 * Collects a whistle-blower report and submits it. The nature list starts with a blank entry, so
 * position 0 means nothing chosen. Submit checks that a nature is picked and the acknowledgement
 * is ticked, packs nature, details and the anonymity flag as JSON into ActionControlsState, and
 * sends them with the device and session values from EmployeeData. When anonymous is ticked, the
 * employee id and email go out empty; on success the screen closes.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.Tasks;
using FenroLin.Tasks.WhistleBlower;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using MimeRo.Models.Jira;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers
{
    /// <summary>
    /// The whistle-blower report: the nature of the issue, its details, whether to report
    /// anonymously and the acknowledgement, sent through WhistleBlowerTask.
    /// </summary>
    [Activity(Label = "WhistleBlowerSubmissionViewController")]
    public class WhistleBlowerSubmissionViewController : CustomAppCompactActivity
    {
        Spinner issueNature;
        EditText details;
        CheckBox anonymous;
        CheckBox acknowledge;
        ProgressBar loading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.whistle_blower);
            issueNature = FindViewById<Spinner>(Resource.Id.issueNature);
            details = FindViewById<EditText>(Resource.Id.issueDetails);
            anonymous = FindViewById<CheckBox>(Resource.Id.anonymous);
            acknowledge = FindViewById<CheckBox>(Resource.Id.acknowledge);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            // The leading blank shifts every nature down by one position, which Submit_Click
            // undoes.
            var natures = new List<string> { "" };
            natures.AddRange(Constants.Text.IssuesNature);
            issueNature.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, natures);
            anonymous.Text = Constants.Text.AnonymousorNonanonymous;
            // The note shows each time the box is ticked, not when it is cleared.
            anonymous.CheckedChange += (s, e) => { if (e.IsChecked) CustomAlert.ShowSimpleAlert(this, Constants.Text.NoteNonAnonymous); };
            acknowledge.Text = Constants.Text.AckNote;
            FindViewById<Button>(Resource.Id.btnSubmit).Click += Submit_Click;
        }

        void Submit_Click(object sender, System.EventArgs e)
        {
            // Position 0 is the blank entry, and -1 means no selection, so both stop here.
            if (issueNature.SelectedItemPosition <= 0)
            {
                CustomAlert.ShowSimpleAlert(this, Constants.Text.IssueNatureValidation);
                return;
            }
            if (!acknowledge.Checked)
            {
                CustomAlert.ShowSimpleAlert(this, Constants.Text.AckError);
                return;
            }
            EmployeeData ed = EmployeeData.GetInstance();
            // Subtracting one maps back into Text.IssuesNature, so spinner position 2 is
            // IssuesNature[1]. Details are not checked and may be empty; Anonymous is sent as "1"
            // or "0".
            var report = new Dictionary<string, string>
            {
                ["IssueNature"] = Constants.Text.IssuesNature[issueNature.SelectedItemPosition - 1],
                ["IssueDetails"] = details.Text,
                ["Anonymous"] = anonymous.Checked ? "1" : "0",
            };
            // Device and session fields are sent whether or not the report is anonymous; only
            // EmpId and EmailId are blanked.
            var input = new WhistleBlowerSubmitInput
            {
                DeviceId = ed.DeviceId,
                FenroLinId = ed.FenroLinId,
                LocalGeoId = ed.EmpLocalGeoId,
                FenroLinKey = ed.FenroLinKey,
                UserToken = ed.UserToken,
                EmpId = anonymous.Checked ? "" : ed.EmpId,
                EmailId = anonymous.Checked ? "" : ed.EmpEmailId,
                AppVersion = Constants.Configuration.AppVersion,
                ActionControlsState = JsonConvert.SerializeObject(report)
            };
            var task = new WhistleBlowerTask();
            // Each press starts a new task, including while an earlier one is still running.
            task.StatusListener += WhistleBlower_StatusListener;
            task.ExecuteinThreadPool(input);
        }

        void WhistleBlower_StatusListener(CustomTask<WhistleBlowerSubmitInput, WhistleBlowerResponse> task, CustomTaskStatus status)
        {
            // Finish runs on the UI thread after Success; on a failure the app's alert shows and
            // the screen stays open, so the report can be sent again.
            OnTaskStatus(status, loading, Finish);
        }
    }
}
