/*
 * Drives the home screen on a simulated device in UI-level tests, from the splash launch through
 * the self-serve, news-and-events and settings tabs and a forced upgrade. The constructor runs
 * before each test: it resets the device, starts the tasks device and saves its account with geo
 * id 2, stores the installed app version and seeds six self-serve tiles; Dispose resets and stops
 * again. Tests tap, type and read the device's text rendering of the screen, then assert on what
 * is shown, on the activity on top and its intent extras, and that Device.Errors stays empty.
 * Server calls fail here, so the tests close the alerts these raise with DismissAlerts, which
 * checks each alert's text. All tests share the static Device, so they sit in the "Device" xUnit
 * collection and do not run in parallel with one another.
 */
using Android.App;
using FenroLin.NonAdherence;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers;
using FenroLin.ViewControllers.NewsEvents;
using FenroLin.ViewControllers.Selfserve;
using FenroLin.ViewControllers.Selfserve.WFH;
using MimeRo.Droid;
using MimeRo.Models;
using MimeRo.Models.NewsEvents;
using Newtonsoft.Json;

namespace FenroLin.Tests
{
    /// <summary>The home screen on a signed-in device holding the rows a sync leaves (DESIGN §6).</summary>
    [Collection("Device")]
    public class HomeTests : IDisposable
    {
        public HomeTests()
        {
            Device.Reset();
            var e = TasksDevice.Start();
            // The account's geo id is what the tile checks below depend on: tiles with geo 2 and
            // geo 0 are expected on screen, and the geo 9 tile ("Other country") is expected to be
            // absent.
            e.EmpGeoId = 2;
            CredentialsStoreImplementation.SaveAccount(e);
            EmployeeData.ResetInstance();
            new AppVersion { Key = AppVersion.InstalledAppVersion, Value = Constants.Configuration.AppVersion }.SaveKey();
            // No position and location enabled, so the work-from-home test sets both explicitly
            // before each tap.
            Device.Position = null;
            Device.LocationEnabled = true;
            // Six tiles, two with geo 0, three with geo 2 and one with geo 9, saved before every
            // test.
            new SelfServe().SaveSelfServe(new List<SelfServe>
            {
                Tile(11, "Payslips", "PayslipGua", 2),
                Tile(12, "IT Desk", "JIRAITDesk", 0),
                Tile(13, "Trip adherence", "NonAdherence", 2),
                Tile(14, "Work from home", "WFH", 2),
                Tile(15, "Leave planner", "LeavePlanner", 0),
                Tile(16, "Other country", "GetJSON", 9)
            });
        }

        /// <summary>
        /// Runs after each test so the next one starts from a reset device and a stopped tasks
        /// device.
        /// </summary>
        public void Dispose()
        {
            Device.Reset();
            TasksDevice.Stop();
        }

        /// <summary>
        /// Builds one tile row with ServerOrderId equal to the id; geo is the tile's GeoId.
        /// </summary>
        static SelfServe Tile(int id, string name, string type, int geo) =>
            new SelfServe { SSId = id, SSName = name, SSRequestType = type, GeoId = geo, ServerOrderId = id };

        /// <summary>Starts the app: the splash opens home; closes the failure alerts of home's hidden-address fetches.</summary>
        static LatestHomeViewController OpenHome(string alert = null)
        {
            // IsType both checks and casts, so the test fails if the splash leads anywhere but the
            // home screen.
            var home = Assert.IsType<LatestHomeViewController>(Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.Init.SplashView)));
            // The expected alert text defaults to ServerConnectivityIssue; the offline test passes
            // NoNetwork instead.
            DismissAlerts(alert ?? Constants.Text.ServerConnectivityIssue);
            return home;
        }

        static void DismissAlerts(string expected)
        {
            // Presses OK at most five times and only while an "[OK]" button shows, so with no
            // alert it returns at once and alerts that keep reappearing cannot loop forever.
            for (int i = 0; i < 5 && Device.Screen().Contains("[OK]"); i++)
            {
                // Each alert must carry the expected text, so an unexpected alert fails the test
                // instead of being dismissed silently.
                Assert.Contains(expected, Device.Screen());
                Device.PressDialogButton("OK");
            }
        }

        [Fact]
        public void SelfServeTab_ShowsTheGeosTiles_ReloadsWhenFocused_AndATapOpensItsScreenWithSSModel()
        {
            OpenHome();
            Device.Tap("Self Serve");
            var screen = Device.Screen();
            Assert.Contains("Payslips", screen);
            Assert.Contains("IT Desk", screen);
            Assert.DoesNotContain("Other country", screen);

            // Replaces the saved tile set: IT Desk is dropped and Gallery is added.
            new SelfServe().SaveSelfServe(new List<SelfServe> { Tile(11, "Payslips", "PayslipGua", 2), Tile(13, "Trip adherence", "NonAdherence", 2), Tile(17, "Gallery", "Gallery", 2) });
            // With DataUpdated set, switching to Home and back refocuses the tab, which must
            // reload the new set.
            SelfServeDashBoardView.DataUpdated = true;
            Device.Tap("Home");
            Device.Tap("Self Serve");
            screen = Device.Screen();
            Assert.Contains("Gallery", screen);
            Assert.DoesNotContain("IT Desk", screen);

            Device.Tap("Trip adherence");
            var opened = Assert.IsType<NonAdherenceDetailViewController>(Device.TopActivity);
            // The tapped tile's row travels as JSON in the "SSModel" extra; SSId 13 proves it is
            // the Trip adherence row.
            Assert.Equal(13, JsonConvert.DeserializeObject<SelfServe>(opened.Intent.GetStringExtra("SSModel")).SSId);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void NewsAndEvents_ShowTheirItems_AndAnEmptyResultShowsTheEmptyState()
        {
            // Offline, home's fetches raise NoNetwork alerts and the lists start empty, showing
            // the empty-state text.
            Device.IsConnected = false;
            var home = OpenHome(Constants.Text.NoNetwork);
            Assert.Contains(Constants.Text.NoNewsEventsFound, Device.Screen());

            // Single also asserts that exactly one news-and-events fragment is attached.
            var ne = home.SupportFragmentManager.Fragments.OfType<NewsEventsListViewController>().Single();
            // Feeds the list on the UI thread: the Type_Id 1 item is expected in rv_news and the
            // Type_Id 2 item in rv_events, one item each.
            Device.Ui(() => ne.FilterByID(new List<NEMainInfo>
            {
                new NEMainInfo { NE_Id = 1, Type_Id = 1, NETitle = "Town hall", NEStartedOn = "2026-03-07" },
                new NEMainInfo { NE_Id = 2, Type_Id = 2, NETitle = "Hackathon", NELocation = "Pune", NEStartedOn = "2026-04-01" }
            }));
            // Lets the queued UI work finish before the screen is read.
            Device.WaitIdle();
            var screen = Device.Screen();
            Assert.Contains("#rv_news RecyclerView (1 items)", screen);
            Assert.Contains("Town hall", screen);
            Assert.Contains("#rv_events RecyclerView (1 items)", screen);
            Assert.Contains("Pune", screen);

            Device.Tap("Town hall");
            Assert.IsType<DetailsViewController>(Device.TopActivity);
            // The details screen receives the tapped item as JSON in the "selectedEvent" extra.
            Assert.Equal(1, JsonConvert.DeserializeObject<NEMainInfo>(Device.TopActivity.Intent.GetStringExtra("selectedEvent")).NE_Id);
            // Opening details and returning to home each raise NoNetwork alerts while offline.
            DismissAlerts(Constants.Text.NoNetwork);
            Device.Back();
            DismissAlerts(Constants.Text.NoNetwork);
            Assert.Contains("Town hall", Device.Screen());
            // The fed items survive the round trip, so the empty-state text stays hidden.
            Assert.DoesNotContain(Constants.Text.NoNewsEventsFound, Device.Screen());

            // Pulling to refresh while offline shows NoNetwork, and after OK the layout must not
            // be left in its "(refreshing)" state.
            Device.Pick("swipe_refresh_layout", 0);
            Assert.Contains(Constants.Text.NoNetwork, Device.Screen());
            Device.PressDialogButton("OK");
            Assert.DoesNotContain("(refreshing)", Device.Screen());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void WFHCheck_AsksForLocationServiceOrSendsThePosition_AndLeavePlannerOpensItsPage()
        {
            OpenHome();
            Device.Tap("Self Serve");
            // With location off, the tile asks to enable the location service, and "Settings" must
            // start the system location-source settings intent.
            Device.LocationEnabled = false;
            Device.Tap("Work from home");
            Assert.Contains(Constants.Text.WFHLocationServiceEnable, Device.Screen());
            Device.PressDialogButton("Settings");
            Assert.Contains(Device.ExternalIntents, i => i.Action == Android.Provider.Settings.ActionLocationSourceSettings);

            Device.LocationEnabled = true;
            // With a position set, the tap sends it; the server call fails, yet LastLocation
            // already holds latitude 18.52.
            Device.Position = (18.52, 73.85);
            Device.Tap("Work from home");
            Assert.Contains(Constants.Text.ServerConnectivityIssue, Device.Screen());
            Assert.Equal(18.52, SelfServeDashBoardView.userLocation.LastLocation.latitude);
            Device.PressDialogButton("OK");
            // After OK, the home screen stays on top rather than a work-from-home screen.
            Assert.IsType<LatestHomeViewController>(Device.TopActivity);

            Device.Tap("Leave planner");
            var web = Assert.IsType<WebViewActivity>(Device.TopActivity);
            // The Leave planner tile opens a web view whose "url" extra begins with the live
            // leave-planner address.
            Assert.StartsWith(Constants.URLS.LeavePlannerLiveURL, web.Intent.GetStringExtra("url"));
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void SettingsTab_ShowsTheStoredProfileAndNotificationSettings()
        {
            var filter = new NotificationSettingFilter();
            // One filter row saved with IsToggled 1 before launch, so the settings tab must render
            // it checked as "[x]".
            filter.SaveNotificationsFilter(new NotificationSettingFilter { FilterId = 1, FilterText = "Approvals", ParentVal = 0, IsToggled = 1 });
            OpenHome();
            Device.Tap("Settings");
            var screen = Device.Screen();
            Assert.Contains("Asha Rao", screen);
            Assert.Contains("Employee ID: 1001", screen);
            Assert.Contains("asha@corp-two.example", screen);
            // All three limits show 50 when none has been changed.
            Assert.Contains("Notification limits [50,50,50]", screen);
            Assert.Contains("\"Approvals\" [x]", screen);

            // Tapping the toggle tries to save it; the call fails and the toggle must still read
            // checked afterwards.
            Device.Tap("Approvals");
            Assert.Contains(Constants.Text.ServerConnectivityIssue, Device.Screen());
            Device.PressDialogButton("OK");
            Assert.Contains("\"Approvals\" [x]", Device.Screen());
            Assert.Empty(Device.Errors);
        }

        /// <summary>Notes each limit the app writes for the server (whose address is hidden) and writes it as it would be.</summary>
        class SentLimits : JsonConverter<NotificationSettingLimit>
        {
            /// <summary>
            /// The lock guards the list against serializations that run at the same time.
            /// </summary>
            public readonly List<(int Id, int Number)> Limits = new();
            /// <summary>
            /// CanRead false makes Json.NET use this converter only for writing, so ReadJson is
            /// never reached.
            /// </summary>
            public override bool CanRead => false;
            public override NotificationSettingLimit ReadJson(JsonReader reader, Type type, NotificationSettingLimit existing, bool hasExisting, JsonSerializer serializer) => throw new NotSupportedException();
            public override void WriteJson(JsonWriter writer, NotificationSettingLimit value, JsonSerializer serializer)
            {
                lock (Limits) Limits.Add((value.LimitId, value.LimitNumber));
                // Serializes with a fresh JsonSerializer instead of the passed one, which holds
                // this converter and would call it again on the same value without end.
                Newtonsoft.Json.Linq.JObject.FromObject(value, new JsonSerializer()).WriteTo(writer);
            }
        }

        [Fact]
        public void SettingsLimits_GoUnderTheServersLimitIds_4Acknowledgement2Archive3Trash()
        {
            var sent = new SentLimits();
            // DefaultSettings is global: every JsonConvert call without its own settings goes
            // through it, so each limit the app serializes during the test is recorded.
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings { Converters = { sent } };
            try
            {
                OpenHome();
                Device.Tap("Settings");
                Device.Type("settings_limit_ack", "40");
                Device.Type("settings_limit_archive", "60");
                Device.Type("settings_limit_trash", "70");
                Device.Tap("settings_limit_update");
                DismissAlerts(Constants.Text.ServerConnectivityIssue);
                // Sorted by id: archive 60 goes out as id 2, trash 70 as id 3 and acknowledgement
                // 40 as id 4, so the fields do not map to ids in screen order.
                Assert.Equal(new[] { (2, 60), (3, 70), (4, 40) }, sent.Limits.OrderBy(l => l.Id));
            }
            finally
            {
                // Cleared in finally so the converter cannot reach other tests, even when an
                // assertion fails.
                JsonConvert.DefaultSettings = null;
            }
        }

        [Fact]
        public void ForcedUpgradeLeftBySignIn_BlocksHome_UntilItsButtonClosesTheApp()
        {
            // The static force-upgrade settings are set before launch, as a sign-in would leave
            // them.
            AppSettings.ShouldForceUpgrade = true;
            AppSettings.ForceUpgradeMsg = "Please install version 5.0";
            AppSettings.ForceUpgradeMsgButtonText = "Update now";
            Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.Init.SplashView));
            Assert.Contains("Please install version 5.0", Device.Screen());
            // Back does not close the upgrade prompt; its "[Update now]" button is still shown.
            Device.Back();
            Assert.Contains("[Update now]", Device.Screen());
            // Up to three presses until no activity is on top; an ArgumentException from
            // PressDialogButton is taken as no "Update now" button, and OK is pressed instead.
            for (int i = 0; i < 3 && Device.TopActivity != null; i++)
                try { Device.PressDialogButton("Update now"); } catch (ArgumentException) { Device.PressDialogButton("OK"); }
            Assert.Null(Device.TopActivity);
        }
    }
}
