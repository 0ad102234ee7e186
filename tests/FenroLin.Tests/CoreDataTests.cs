/*
 * Tests the app's SQLite-backed data layer on the device: schema, settings, account storage, the
 * notification stores, the self-serve catalogue and its dependency rules, and several cache
 * tables. Each test class calls CoreDevice.Fresh in its constructor, so each test starts from an
 * empty new data folder with no open connection and no cached account. Most classes then create
 * the schema with TablesStructure. CoreDevice.Ids reads mapping ids straight from a table to show
 * which rows a call kept, moved or flagged.
 */
using Android.App;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers.Notifications;
using MimeRo.Droid;
using MimeRo.Droid.Sqlite;
using MimeRo.Models;
using MimeRo.Utils;
using SQLite;

namespace FenroLin.Tests
{
    /// <summary>A freshly installed app: an empty data folder and no open database.</summary>
    static class CoreDevice
    {
        /// <summary>
        /// The order matters. The open connection is closed before the folder changes, so the next
        /// Connection opens in the new folder. ResetInstance drops the account cached from the
        /// previous folder.
        /// </summary>
        public static void Fresh()
        {
            Connection.Close();
            // A GUID in N format gives each test its own folder name, so no file from an earlier
            // test is seen.
            Device.DataDir = Path.Combine(Path.GetTempPath(), "fenrolin-core-" + Guid.NewGuid().ToString("N"));
            EmployeeData.ResetInstance();
        }

        /// <summary>
        /// Each read builds a new Connection and takes its SQLiteConnection.
        /// </summary>
        public static SQLiteConnection Db => new Connection().GetConnection;

        /// <summary>
        /// Reads only the mapping id column, sorted ascending, so the expected arrays are in id
        /// order. The where text is inserted as the SQL condition, and the default 1=1 matches
        /// every row.
        /// </summary>
        public static List<int> Ids(string table, string where = "1=1") =>
            Db.Query<NotificationMapId>("select NRIUMDeviceMappingId from [" + table + "] where " + where + " order by NRIUMDeviceMappingId").Select(x => x.NRIUMDeviceMappingId).ToList();
    }

    [Collection("Device")]
    public class CoreSchemaAndSettingsTests
    {
        public CoreSchemaAndSettingsTests() => CoreDevice.Fresh();

        /// <summary>
        /// Opens the file with its own connection, disposed on return, and lists table names in
        /// order, leaving out SQLite's internal sqlite_ tables.
        /// </summary>
        static List<string> TablesIn(string file)
        {
            using var db = new SQLiteConnection(file);
            return db.QueryScalars<string>("select name from sqlite_master where type='table' and name not like 'sqlite_%' order by name");
        }

        [Fact]
        public void TablesStructure_creates_the_schema_in_the_files_folder_and_drops_all_but_AppVersion()
        {
            var tables = new TablesStructure();
            tables.Create();
            // Create puts the database under Connection.DatabaseFileName in the files folder; 29
            // is the full table count.
            var file = Path.Combine(Device.Dir("files"), Connection.DatabaseFileName);
            var created = TablesIn(file);
            Assert.Equal(29, created.Count);
            Assert.Contains("NotificationsInfo", created);
            Assert.Contains("SSDependencyControls", created);
            Assert.Contains("AppVersion", created);

            // Drop removes every table except AppVersion.
            tables.Drop();
            Assert.Equal(new[] { "AppVersion" }, TablesIn(file));
        }

        [Fact]
        public void AppSettings_persist_in_the_data_folder_across_a_restart()
        {
            // The settings are written and the data folder is switched to a new empty one, where
            // they read their defaults: an archive cap of 50 and the token not sent. Switching
            // back restores the saved values, so they are stored under the data folder.
            var synced = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Local);
            AppSettings.MaxArchiveNSCount = 7;
            AppSettings.PushToken = "push-1";
            AppSettings.PushTokenSentStatus = true;
            AppSettings.PreviousDayOnceTaskExecutedTime = synced;
            var installed = Device.DataDir;

            Device.DataDir = Path.Combine(Path.GetTempPath(), "fenrolin-core-" + Guid.NewGuid().ToString("N"));
            Assert.Equal(50, AppSettings.MaxArchiveNSCount);
            Assert.False(AppSettings.PushTokenSentStatus);

            Device.DataDir = installed;
            Assert.Equal(7, AppSettings.MaxArchiveNSCount);
            Assert.Equal("push-1", AppSettings.PushToken);
            Assert.True(AppSettings.PushTokenSentStatus);
            Assert.Equal(synced, AppSettings.PreviousDayOnceTaskExecutedTime);
        }
    }

    [Collection("Device")]
    public class CoreAccountTests
    {
        public CoreAccountTests() => CoreDevice.Fresh();

        [Fact]
        public void Staff_account_is_saved_read_back_as_EmployeeData_and_deleted()
        {
            // A staff record whose password is stored encrypted; the read-back below decrypts it
            // again.
            var e = new EmployeeData
            {
                EmpId = "1001", EmpName = "Asha Rao", EmpDept = "IT", EmpEmailId = "asha@corp.example", EmpNTId = "asha",
                EmpDesignation = "Engineer", EmpCity = "Pune", EmpCountry = "IN", UserToken = "tok", FenroLinKey = "key",
                RegisterdDate = "2026-01-01", Domain = "CORP", EmpPwd = Crypto.SimpleEncryptWithPassword("secret"),
                SafeTraxAuthToken = "", SaveSafeTraxAuthResponse = "", EmpGeoId = 2, EmpLocalGeoId = 4, FenroLinId = 7,
                DeviceId = 3, ADStatus = 1, Level = "L6"
            };
            Assert.True(CredentialsStoreImplementation.SaveAccount(e));

            // GetInstance loads the saved account: IsEmployee is 1 for a staff save, and NonEmpId
            // reads back as an empty string.
            var read = EmployeeData.GetInstance();
            Assert.Equal(1, read.IsEmployee);
            Assert.Equal("asha", read.EmpNTId);
            Assert.Equal(7, read.FenroLinId);
            Assert.Equal(4, read.EmpLocalGeoId);
            Assert.Equal("L6", read.Level);
            Assert.Equal("secret", Crypto.SimpleDecryptWithPassword(read.EmpPwd));
            Assert.Equal("", read.NonEmpId);

            // After the delete no account exists. ResetInstance clears the cached copy so
            // GetInstance no longer shows it, and a second delete reports false.
            Assert.True(CredentialsStoreImplementation.DeleteAccount());
            Assert.False(CredentialsStoreImplementation.IsAccountExist());
            EmployeeData.ResetInstance();
            Assert.Null(EmployeeData.GetInstance().EmpNTId);
            Assert.False(CredentialsStoreImplementation.DeleteAccount());
        }

        [Fact]
        public void Non_staff_account_needs_login_id_and_password_and_reads_back_as_non_employee()
        {
            // With an empty NonEmpPwd the save is refused and nothing is stored.
            var v = new EmployeeData { NonEmpLoginId = "visitor@mail.example", NonEmpId = "88", NonEmpPwd = "", UserToken = "t", FenroLinKey = "k", ADStatus = 1 };
            Assert.False(CredentialsStoreImplementation.SaveNonEmployeeAccount(v));
            Assert.False(CredentialsStoreImplementation.IsAccountExist());

            v.NonEmpPwd = Crypto.SimpleEncryptWithPassword("pw");
            Assert.True(CredentialsStoreImplementation.SaveNonEmployeeAccount(v));
            // Read back through RetriveAccount: IsEmployee is 0, NonEmpId still parses to 88, and
            // EmpNTId is empty.
            var read = CredentialsStoreImplementation.RetriveAccount(Application.Context);
            Assert.Equal(0, read.IsEmployee);
            Assert.Equal(88, int.Parse(read.NonEmpId));
            Assert.Equal("visitor@mail.example", read.NonEmpLoginId);
            Assert.Equal("", read.EmpNTId);
        }
    }

    [Collection("Device")]
    public class CoreNotificationStoreTests
    {
        public CoreNotificationStoreTests()
        {
            CoreDevice.Fresh();
            new TablesStructure().Create();
        }

        /// <summary>
        /// Builds a notification row of any table type. Its mapping id is 100 + id and its creation
        /// time is daysOld days back; action 2 and app 5 apply unless given.
        /// </summary>
        static T Ns<T>(int id, int daysOld = 0, int actionId = 2, int appId = 5) where T : AbstractNotification, new() => new T
        {
            NotificationRequestId = id, NRIUMDeviceMappingId = 100 + id, CreatedAt = DateTime.Now.AddDays(-daysOld),
            ActionId = actionId, AppId = appId, AppImgFile = "Bulletin.png", NotificationSubject = "Subject " + id
        };

        [Fact]
        public void Count_caps_push_the_oldest_rows_from_ack_to_archive_to_trash_to_permanent_delete()
        {
            // The caps are set before any save so each save trims against them.
            AppSettings.MaxArchiveNSCount = 2;
            AppSettings.MaxTrashNSCount = 1;
            AppSettings.MaxAcknowledgementNSCount = 2;
            var archive = new NotificationsArchiveInfo();
            for (int id = 1; id <= 4; id++)
                archive.SaveNotificationsArchiveInfo(Ns<NotificationsArchiveInfo>(id));
            // With an archive cap of 2, saving ids 1 to 4 keeps the newest two, 103 and 104, and
            // moves the overflow to the trash.
            Assert.Equal(new[] { 103, 104 }, CoreDevice.Ids("NotificationsArchiveInfo"));
            // The trash cap of 1 pushes 101 on to permanent delete.
            Assert.Equal(new[] { 101 }, new NotificationsTrashInfo().GetAllPermenantDeletedFromTrashNotifications());

            var ack = new NotificationsAckInfo();
            // The acknowledgement cap is 2. Saving 105 and 106 and then 107 keeps 106 and 107 and
            // moves 105 into the archive.
            ack.SaveNotificationsAcknowledgements(true, new List<NotificationsAckInfo> { Ns<NotificationsAckInfo>(5), Ns<NotificationsAckInfo>(6) });
            ack.SaveNotificationsAcknowledgements(true, new List<NotificationsAckInfo> { Ns<NotificationsAckInfo>(7) });
            Assert.Equal(new[] { 106, 107 }, CoreDevice.Ids("NotificationsAckInfo"));
            // Receiving 105 pushes 103 from the archive into the trash, which in turn pushes 102
            // to permanent delete.
            Assert.Equal(new[] { 104, 105 }, CoreDevice.Ids("NotificationsArchiveInfo"));
            // Permanent delete is the IsPerminantDelete = 1 flag on rows that stay in the trash
            // table.
            Assert.Equal(new[] { 103 }, CoreDevice.Ids("NotificationsTrashInfo", "IsPerminantDelete = 0"));
            Assert.Equal(new[] { 101, 102 }, CoreDevice.Ids("NotificationsTrashInfo", "IsPerminantDelete = 1"));
        }

        [Fact]
        public void Read_unread_and_acknowledgement_flags_feed_the_pending_lists_filters_and_badge()
        {
            var inbox = new NotificationsInfo();
            // Three inbox rows with mapping ids 101 to 103; the third belongs to app 9.
            inbox.SaveNotificationsInfo(true, new List<NotificationsInfo> { Ns<NotificationsInfo>(1), Ns<NotificationsInfo>(2), Ns<NotificationsInfo>(3, appId: 9) });
            // Marks 101 and 102 read (1) and 103 unread (0). Each row waits in the matching
            // pending list until its Update call below clears it.
            inbox.ReadOrUnreadNS(new List<int> { 101, 102 }, 1);
            inbox.ReadOrUnreadNS(new List<int> { 103 }, 0);

            Assert.Equal(new[] { 101, 102 }, inbox.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(1));
            Assert.Equal(new[] { 103 }, inbox.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(0));
            inbox.UpdateOtherReadNotificationsInfoAcknowledgement(new List<int> { 101, 102 });
            inbox.UpdateOtherUnReadNotificationsInfoAcknowledgement(new List<int> { 103 });
            Assert.Empty(inbox.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(1));
            Assert.Empty(inbox.GetAllPendingOthersReadOrUnReadIdsAcknowledgements(0));

            // All three still await acknowledgement; acknowledging 101 leaves 102 and 103.
            Assert.Equal(3, inbox.GetAllPendingAcknowldgeNotificationsInfo().Count);
            inbox.UpdateNotificationsInfoAcknowledgement(new List<int> { 101 });
            Assert.Equal(new[] { 102, 103 }, inbox.GetAllPendingAcknowldgeNotificationsInfo().OrderBy(x => x));

            // Only 103 is unread, so the badge and the UNREAD filter both count 1.
            Assert.Equal(1, inbox.GetBadgeCount());
            var unread = FilterFactory.GetAllNotificationsOf(NotificationCategory.NotificationsInfo, Filter.UNREAD);
            Assert.Equal(1, inbox.GetFilterCounts(unread).ExisistingNsCount);
            // The app 5 filter counts 101 and 102, both read, so the unread count is zero.
            var app5 = new FilterSection { Category = NotificationCategory.NotificationsInfo, filter = Filter.None, AppId = 5 };
            var counts = inbox.GetFilterCounts(app5);
            Assert.Equal((2, 0), (counts.ExisistingNsCount, counts.UnReadNSCount));
            // Returns 1 when the row fits the filter: 103 is unread and 101 is not.
            Assert.Equal(1, inbox.NotificationIsValidInPresentFilter(unread, 103));
            Assert.Equal(0, inbox.NotificationIsValidInPresentFilter(unread, 101));

            var all = FilterFactory.GetAllNotificationsOf(NotificationCategory.NotificationsInfo, Filter.ALL);
            // The search string matches only the subject of 102.
            all.SearchString = "Subject 2";
            var rows = inbox.GetFilteredListViewNotifications<CustomListViewModel>(all);
            Assert.Equal(102, Assert.Single(rows).NRIUMDeviceMappingId);
        }

        [Fact]
        public void Purge_removes_old_rows_and_the_non_actionable_purge_keeps_approvals()
        {
            var inbox = new NotificationsInfo();
            // Row 1 is 40 days old with action 1, row 2 is 40 days old with the default action 2,
            // and row 3 is one day old.
            inbox.SaveNotificationsInfo(true, new List<NotificationsInfo> { Ns<NotificationsInfo>(1, daysOld: 40, actionId: 1), Ns<NotificationsInfo>(2, daysOld: 40), Ns<NotificationsInfo>(3, daysOld: 1) });

            // The non-actionable purge at 30 days removes 102 but keeps 101, the action-1 row.
            inbox.DeleteOldNonActionableNotifications(30);
            Assert.Equal(new[] { 101, 103 }, CoreDevice.Ids("NotificationsInfo"));
            // The full purge at 30 days then also removes 101.
            inbox.DeleteOldNotifications(30);
            Assert.Equal(new[] { 103 }, CoreDevice.Ids("NotificationsInfo"));
        }

        [Fact]
        public void An_archive_delete_reaches_the_notification_list_collection()
        {
            // Sets the app context and foreground flag used on the path to the list; the flag and
            // the filter are put back in finally.
            CustomApplication.AppContext = Application.Context;
            GlobalConstants.isAppInForeground = true;
            var list = NotificationsListView.GetNotifications();
            NotificationsListView.ResetNotifications();
            // An All-category filter lets the archive row sit in the list.
            list.Filter = FilterFactory.GetAllNotificationsOf(NotificationCategory.All, Filter.ALL);
            var archive = new NotificationsArchiveInfo();
            var row = Ns<NotificationsArchiveInfo>(1);
            archive.SaveNotificationsArchiveInfo(row);
            list.AddItem(row);
            try
            {
                archive.DeleteNotificationArchiveInfo(row);
                // The list empties some time after the delete, so the test polls every 20 ms for
                // up to 5 seconds.
                var until = DateTime.Now.AddSeconds(5);
                while (list.GetCount() > 0 && DateTime.Now < until)
                    Thread.Sleep(20);
                Assert.Equal(0, list.GetCount());
                // Deleting an archive row flags it for permanent delete; the row itself stays in
                // the table.
                Assert.Equal(new[] { 101 }, CoreDevice.Ids("NotificationsArchiveInfo", "IsPerminantDelete = 1"));
            }
            finally
            {
                GlobalConstants.isAppInForeground = false;
                list.Filter = FilterFactory.GetAllNotificationsOf(NotificationCategory.NotificationsInfo, Filter.ALL);
                // Waits for the UI to settle after the filter is restored, before the next test
                // runs.
                Device.WaitIdle();
            }
        }
    }
}

namespace FenroLin.Tests
{
    [Collection("Device")]
    public class CoreSelfServeTests
    {
        public CoreSelfServeTests()
        {
            CoreDevice.Fresh();
            new TablesStructure().Create();
        }

        /// <summary>
        /// Builds a self-serve row of either table type, named SS plus its id, with the given
        /// server order, geo and global flag.
        /// </summary>
        static T Ss<T>(int id, int order, int geo, int global = 0) where T : SelfServe, new() =>
            new T { SSId = id, SSName = "SS" + id, ServerOrderId = order, GeoId = geo, ShowToGlobalUser = global };

        [Fact]
        public void Catalogue_is_filtered_by_geo_ordered_by_rank_and_keeps_local_ranks_across_a_resync()
        {
            var ss = new SelfServe();
            // Five rows with different geos are saved.
            ss.SaveSelfServe(new List<SelfServe> { Ss<SelfServe>(1, 1, 2), Ss<SelfServe>(2, 2, 0), Ss<SelfServe>(3, 3, 4, 1), Ss<SelfServe>(4, 4, 4), Ss<SelfServe>(5, 5, 3) });
            // Of the five rows, the query for geos 2 and 4 returns only 1, 2 and 3, in that order.
            Assert.Equal(new[] { 1, 2, 3 }, ss.GetAllSelfServe(2, 4).Select(x => x.SSId));

            // UpdateLocalRank(5, 3) gives SS 3 a local rank of 5.
            ss.UpdateLocalRank(5, 3);
            Assert.Equal(5, ss.GetLocalRank(3));
            // The resync drops SS 2 and adds SS 6. SS 3 keeps its local rank of 5 and SS 6 gets 6,
            // and the list comes back as 6, 3, 1.
            ss.SaveSelfServe(new List<SelfServe> { Ss<SelfServe>(1, 1, 2), Ss<SelfServe>(3, 3, 4, 1), Ss<SelfServe>(6, 3, 2) });
            Assert.Equal(new[] { 6, 3, 1 }, ss.GetAllSelfServe(2, 4).Select(x => x.SSId));
            Assert.Equal(6, ss.GetLocalRank(6));

            var sub = new SubSelfServe();
            var items = new List<SubSelfServe> { Ss<SubSelfServe>(11, 1, 2), Ss<SubSelfServe>(12, 2, 3), Ss<SubSelfServe>(13, 3, 0) };
            items.ForEach(x => x.ParentSSId = 1);
            sub.SaveSubSelfServe(items);
            // Under parent 1, geos 2 and 4 give 11 (geo 2) and 13 (geo 0); 12, with geo 3, is left
            // out, and parent 2 has no items.
            Assert.Equal(new[] { 11, 13 }, sub.GetAllSubSelfServe(2, 4, 1).Select(x => x.SSId));
            Assert.Empty(sub.GetAllSubSelfServe(2, 4, 2));
        }

        [Fact]
        public void Dependent_dropdowns_follow_their_parent_rules_and_hide_WFH_by_level()
        {
            var rules = new SSDependencyControls();
            rules.SaveSSDependencyControls(new List<SSDependencyControls>
            {
                new SSDependencyControls { ControlId = 1, ControlName = "LeaveType", ControlLoadFrom = "local", ParentControlName = "parent", ControlText = "Casual,WFH", ControlValue = "CL,WFH" },
                new SSDependencyControls { ControlId = 2, ControlName = "Reason", ControlLoadFrom = "visible", ParentControlName = "LeaveType", ParentControlValue = "CL" },
                new SSDependencyControls { ControlId = 3, ControlName = "Days", ControlLoadFrom = "local", ParentControlName = "LeaveType", ParentControlValue = "CL", ControlText = "One,Two", ControlValue = "1,2" },
                new SSDependencyControls { ControlId = 4, ControlName = "Approver", ControlLoadFrom = "local", ParentControlName = "LeaveType", ParentControlValue = "service", ControlText = "Lead", ControlValue = "L" },
                new SSDependencyControls { ControlId = 5, ControlName = "Project", ControlLoadFrom = "service", ParentControlName = "parent" },
            });

            // LeaveType is found when asked for with the mandatory suffix, while Reason, a
            // visible-type child, is not found.
            Assert.True(rules.IsSSControlExists("LeaveTypemandatory"));
            Assert.False(rules.IsSSControlExists("Reason"));
            // Returns whether the data is local, plus the control id: LeaveType is local (id 1)
            // and Project loads from the service (id 5).
            Assert.Equal(Tuple.Create(true, 1), rules.IsControlDataAvailableLocally("LeaveType"));
            Assert.Equal(Tuple.Create(false, 5), rules.IsControlDataAvailableLocally("Project"));
            // Reason is visible for parent value CL and hidden for WFH.
            Assert.True(rules.ISChildControlVisibile("Reason", "LeaveTypemandatory", "CL"));
            Assert.False(rules.ISChildControlVisibile("Reason", "LeaveType", "WFH"));
            // Days loads locally for CL, and its comma-separated values and texts pair up into the
            // dictionary. For WFH the dictionary is empty.
            Assert.Equal(Tuple.Create("local", 3), rules.SSChildControlContentLoadType("Days", "LeaveType", "CL"));
            Assert.Equal(new Dictionary<string, string> { { "1", "One" }, { "2", "Two" } }, rules.GetSSChildControlDataFromLocal("Days", "LeaveType", "CL"));
            Assert.Empty(rules.GetSSChildControlDataFromLocal("Days", "LeaveType", "WFH"));

            // Approver, whose ParentControlValue is service, still resolves for parent value WFH,
            // both for its load type and its local data.
            Assert.Equal(Tuple.Create("local", 4), rules.SSChildControlContentLoadType("Approver", "LeaveType", "WFH"));
            Assert.Equal(4, rules.RetriveSSChildControlDataFromLocal("Approver", "LeaveType", "WFH").ControlId);
            Assert.Equal("Lead", rules.GetSSChildControlDataFromLocal("Approver", "LeaveType", "WFH")["L"]);

            // The LeaveType options depend on the saved staff level: L6 sees CL and WFH, and L2
            // sees only CL.
            SaveStaff("L6");
            Assert.Equal(new[] { "CL", "WFH" }, rules.GetSSParentControlDataFromLocal("LeaveType").Keys);
            SaveStaff("L2");
            Assert.Equal(new[] { "CL" }, rules.GetSSParentControlDataFromLocal("LeaveType").Keys);
        }

        /// <summary>
        /// Saves a minimal staff account of the given level and clears the cached EmployeeData, so
        /// the next read takes the new level.
        /// </summary>
        static void SaveStaff(string level)
        {
            Assert.True(CredentialsStoreImplementation.SaveAccount(new EmployeeData
            {
                EmpId = "1", EmpName = "N", EmpDept = "D", EmpEmailId = "e@x.example", EmpNTId = "n", EmpDesignation = "E", EmpCity = "C",
                EmpCountry = "IN", UserToken = "t", FenroLinKey = "k", RegisterdDate = "", Domain = "", EmpPwd = "", SafeTraxAuthToken = "",
                SaveSafeTraxAuthResponse = "", Level = level
            }));
            EmployeeData.ResetInstance();
        }
    }

    [Collection("Device")]
    public class CoreTableCacheTests
    {
        public CoreTableCacheTests()
        {
            CoreDevice.Fresh();
            new TablesStructure().Create();
        }

        [Fact]
        public void Version_theme_filter_and_application_tables_answer_the_start_and_settings_screens()
        {
            var installed = new AppVersion();
            // No installed-version row exists until one is saved, so the lookup returns null.
            Assert.Null(installed.GetUserPreferenceOfKey(AppVersion.InstalledAppVersion));
            new AppVersion { Key = AppVersion.InstalledAppVersion, Value = "4.15" }.SaveKey();
            Assert.Equal("4.15", installed.GetUserPreferenceOfKey(AppVersion.InstalledAppVersion).Value);

            new ThemeTable { Key = ThemeTable.ThemeColor, Value = "#112233" }.SaveKey();
            new ThemeTable { Key = ThemeTable.BannerImg, Value = "banner.png" }.SaveKey();
            // Saving a key again replaces its value and leaves other keys untouched.
            new ThemeTable { Key = ThemeTable.ThemeColor, Value = "#445566" }.SaveKey();
            Assert.Equal("#445566", new ThemeTable().GetUserPreferenceOfKey(ThemeTable.ThemeColor).Value);
            Assert.Equal("banner.png", new ThemeTable().GetUserPreferenceOfKey(ThemeTable.BannerImg).Value);

            var filters = new NotificationSettingFilter();
            filters.SaveNotificationsFilter(new NotificationSettingFilter { FilterId = 1, FilterText = "Apps", ParentVal = 0, IsToggled = 1 });
            filters.SaveNotificationsFilter(new NotificationSettingFilter { FilterId = 2, FilterText = "HR", ParentVal = 1, IsToggled = 0 });
            filters.SaveNotificationsFilter(new NotificationSettingFilter { FilterId = 3, FilterText = "IT", ParentVal = 1, IsToggled = 1 });
            Assert.Equal(1, filters.GetSettingsFilterCount());
            // Only the two filters whose ParentVal is 1 come back as sections, in the order saved.
            Assert.Equal(new[] { "HR", "IT" }, filters.GetSettingsFilterSectionsWhereParentValueIs(1).Select(x => x.FilterText));

            var apps = new Applications();
            apps.SaveApplications(new List<Applications> { new Applications { AppId = 5, AppName = "Leave" }, new Applications { AppId = 9, AppName = "Travel" } });
            Assert.Equal("Travel", apps.GetAppNameOf(9));
            Assert.Equal(2, apps.GetApplicationsCount());
            new NotificationsInfo().SaveNotificationInfo(new NotificationsInfo { NotificationRequestId = 1, NRIUMDeviceMappingId = 101, AppId = 9, AppImgFile = "t.png" });
            // Only app 9 has a stored notification, so only Travel is listed.
            Assert.Equal("Travel", Assert.Single(new NotificationsInfo().GetApplicationsOfDownloadedNS()).AppName);

            var modules = new SelfServeModules();
            // False before any save; a save stamped now counts as updated today.
            Assert.False(modules.IsSelfServeModuleContentUpdatedToday(7));
            modules.SaveSelfServeModule(new SelfServeModules { SSId = 7, ModuleName = "Roster", ModuleContent = "{}", LastSyncDateTime = DateTime.Now });
            Assert.True(modules.IsSelfServeModuleContentUpdatedToday(7));
            Assert.Equal("{}", modules.GetSelfServeModuleContent(7));
        }

        [Fact]
        public void Feature_caches_keep_roster_wfh_reminders_and_sos_contacts()
        {
            var roster = new RosterAttendance();
            roster.SaveRosterAttendanceData(new RosterAttendance { CalendarYearMonth = "2026-03", CalendarData = "{\"d\":1}", LastSyncDate = DateTime.Now });
            // The calendar data reads back wrapped in brackets as a JSON array, and a month with
            // no row gives an empty string.
            Assert.Equal("[{\"d\":1}]", roster.GetRosterAttendanceOfYearMonth("2026-03").CalendarData);
            Assert.Equal("", roster.GetRosterAttendanceOfYearMonth("2026-04").CalendarData);

            // WFHState is keyed by log type. After the delete, a fresh load gives
            // DateTime.MinValue's string as SubmitedDate.
            new WFHState(1) { SubmitedDate = "2026-03-04", Result = 1, Counter = 2 }.SaveState();
            Assert.Equal(2, new WFHState().GetByLogType(1).Counter);
            new WFHState(1).DeleteState();
            var fresh = new WFHState(1);
            fresh.LoadPreviousData();
            Assert.Equal(DateTime.MinValue.ToString(), fresh.SubmitedDate);

            new FenroLin.SQLiteTables.NewsEvents.RemindMe { NEId = 4, CalanderEventId = "cal-9" }.saveEvent();
            Assert.Equal("cal-9", new FenroLin.SQLiteTables.NewsEvents.RemindMe().getEventIdentifier(4));
            // Deleting by NEId removes the event, and its identifier then reads as empty.
            new FenroLin.SQLiteTables.NewsEvents.RemindMe { NEId = 4 }.deleteEvent();
            Assert.Equal("", new FenroLin.SQLiteTables.NewsEvents.RemindMe().getEventIdentifier(4));

            var sos = new SOSContacts();
            // There are no base contacts until InitBaseSOSContacts adds four; geo 1's contact is
            // HTML with a table until it is updated.
            Assert.Equal(0, sos.CheckBaseSOSExists());
            sos.InitBaseSOSContacts();
            Assert.Equal(4, sos.CheckBaseSOSExists());
            Assert.Contains("<table", sos.GetSOSContactByGeo(1));
            sos.UpdateSOSContactBySOSId(1, "<p>new</p>");
            Assert.Equal("<p>new</p>", sos.GetSOSContactByGeo(1));
        }

        [Fact]
        public void Cafe_feedback_entries_keep_their_own_rating_of_a_shared_question()
        {
            var questions = new FenroLin.SQLiteTables.CafteriaFeedback.CafeRatingData();
            // Both rows share rating id 3 and the question but differ in feed master id.
            questions.SaveQuestions(new List<FenroLin.SQLiteTables.CafteriaFeedback.CafeRatingData>
            {
                new FenroLin.SQLiteTables.CafteriaFeedback.CafeRatingData { CafeRatingId = 3, CafeCounterId = 1, CafeFeedMasterId = 1, RatingQuestion = "Taste", RatingCount = 4 },
                new FenroLin.SQLiteTables.CafteriaFeedback.CafeRatingData { CafeRatingId = 3, CafeCounterId = 1, CafeFeedMasterId = 2, RatingQuestion = "Taste", RatingCount = 2 }
            }, 1);
            // Each query by counter and master id returns its own rating, 4 or 2.
            Assert.Equal(4, questions.GetQuestionsListAdmin(1, 1).Single().RatingCount);
            Assert.Equal(2, questions.GetQuestionsListAdmin(1, 2).Single().RatingCount);
        }
    }
}
