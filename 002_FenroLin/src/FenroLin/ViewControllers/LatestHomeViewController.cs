/*
 * Runs the signed-in home screen with four tabs, whose layout containers are switched by
 * visibility rather than by replacing fragments. OnCreate labels the tabs, wires each one to
 * SelectTab by its index, and attaches the news and self-serve fragments once. Choosing Settings
 * fills the profile, limit and filter views through ShowSettings. The filter toggles and the limit
 * button start background tasks, and each task reports back to SettingsTask_StatusListener. When a
 * task ends, that listener rebuilds the settings views. OnResume and OnPause keep the static
 * AppVersionValidator.Host pointing at this screen only while it is in the foreground.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Constants;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.ViewControllers.NewsEvents;
using FenroLin.ViewControllers.Notifications;
using FenroLin.ViewControllers.Selfserve;
using FenroLin.ViewControllers.Settings;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;

namespace FenroLin.ViewControllers
{
    /// <summary>
    /// The home screen of a signed-in user: the tabs Home (news and events), Self Serve,
    /// NOTIFICATIONS and Settings. Choosing Self Serve raises SSTabFocused; NOTIFICATIONS opens
    /// the notification list with its filter drawer.
    /// </summary>
    [Activity(Label = "LatestHomeViewController")]
    public class LatestHomeViewController : CustomAppCompactActivity
    {
        /// <summary>
        /// Raised with no arguments from SelectTab, only after the Self Serve container has been
        /// made visible and its tab marked selected.
        /// </summary>
        public event Action SSTabFocused;

        /// <summary>
        /// tabs and containers are parallel arrays in which each position is one tab: 0 home, 1
        /// self serve, 2 notifications, 3 settings. SelectTab and the index constants below rely on
        /// both arrays keeping this order.
        /// </summary>
        private readonly int[] tabs = { Resource.Id.tab_home, Resource.Id.tab_selfserve, Resource.Id.tab_notifications, Resource.Id.tab_settings };
        private readonly int[] containers = { Resource.Id.tab_home_container, Resource.Id.tab_selfserve_container, Resource.Id.tab_notifications_container, Resource.Id.tab_settings_container };
        private const int SelfServeTabIndex = 1, NotificationsTabIndex = 2, SettingsTabIndex = 3;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.latest_home);
            Title = Text.HomeScreenTitle;
            // The titles follow the same order as tabs. i is copied into index because a for loop
            // shares one variable across iterations, so every lambda would otherwise see its final
            // value of 4.
            string[] titles = { Text.NewsEventsTab, Text.SelfServeTab, Text.NotificationsTab, Text.SettingsTab };
            for (int i = 0; i < tabs.Length; i++)
            {
                int index = i;
                var tab = FindViewById<TextView>(tabs[i]);
                tab.Text = titles[i];
                tab.Click += (s, e) => SelectTab(index);
            }
            // Only the home and self-serve containers get fragments. Settings uses views already
            // in the layout, which ShowSettings fills, and notifications opens its own activity.
            SupportFragmentManager.BeginTransaction()
                .Add(Resource.Id.tab_home_container, new NewsEventsListViewController())
                .Add(Resource.Id.tab_selfserve_container, new SelfServeDashBoardView())
                .Commit();
            FindViewById<Button>(Resource.Id.settings_limit_update).Click += SettingsLimitUpdate_Click;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // The static host is set on every resume so AppVersionValidator has the screen that is
            // currently showing.
            AppVersionValidator.Host = this;
        }

        protected override void OnPause()
        {
            base.OnPause();
            // The host is cleared only if it still points at this screen, so a host set by another
            // screen is left in place.
            if (AppVersionValidator.Host == this)
                AppVersionValidator.Host = null;
        }

        private void SelectTab(int index)
        {
            // Notifications changes no container. It opens its own activity and returns, so the
            // tab selected before stays visible and selected.
            if (index == NotificationsTabIndex)
            {
                StartActivity(typeof(NotificationsListActivity));
                return;
            }
            // Shows only the chosen container and marks only its tab as selected. For example,
            // index 3 makes the settings container Visible and sets the other three to Gone.
            for (int i = 0; i < containers.Length; i++)
            {
                FindViewById(containers[i]).Visibility = i == index ? ViewStates.Visible : ViewStates.Gone;
                FindViewById<TextView>(tabs[i]).Selected = i == index;
            }
            // After the layout switch, Self Serve raises the event and Settings refreshes its
            // views. Home needs nothing more.
            if (index == SelfServeTabIndex)
                SSTabFocused?.Invoke();
            else if (index == SettingsTabIndex)
                ShowSettings();
        }

        #region Settings
        /// <summary>
        /// The profile of the stored account and the notification settings, with a switch per
        /// notification filter section and the three notification limits.
        /// </summary>
        private void ShowSettings()
        {
            // New profile and settings objects are created on every call, so a rebuild after a
            // task reads current values.
            var profile = new ProfileViewController();
            var settings = new SettingsView();
            FindViewById<TextView>(Resource.Id.profile_name).Text = profile.Name;
            FindViewById<TextView>(Resource.Id.profile_empid).Text = "Employee ID: " + profile.EMPID;
            FindViewById<TextView>(Resource.Id.profile_ntid).Text = "NT ID: " + profile.NTID;
            FindViewById<TextView>(Resource.Id.profile_email).Text = profile.EmailID;
            FindViewById<TextView>(Resource.Id.profile_dept).Text = profile.Dept;
            FindViewById<TextView>(Resource.Id.profile_registered).Text = "Registered on: " + profile.RegisteredOn;
            FindViewById<TextView>(Resource.Id.settings_version).Text = "Version" + settings.Version;
            FindViewById<TextView>(Resource.Id.settings_ns_limit).Text = "Notification limits " + settings.NSLimit;
            FindViewById<TextView>(Resource.Id.settings_ns_filter).Text = "Filters off " + settings.NSFilter;
            FindViewById<TextView>(Resource.Id.settings_ns_archival).Text = "Archival " + settings.NSArchival;
            FindViewById<TextView>(Resource.Id.settings_last_sync).Text = "Last sync: " + settings.LastSyncTime;
            // The edit boxes start at the stored limits. SettingsLimitUpdate_Click compares its
            // input against these same AppSettings values.
            FindViewById<EditText>(Resource.Id.settings_limit_ack).Text = AppSettings.MaxAcknowledgementNSCount.ToString();
            FindViewById<EditText>(Resource.Id.settings_limit_archive).Text = AppSettings.MaxArchiveNSCount.ToString();
            FindViewById<EditText>(Resource.Id.settings_limit_trash).Text = AppSettings.MaxTrashNSCount.ToString();

            var filters = FindViewById<LinearLayout>(Resource.Id.settings_filters);
            // Cleared first because ShowSettings runs again after every settings task ends.
            // Without this, the toggles would be added again each time.
            filters.RemoveAllViews();
            foreach (var section in new NotificationSettingFilter().GetSettingsFilterSectionsWhereParentValueIs(0))
            {
                // Checked is set in the initializer, before the handler is attached, so building
                // the list starts no task.
                var toggle = new CheckBox(this) { Text = section.FilterText, Checked = section.IsToggled == 1 };
                toggle.CheckedChange += (s, e) =>
                {
                    // The section is updated in place, then sent alone in a one-item list. Its
                    // status goes to the shared listener, which shows loading, alerts and finally
                    // rebuilds the settings views.
                    section.IsToggled = e.IsChecked ? 1 : 0;
                    var task = new SettingsFilterTask();
                    task.StatusListener += SettingsTask_StatusListener;
                    task.ExecuteinThreadPool(new NotificationSettingFilter { UpdatedFiltersList = new List<NotificationSettingFilter> { section } });
                };
                filters.AddView(toggle);
            }
        }

        /// <summary>
        /// Sends the acknowledgement, archive and trash limits (NSLimit's order) under the server's
        /// limit ids 4, 2 and 3, as SyncSettingsTask reads them, within the ranges Configuration
        /// gives; each accepted one is stored.
        /// </summary>
        private void SettingsLimitUpdate_Click(object sender, EventArgs e)
        {
            // fields, current and limitIds line up by position. For example, if the archive box
            // reads 50 and MaxArchiveNSCount is 50, that field is skipped. If the trash box
            // changes to 80 and 80 is in range, a task is sent with LimitId 3 and LimitNumber 80.
            int[] fields = { Resource.Id.settings_limit_ack, Resource.Id.settings_limit_archive, Resource.Id.settings_limit_trash };
            int[] current = { AppSettings.MaxAcknowledgementNSCount, AppSettings.MaxArchiveNSCount, AppSettings.MaxTrashNSCount };
            int[] limitIds = { 4, 2, 3 };
            for (int i = 0; i < fields.Length; i++)
            {
                // A value is accepted only if it parses as an int and MinNS <= limit <=
                // MaxTrashArchiveNS. At the first field that fails, an alert is shown and the loop
                // stops.
                if (!int.TryParse(FindViewById<EditText>(fields[i]).Text, out int limit) || limit < Configuration.MinNS || limit > Configuration.MaxTrashArchiveNS)
                {
                    CustomAlert.ShowSimpleAlert(this, Text.TrashArchiveNSMaxMinCrossed, null);
                    return;
                }
                // An unchanged value sends nothing, so pressing the button with no edits starts no
                // task.
                if (limit == current[i])
                    continue;
                // limitId and limit are declared inside the loop body, so each listener captures
                // the values of its own field.
                int limitId = limitIds[i];
                var task = new SettingsLimitTask();
                task.StatusListener += (t, status) =>
                {
                    // The limit is stored only on Success. Every status is then forwarded, so each
                    // changed field gets its own loading cycle and alert.
                    if (status == CustomTaskStatus.Success)
                    {
                        // The final else handles limit id 3, which is trash.
                        if (limitId == 4) AppSettings.MaxAcknowledgementNSCount = limit;
                        else if (limitId == 2) AppSettings.MaxArchiveNSCount = limit;
                        else AppSettings.MaxTrashNSCount = limit;
                    }
                    SettingsTask_StatusListener(null, status);
                };
                task.ExecuteinThreadPool(new NotificationSettingLimit { LimitId = limitId, LimitNumber = limit });
            }
        }

        /// <summary>
        /// Started shows the loading view and Ended hides it and rebuilds the settings views.
        /// Success and SuccessFailed show alerts, and any other status shows a failure alert.
        /// </summary>
        private void SettingsTask_StatusListener(object task, CustomTaskStatus status)
        {
            switch (status)
            {
                case CustomTaskStatus.Started:
                    RunOnUiThread(() => FindViewById(Resource.Id.settings_loading).Visibility = ViewStates.Visible);
                    break;
                case CustomTaskStatus.Ended:
                    // The rebuild reads AppSettings again, so the limit boxes show whatever values
                    // were stored on Success.
                    RunOnUiThread(ShowSettingsAfterTask);
                    break;
                case CustomTaskStatus.Success:
                    CustomAlert.ShowSimpleAlert(this, Text.SettingsFilterSuccess, null);
                    break;
                case CustomTaskStatus.SuccessFailed:
                    CustomAlert.ShowSimpleAlert(this, Text.SettingsFilterFail, null);
                    break;
                default:
                    CustomAlert.ShowFailure(this, status);
                    break;
            }
        }

        private void ShowSettingsAfterTask()
        {
            FindViewById(Resource.Id.settings_loading).Visibility = ViewStates.Gone;
            ShowSettings();
        }
        #endregion
    }
}
