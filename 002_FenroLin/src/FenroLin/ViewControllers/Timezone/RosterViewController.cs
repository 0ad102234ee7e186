/*
 * Shows one month of stored roster attendance as a plain list, lets the user step between months,
 * and can sync the shown month from the server. The month field holds the first day of the shown
 * month; ShowMonth reads the stored calendar data under that month's "yyyy-MM" key and rebuilds
 * the list. Refresh runs the self-serve sync for that single month, and on success it calls
 * ShowMonth again.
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
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FenroLin.ViewControllers.Timezone
{
    /// <summary>
    /// The roster calendar, opened from the Calendar self-serve tile (SSModel): the attendance
    /// rows saved for one month, month by month; Refresh syncs the shown month and reloads it.
    /// </summary>
    [Activity(Label = "RosterViewController")]
    public class RosterViewController : CustomAppCompactActivity
    {
        SelfServe ss;
        /// <summary>
        /// Kept at day 1, so AddMonths(1) or AddMonths(-1) always lands on the first of the next or
        /// previous month.
        /// </summary>
        DateTime month = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        TextView monthText;
        ListView roster;
        ProgressBar loading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.roster_view);
            ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            monthText = FindViewById<TextView>(Resource.Id.tvRosterMonth);
            roster = FindViewById<ListView>(Resource.Id.lvRoster);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            FindViewById<Button>(Resource.Id.btnPrevMonth).Click += (s, e) => ShowMonth(month.AddMonths(-1));
            FindViewById<Button>(Resource.Id.btnNextMonth).Click += (s, e) => ShowMonth(month.AddMonths(1));
            FindViewById<Button>(Resource.Id.btnRefresh).Click += Refresh_Click;
            ShowMonth(month);
        }

        /// <summary>
        /// One row per entry of the month's CalendarData (a JSON array), its fields as "name: value".
        /// </summary>
        void ShowMonth(DateTime shown)
        {
            month = shown;
            // MMMM gives the month name in the device's current culture.
            monthText.Text = month.ToString("MMMM yyyy");
            // Reads only local storage; nothing is fetched here. For the seventh month of a year
            // the key is "<year>-07".
            var data = new RosterAttendance().GetRosterAttendanceOfYearMonth(month.ToString("yyyy-MM")).CalendarData;
            // Null or empty data gives an empty list. Each object entry becomes "name: value"
            // pairs joined by commas, so {"day":1,"shift":"A"} shows as "day: 1, shift: A"; other
            // entries show their JSON text.
            var rows = string.IsNullOrEmpty(data) ? new List<string>()
                : JArray.Parse(data).Select(d => d is JObject o ? string.Join(", ", o.Properties().Select(p => p.Name + ": " + p.Value)) : d.ToString()).ToList();
            roster.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, rows);
        }

        void Refresh_Click(object sender, EventArgs e)
        {
            // The range sent below is this month twice, as "yyyy-MM,yyyy-MM", so only the shown
            // month is synced.
            var yearMonth = month.ToString("yyyy-MM");
            var task = new SyncSSModulesTask();
            // month is read when the task succeeds, so if the user has stepped to another month
            // meanwhile, that month is the one reloaded; the progress bar follows the base class's
            // running-task count.
            task.StatusListener += (t, status) => OnTaskStatus(status, loading, () => ShowMonth(month));
            task.ExecuteinThreadPool(new PostRequestData { isSelfServeApps = 1 }, new Dictionary<string, object> { { "rosterRange", yearMonth + "," + yearMonth }, { "ssId", ss.SSId } });
        }
    }
}
