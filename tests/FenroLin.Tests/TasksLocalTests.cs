/*
 * Tests for background tasks that decide on their own whether to run from timestamps kept in
 * AppSettings, or that answer from locally saved tables. Each test seeds AppSettings or a SQLite
 * table, attaches a status recorder through Watch, runs the task, and checks the recorded
 * statuses, the task's Result, or the rows it changed. The constructor starts TasksDevice and
 * Dispose stops it, so every test gets its own device session. Tests in the "Device" collection
 * run one at a time, so they do not race over the shared settings and tables.
 */
using Android.App;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using MimeRo.Models;

namespace FenroLin.Tests
{
    [Collection("Device")]
    public class TasksLocalTests : IDisposable
    {
        public TasksLocalTests() => TasksDevice.Start();

        public void Dispose() => TasksDevice.Stop();

        /// <summary>
        /// Subscribes before the task runs and returns the list that the handler keeps filling. The
        /// caller can then read every status in firing order after the call returns, and an empty
        /// list means the task never reported anything.
        /// </summary>
        static List<CustomTaskStatus> Watch<T1, T2>(CustomTask<T1, T2> task)
        {
            var seen = new List<CustomTaskStatus>();
            task.StatusListener += (t, s) => seen.Add(s);
            return seen;
        }

        [Fact]
        public void DailyOnceTask_RunsOncePerDay_AndClosesWhenItsTasksAreDone()
        {
            // A run time of now means today's run is done, so ExecuteIfRequired must return
            // without firing even Started.
            AppSettings.PreviousDayOnceTaskExecutedTime = DateTime.Now;
            var closed = new DailyOnceTask();
            var closedSeen = Watch(closed);
            closed.ExecuteIfRequired(DateTime.Now);
            Assert.Empty(closedSeen);

            // Moving the daily time back a day opens the task. The other timestamps are set to
            // now, so the tasks it depends on count as already done today, and the run should go
            // straight from Started to Ended with Success.
            AppSettings.PreviousDayOnceTaskExecutedTime = DateTime.Now.AddDays(-1);
            AppSettings.PreviousAuthenticatedTime = DateTime.Now;
            AppSettings.PreviousBaseTablesTaskExecutedTime = DateTime.Now;
            AppSettings.PreviousSSModulesTime = DateTime.Now;
            AppSettings.PreviousSettingsTaskTime = DateTime.Now;
            var open = new DailyOnceTask();
            var openSeen = Watch(open);
            open.ExecuteIfRequired(DateTime.Now);

            Assert.Equal(new[] { CustomTaskStatus.Started, CustomTaskStatus.Ended }, openSeen);
            Assert.Equal(CustomTaskStatus.Success, open.Result.Status);
            // A fresh instance reads the settings again, so this shows that the run stored today's
            // time.
            Assert.False(new DailyOnceTask().isExecutionRequired());
        }

        [Fact]
        public void DownloadBaseTablesTask_RunsOncePerDay()
        {
            AppSettings.PreviousBaseTablesTaskExecutedTime = DateTime.Now;
            var closed = new DownloadBaseTablesTask();
            var closedSeen = Watch(closed);
            // ActId is only the payload the task is called with. The AppSettings time alone
            // decides whether it runs.
            closed.ExecuteIfRequired(new PostRequestData { ActId = 1 });
            Assert.Empty(closedSeen);

            AppSettings.PreviousBaseTablesTaskExecutedTime = DateTime.Now.AddDays(-1);
            var open = new DownloadBaseTablesTask();
            var openSeen = Watch(open);
            open.ExecuteIfRequired(new PostRequestData { ActId = 1 });
            Assert.Equal(CustomTaskStatus.Started, openSeen.First());
            Assert.Equal(CustomTaskStatus.Ended, openSeen.Last());
            // The run fires Started and Ended, but the task still reports that it is required, so
            // this run does not mark the day as done.
            Assert.True(open.isExecutionRequired());
        }

        [Fact]
        public void SyncSSModulesTask_RunsOncePerDay()
        {
            // Both timestamps are set together, and both are moved back a day below, so the closed
            // and open cases differ only by date.
            AppSettings.PreviousSSModulesTime = DateTime.Now;
            AppSettings.PreviousRosterAttendanceTaskTime = DateTime.Now;
            var closed = new SyncSSModulesTask();
            var closedSeen = Watch(closed);
            closed.ExecuteIfRequired(new PostRequestData { isSelfServeApps = 3 });
            Assert.Empty(closedSeen);

            AppSettings.PreviousSSModulesTime = DateTime.Now.AddDays(-1);
            AppSettings.PreviousRosterAttendanceTaskTime = DateTime.Now.AddDays(-1);
            var open = new SyncSSModulesTask();
            var openSeen = Watch(open);
            open.ExecuteIfRequired(new PostRequestData { isSelfServeApps = 3 });
            Assert.Equal(CustomTaskStatus.Started, openSeen.First());
            Assert.Equal(CustomTaskStatus.Ended, openSeen.Last());
        }

        [Fact]
        public void PullHTMLViewTask_ServesTodaysModuleWithoutARequest()
        {
            var modules = new SelfServeModules();
            // Module 30 was synced today and module 31 yesterday. With the device offline, only
            // the first can be served from the table.
            modules.SaveSelfServeModule(new SelfServeModules { SSId = 30, ModuleName = "Holidays", ModuleContent = "<table><tr><td>1 Jan</td></tr></table>", LastSyncDateTime = DateTime.Now });
            modules.SaveSelfServeModule(new SelfServeModules { SSId = 31, ModuleName = "Policies", ModuleContent = "<table></table>", LastSyncDateTime = DateTime.Now.AddDays(-1) });
            Device.IsConnected = false;

            var cached = new PullHTMLViewTask();
            var cachedSeen = Watch(cached);
            // "isRefresh" is 0, so the task may answer from the stored module content instead of
            // asking the server.
            cached.Execute(new UserActionedInfo(), new Dictionary<string, object> { { "SelfServeData", new SQLiteTables.SelfServe { SSId = 30 } }, { "isRefresh", 0 } });
            var stale = new PullHTMLViewTask();
            var staleSeen = Watch(stale);
            stale.Execute(new UserActionedInfo(), new Dictionary<string, object> { { "SelfServeData", new SQLiteTables.SelfServe { SSId = 31 } }, { "isRefresh", 0 } });

            Assert.Contains(CustomTaskStatus.Success, cachedSeen);
            Assert.Equal("<table><tr><td>1 Jan</td></tr></table>", cached.Result.Data);
            // The stale module would need a request, and with no connection the task reports
            // NoConectivity instead of serving yesterday's content.
            Assert.Contains(CustomTaskStatus.NoConectivity, staleSeen);
        }

        [Fact]
        public void SSDependencyControlsTask_FillsTheDropdownFromLocalData()
        {
            // ControlText and ControlValue are paired by position, so "Pune,Chennai" with
            // "PNQ,MAA" gives PNQ→Pune and MAA→Chennai. Office only matches when the parent City
            // has the value PNQ.
            new SSDependencyControls().SaveSSDependencyControls(new List<SSDependencyControls>
            {
                new SSDependencyControls { ControlId = 1, SSId = 5, ControlName = "City", ControlLoadFrom = "local", ControlText = "Pune,Chennai", ControlValue = "PNQ,MAA", ParentControlName = "parent", ParentControlValue = "" },
                new SSDependencyControls { ControlId = 2, SSId = 5, ControlName = "Office", ControlLoadFrom = "local", ControlText = "Hinjewadi,Kharadi", ControlValue = "HJ,KH", ParentControlName = "City", ParentControlValue = "PNQ" },
            });

            var city = new SSDependencyControlsTask();
            // Empty parent name and value select the top-level control. The key "contrlName" is
            // spelled as the task reads it.
            city.Execute(new UserActionedInfo(), new Dictionary<string, object> { { "contrlName", "City" }, { "parentCtrlName", "" }, { "parentCtrlVal", "" } });
            var office = new SSDependencyControlsTask();
            var officeSeen = Watch(office);
            office.Execute(new UserActionedInfo(), new Dictionary<string, object> { { "contrlName", "Office" }, { "parentCtrlName", "City" }, { "parentCtrlVal", "PNQ" } });

            Assert.Equal(new Dictionary<string, string> { { "PNQ", "Pune" }, { "MAA", "Chennai" } }, city.Result.Data);
            Assert.Equal(new Dictionary<string, string> { { "HJ", "Hinjewadi" }, { "KH", "Kharadi" } }, office.Result.Data);
            Assert.Contains(CustomTaskStatus.Success, officeSeen);
        }

        [Fact]
        public void PerformNSActionsTask_AppliesTheActionToTheCategorysTable()
        {
            // The same mapping id 501 exists in both the live table and the archive table, so the
            // assertions show which table the action touched.
            new NotificationsInfo().SaveNotificationsInfo(false, new List<NotificationsInfo> { new NotificationsInfo { NRIUMDeviceMappingId = 501, IsRead = 0 } });
            new NotificationsArchiveInfo().SaveNotificationsArchiveInfo(new NotificationsArchiveInfo { NRIUMDeviceMappingId = 501, IsRead = 0 });
            var task = new PerformNSActionsTask();
            // ContentFrom selects the NotificationsInfo table. Read should therefore set IsRead to
            // 1 there and leave the archive row at 0.
            task.Input = new AppRequestInputs { NRIUMDeviceMappingIds = new List<int> { 501 }, ContentFrom = (int)NotificationCategory.NotificationsInfo, IsReadOrUnread = (int)NotificationReadState.Read };

            task.PerformNsAction(NSActions.Read);

            Assert.Equal(1, new NotificationsInfo().GetAllDetailsOfNS<NotificationsInfo>(501).IsRead);
            Assert.Equal(0, new NotificationsArchiveInfo().GetAllDetailsOfNS<NotificationsArchiveInfo>(501).IsRead);
        }
    }
}
