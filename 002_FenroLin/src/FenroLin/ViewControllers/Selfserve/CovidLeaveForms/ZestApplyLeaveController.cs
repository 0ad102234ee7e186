/*
 * Collects a leave request by time type and checks it on Submit. OnCreate reads the tile from
 * SSModel and wires pickers that set chosenType, start and end. It then fetches the time types
 * using the tile's app and activity ids. Until that fetch succeeds, the time-type picker offers
 * nothing. Submit_Click stops at the first failed check and shows its message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Constants;
using FenroLin.Models;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.SelfServe;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using Newtonsoft.Json;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.Selfserve.CovidLeaveForms
{
    /// <summary>
    /// The leave application by time type, opened from the ApplyLeaveZEST self-serve tile (SSModel):
    /// the user's time types come from the server; Submit checks the answers (no request sends them).
    /// </summary>
    [Activity(Label = "ZestApplyLeaveController")]
    public class ZestApplyLeaveController : CustomAppCompactActivity
    {
        TextView timeType, startDate, endDate;
        EditText reason;
        ProgressBar loading;
        /// <summary>
        /// Stays empty until the task returns, and a null result is replaced with an empty list.
        /// </summary>
        List<ZestEmpTimeTypes> timeTypes = new List<ZestEmpTimeTypes>();
        ZestEmpTimeTypes chosenType;
        /// <summary>
        /// Both stay null until picked, and Submit_Click treats null as missing.
        /// </summary>
        DateTime? start, end;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.zest_apply_leave);
            var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            timeType = FindViewById<TextView>(Resource.Id.tvTimeType);
            startDate = FindViewById<TextView>(Resource.Id.tvStartDate);
            endDate = FindViewById<TextView>(Resource.Id.tvEndDate);
            reason = FindViewById<EditText>(Resource.Id.etReason);
            timeType.Click += (s, e) => new AlertDialog.Builder(this).SetItems(timeTypes.Select(t => t.TimeType).ToArray(), (d, a) =>
            {
                // The dialog items are built from timeTypes in order, so the chosen index points
                // to the same entry.
                chosenType = timeTypes[a.Which];
                timeType.Text = chosenType.TimeType;
            }).Show();
            startDate.Click += (s, e) => PickDate(d => { start = d; startDate.Text = d.ToString("yyyy-MM-dd"); });
            endDate.Click += (s, e) => PickDate(d => { end = d; endDate.Text = d.ToString("yyyy-MM-dd"); });
            FindViewById<Button>(Resource.Id.btnSubmit).Click += Submit_Click;

            var task = new GetZestUserTimeTypesTask();
            task.StatusListener += TimeTypes_StatusListener;
            // The input is built from the tile's app id and activity id through
            // SSJSONViewController.
            task.ExecuteinThreadPool(SSJSONViewController.NewUserActionedInfo(ss.GetAppId, ss.GetActId));
        }

        void TimeTypes_StatusListener(CustomTask<UserActionedInfo, List<ZestEmpTimeTypes>> task, CustomTaskStatus status)
        {
            OnTaskStatus(status, loading, () => timeTypes = task.Result.Data ?? new List<ZestEmpTimeTypes>());
        }

        void PickDate(Action<DateTime> picked)
        {
            // Both pickers open at the current date and time, and the chosen value is passed to
            // the given action.
            DatePickerFragment.NewInstance(picked, DateTime.Now, 0, 0).Show(FragmentManager, "DATETIMEPICKER");
        }

        /// <summary>
        /// Time type, both dates (not more than 30 days back, the end not before the start) and a
        /// reason are required.
        /// </summary>
        void Submit_Click(object sender, EventArgs e)
        {
            // The first failing check wins. For example, a start 40 days back with no end reports
            // the missing end date, not the backdating. A start 31 days back gives TotalDays above
            // 30 and is rejected.
            string invalid = chosenType == null ? Text.InvalidTimeType
                : start == null ? Text.InvalidLeaveStartDate
                : end == null ? Text.InvalidLeaveEndDate
                : (DateTime.Now - start.Value).TotalDays > 30 ? Text.BackdatedLeavesValidation
                : end < start ? Text.EndDateValidation
                : string.IsNullOrWhiteSpace(reason.Text) ? Text.InvalidReason
                : null;
            // A form that passes every check gets no message, and nothing further runs.
            if (invalid != null)
                CustomAlert.ShowSimpleAlert(this, invalid);
        }
    }
}
