/*
 * Tests that drive the meeting-room, asset, cafeteria and speed-test screens through Device calls
 * (tap, type, pick, dialog button) and check the text that Device.Screen returns. Each test seeds
 * the local tables first, then opens or launches a screen, then acts and asserts. The "Device"
 * collection keeps these tests from running in parallel with other tests of that collection,
 * because they share one device. The helpers build on each other: OpenMeetings seeds rooms and an
 * employee before opening the screen, and FillBooking adds a date, room, slot, invitee and scope
 * so a test only has to send.
 */
using Android.App;
using Android.OS;
using FenroLin.Models.AssetManagement;
using FenroLin.SQLiteTables;
using FenroLin.SQLiteTables.CafteriaFeedback;
using FenroLin.SQLiteTables.ScheduleMeeting;
using FenroLin.Tasks.ScheduleMeeting;
using FenroLin.ViewControllers.CafteriaFeedback;
using FenroLin.ViewControllers.RealTimeCameras;
using FenroLin.ViewControllers.ScheduleMeeting;
using FenroLin.ViewControllers.Selfserve.AssetManagement;
using MimeRo.Droid;
using MimeRo.Models;
using Newtonsoft.Json;
using static Constants.Text;
using static FenroLin.Tests.TasksDevice;

namespace FenroLin.Tests
{
    /// <summary>Meeting rooms, assets, cafeteria and speed-test screens on a signed-in, synced device (DESIGN §6).</summary>
    [Collection("Device")]
    public class MeetingRoomsTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so the reset and TasksDevice.Start run before
        /// each test.
        /// </summary>
        public MeetingRoomsTests()
        {
            Device.Reset();
            TasksDevice.Start();
        }

        /// <summary>
        /// Runs after each test, pass or fail, so the next test starts from a reset device with
        /// TasksDevice stopped.
        /// </summary>
        public void Dispose()
        {
            Device.Reset();
            TasksDevice.Stop();
        }

        /// <summary>Rooms and employees as a sync leaves them; rooms are named for the test so the Exchange calendars stay apart.</summary>
        static ScheduleMettingViewController OpenMeetings(string tag)
        {
            // The tag goes into names and addresses: tag "b" gives "Vega b" at
            // vega.b@corp-two.example. Orion is seeded first, and the tests treat room index 1 as
            // Vega.
            new MeetingRooms().Add(new List<MeetingRooms> { new MeetingRooms { Name = "Orion " + tag, Address = "orion." + tag + "@corp-two.example" }, new MeetingRooms { Name = "Vega " + tag, Address = "vega." + tag + "@corp-two.example" } });
            // Ravi's email also carries the tag, which is why the meeting test expects
            // ravi.b@corp-two.example in the invitee row.
            new ChatEmployeeInfo().InsertEmployees(new List<ChatEmployeeInfo> { new ChatEmployeeInfo { FenroLinId = 11, EmpId = "11", EmpName = "Ravi Kumar", EmpEmail = "ravi." + tag + "@corp-two.example" } });
            // The seeding has to come before opening, so the screen sees these rows.
            return (ScheduleMettingViewController)Open<ScheduleMettingViewController>();
        }

        static void PickDate(DateTime date)
        {
            Device.Tap("tvMeetingDate");
            // The date is typed as yyyy-MM-dd into the picker and confirmed with OK, as a user
            // would do.
            Device.Type("DatePicker", date.ToString("yyyy-MM-dd"));
            Device.PressDialogButton("OK");
        }

        /// <summary>Chooses the first room's 10 AM slot on the day with Ravi invited and a scope, short of sending it.</summary>
        static void FillBooking(string tag, DateTime day)
        {
            OpenMeetings(tag);
            PickDate(day);
            Device.Pick("lvRooms", 0);
            // There are 48 half-hour slots a day, so index 20 starts 20 × 30 min = 10:00, which is
            // the 10 AM in the summary.
            Device.Pick("lvSlots", 20);
            Device.Tap("btnAddInvitee");
            Device.PressDialogButton("Ravi Kumar");
            Device.Type("txtScope", "Budget");
        }

        /// <summary>
        /// For 10:00 this gives the text "\"10:00 AM - 10:30 AM" with only the opening quote.
        /// Callers append " Booked …" or a closing quote to match one whole list row.
        /// </summary>
        static string Slot(DateTime start) => "\"" + start.ToString("hh:mm tt") + " - " + start.AddMinutes(30).ToString("hh:mm tt");

        [Fact]
        public void MeetingScreen_ListsTheRooms_AndFiltersThemByName()
        {
            OpenMeetings("a");
            var screen = Device.Screen();
            // Both seeded rooms are listed before any filter is applied.
            Assert.Contains("#lvRooms ListView (2 items)", screen);
            Assert.Contains("\"Orion a\"", screen);

            // "VEG" in capitals still matches "Vega a", so the assertions show that the filter
            // ignores case.
            Device.Type("txtRoomSearch", "VEG");

            screen = Device.Screen();
            Assert.Contains("#lvRooms ListView (1 items)", screen);
            Assert.Contains("\"Vega a\"", screen);
            Assert.DoesNotContain("\"Orion a\"", screen);
        }

        [Fact]
        public void MeetingScreen_ShowsSlots_ChecksInvitees_BooksASlot_ThenRefusesIt()
        {
            var day = new DateTime(2030, 4, 8);
            OpenMeetings("b");
            PickDate(day);
            // The far-off date has no bookings, so the empty message shows before a room is
            // picked.
            Assert.Contains(NoMeetingsFound, Device.Screen());
            Device.Pick("lvRooms", 1);
            // 24 hours in 30-minute slots make 48 rows.
            Assert.Contains("#lvSlots ListView (48 items)", Device.Screen());
            Device.Pick("lvSlots", 20);
            Device.Type("txtInviteeSearch", "ravi");
            Device.Tap("btnAddInvitee");
            Device.PressDialogButton("Ravi Kumar");
            // Ravi shows as Available because nothing is booked at 10:00 yet.
            Assert.Contains("\"Ravi Kumar ravi.b@corp-two.example Available\"", Device.Screen());
            Device.Type("txtScope", "Quarterly plan");

            Device.Tap("btnSendInvite");

            Alert(MeetinInvitationCreatedSuccess);
            var screen = Device.Screen();
            // After sending, the 10:00 row shows Booked with the scope. The 10:30 row ends right
            // after its time range, so it is free, and a separate row lists the meeting from 10:00
            // to 10:30.
            Assert.Contains(Slot(day.AddHours(10)) + " Booked Quarterly plan\"", screen);
            Assert.Contains(Slot(day.AddHours(10.5)) + "\"", screen);
            Assert.Contains("\"" + day.AddHours(10).ToString("hh:mm tt") + " - " + day.AddHours(10.5).ToString("hh:mm tt") + " Quarterly plan\"", screen);
            // Picking the booked slot again brings the not-available alert.
            Device.Pick("lvSlots", 20);
            Alert(MeetingRoomNotAvailable);
            Device.Type("txtInviteeSearch", "ravi");
            Device.Tap("btnAddInvitee");
            Device.PressDialogButton("Ravi Kumar");
            // The same invitee check for that slot now reports Busy.
            Assert.Contains("\"Ravi Kumar ravi.b@corp-two.example Busy\"", Device.Screen());
        }

        [Fact]
        public void MeetingScreen_ShowsAnOvernightRoomBooking_AsBookedOnlyWhileItRuns()
        {
            var day = new DateTime(2030, 4, 9);
            // The booking is made directly through the task before the screen opens. It runs from
            // 16:00 on 9 April to 33 hours later, which is 09:00 on 10 April.
            new SendInvitationTask().Execute(new List<string> { "vega.c@corp-two.example" }, new Dictionary<string, object> { { "StartTime", day.AddHours(16) }, { "EndTime", day.AddHours(33) }, { "Scope", "Migration" } });
            OpenMeetings("c");
            PickDate(day.AddDays(1));

            Device.Pick("lvRooms", 1);

            var screen = Device.Screen();
            // On 10 April, 32 h is 08:00 and still inside the booking. At 33 h (09:00) the booking
            // has ended, and 40 h (16:00) is free.
            Assert.Contains(Slot(day.AddHours(32)) + " Booked", screen);
            Assert.Contains(Slot(day.AddHours(33)) + "\"", screen);
            Assert.Contains(Slot(day.AddHours(40)) + "\"", screen);

            PickDate(day);

            screen = Device.Screen();
            // On 9 April, 08:00 is before the start and 16:00 is the first booked slot.
            Assert.Contains(Slot(day.AddHours(8)) + "\"", screen);
            Assert.Contains(Slot(day.AddHours(16)) + " Booked", screen);
        }

        [Fact]
        public void MeetingScreen_ReportsABookingExchangeRefused_AsFailed()
        {
            var me = EmployeeData.GetInstance();
            // The saved account gets an empty email before the booking is filled. The test expects
            // the send to end in the failed-server alert with no success text.
            me.EmpEmailId = "";
            Assert.True(CredentialsStoreImplementation.SaveAccount(me));
            EmployeeData.ResetInstance();
            FillBooking("d", new DateTime(2030, 4, 10));

            Device.Tap("btnSendInvite");

            Alert(ServerReturnedFailedIssue);
            Assert.DoesNotContain(MeetinInvitationCreatedSuccess, Device.Screen());
        }

        [Fact]
        public void MeetingScreen_ReportsABookingSentOffline_AsFailed()
        {
            FillBooking("e", new DateTime(2030, 4, 11));
            // The connection is switched off only after filling, so the screen loads normally and
            // only the send happens offline.
            Device.IsConnected = false;

            Device.Tap("btnSendInvite");

            Alert(ServerReturnedFailedIssue);
        }

        [Fact]
        public void DailyRun_EmptiesTheEmployees_SoTheirDownloadAsksFromTheNeverSyncedDate()
        {
            new ChatEmployeeInfo().InsertEmployees(new List<ChatEmployeeInfo> { new ChatEmployeeInfo { FenroLinId = 11, EmpId = "11", EmpName = "Ravi Kumar", EmpEmail = "ravi@corp-two.example" } });
            AppSettings.LastEmployeesInfoTableSyncTime = DateTime.Now;
            // An employee row and a current sync time are seeded, and the installed version is
            // saved as the current one. The launch is then expected to empty the table and set the
            // sync time to the never-synced value.
            new AppVersion { Key = AppVersion.InstalledAppVersion, Value = Constants.Configuration.AppVersion }.SaveKey();

            Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.Init.SplashView));

            Assert.Equal(0, new ChatEmployeeInfo().GetEmployeesCount());
            Assert.Equal(AppSettings.LastSyncEmployeesInfoTableValue, AppSettings.LastEmployeesInfoTableSyncTime);
        }

        /// <summary>
        /// The given name serves as both tile name and request type. Id 40, GeoId 0 and an empty
        /// form content are the same for every tile.
        /// </summary>
        static SelfServe Tile(string name) => new SelfServe { SSId = 40, SSName = name, SSRequestType = name, GeoId = 0, ServerOrderId = 40, SSFormContent = "" };

        [Fact]
        public void MyAssets_RunsItsTasks_AndShowsTheFailureOfTheHiddenAddress()
        {
            Open<MyAssetsViewController>(Tile("Assets"));
            // Opening the assets screen already ends in the connectivity alert.
            Alert(ServerConnectivityIssue);

            Device.Tap("btnReportIncident");
            // Reporting with no comment is refused before anything is sent. After text is typed,
            // the report gets the connectivity alert.
            Alert(InvalidComments);
            Device.Type("txtAssetComments", "Laptop charger missing");
            Device.Tap("btnReportIncident");
            Alert(ServerConnectivityIssue);
        }

        [Fact]
        public void AssetDetail_ShowsTheAssetHandedToIt_AndSendsTheHoldersAnswer()
        {
            var asset = new AssetsDetailsReadView
            {
                FenroLinAssetId = 77, AddedOn = "2026-01-02T10:00:00", Category = "Laptop", Make = "Acme", Model = "X13", AMMSerialNumber = "SN-991", AssetStatus = "Assigned", ShowActionButtons = 1,
                statusList = new List<AssetsDetailsReadView.AssetStatusInfo> { new AssetsDetailsReadView.AssetStatusInfo { AssetStatus = "In stock", UpdatedOn = "2026-01-02", UpdatedBy = "Admin" } },
                actionButtons = new List<AssetUserActionedButtons> { new AssetUserActionedButtons { ActionedButtonId = 1, ActionButtonText = "Accept" }, new AssetUserActionedButtons { ActionedButtonId = 2, ActionButtonText = "Dispute" } }
            };
            var extras = new Bundle();
            // The screen is told by name (via nameof) to use the in-memory source and gets the
            // asset as JSON in the launch extras.
            extras.PutString(MyAssetsViewController.DataSourceExtra, nameof(AssetsDataSource.InMemory));
            extras.PutString(MyAssetsViewController.AssetExtra, JsonConvert.SerializeObject(asset));
            Device.Launch(typeof(CustomApplication), typeof(MyAssetsViewController), extras: extras);

            var screen = Device.Screen();
            // The screen text shows the fields joined by escaped newlines, with the status-history
            // entry last.
            Assert.Contains("Laptop\\nAcme\\nX13\\nSN-991\\nAssigned\\nIn stock 2026-01-02 Admin", screen);
            Assert.Contains("#lvAssetActions ListView (2 items)", screen);
            Device.Tap("Dispute");
            // Tapping Dispute shows the reject question, and answering Yes sends it, which ends in
            // the connectivity alert.
            Assert.Contains(AssetReject, Device.Screen());
            Device.PressDialogButton("Yes");
            Alert(ServerConnectivityIssue);
        }

        [Fact]
        public void CafeteriaScreens_ShowTheCountersAndFeedbackTheDeviceHolds()
        {
            new CafeCountersData().SaveCounters(new List<CafeCountersData> { new CafeCountersData { CafeCounterId = 1, CounterNo = "C1", CounterDescription = "South Indian" }, new CafeCountersData { CafeCounterId = 2, CounterNo = "C2", CounterDescription = "Salads" } });
            new CafeFeedinfoMaster().Save(new List<CafeFeedinfoMaster>
            {
                new CafeFeedinfoMaster { CafeFeedMasterId = 1, CafeCounterId = 1, CounterDesc = "South Indian", EmpName = "Asha", EmpCity = "Pune", RatingAverage = 4, RatingComments = "Crisp", RatingQues = new List<CafeRatingData>() },
                new CafeFeedinfoMaster { CafeFeedMasterId = 2, CafeCounterId = 1, CounterDesc = "South Indian", EmpName = "Ravi", EmpCity = "Chennai", RatingAverage = 2, RatingComments = "Cold", RatingQues = new List<CafeRatingData>() },
                new CafeFeedinfoMaster { CafeFeedMasterId = 3, CafeCounterId = 2, CounterDesc = "Salads", EmpName = "Meera", EmpCity = "Pune", RatingAverage = 5, RatingComments = "Fresh", RatingQues = new List<CafeRatingData>() }
            });
            Open<UserDashboardController>(Tile("Cafeteria"));
            var screen = Device.Screen();
            Assert.Contains("\"C1 South Indian\"", screen);
            // All three ratings: (4 + 2 + 5) / 3 = 3.67, shown as "3.7 (3)". South Indian alone:
            // (4 + 2) / 2 = 3.0 over 2.
            Assert.Contains("#tvCafeAverage TextView \"3.7 (3)\"", screen);
            Assert.Contains("\"South Indian 3.0 (2)\"", screen);

            Device.Tap("tvCafeCity");
            Device.PressDialogButton("Pune");
            // With Pune chosen, only Asha's 4 remains for South Indian.
            Assert.Contains("\"South Indian 4.0 (1)\"", Device.Screen());
            Device.Tap("tvCafeCity");
            Device.PressDialogButton("Chennai");
            screen = Device.Screen();
            // With Chennai chosen, only Ravi's 2 remains, and Salads drops out because its one
            // rating is from Pune.
            Assert.Contains("#tvCafeAverage TextView \"2.0 (1)\"", screen);
            Assert.DoesNotContain("Salads 5.0", screen);
            Device.Tap("South Indian 2.0 (1)");
            Assert.Contains("Asha 4 Crisp", Device.Screen());

            // The device is reset again so the foot-count screen opens on its own.
            Device.Reset();
            Open<CafteriaFootCount>(Tile("Cafe Tracker"));
            Assert.Contains("== CafteriaFootCount \"Cafe Tracker\" ==", Device.Screen());
        }

        [Fact]
        public void SpeedTestScreen_OpensTheAndroidSpeedTestPage()
        {
            Open<SpeedTestController>(Tile("Speed Test"));
            // The web view is expected to load the Android speed-test address from the app's
            // constants.
            Assert.Contains("#wvSpeedTest WebView url=" + Constants.URLS.SpeedTestURLAndroid, Device.Screen());
        }
    }
}
