/*
 * UI tests for the transport features, the SOS contacts screen and the work-from-home check,
 * driven through the Device harness. The constructor resets the device, saves a signed-in employee
 * in geography 2 with an unexpired transport token, and saves three self-serve tiles for that
 * geography. Helpers launch the app, clear its startup alerts, open a tile, and save trips with
 * their stops. Server calls whose address is hidden end in their failure or exception alert. The
 * tests then set a task's Input or Result by hand and invoke its StatusListener to play the reply,
 * calling Device.WaitIdle before reading the screen. Dispose puts back the culture and time zone
 * that some tests change.
 */
using System.Globalization;
using System.Reflection;
using Android.App;
using FenroLin.SQLiteTables;
using FenroLin.SQLiteTables.TMS;
using FenroLin.Tasks;
using FenroLin.Tasks.NewsEvents;
using FenroLin.ViewControllers;
using FenroLin.ViewControllers.Selfserve;
using FenroLin.ViewControllers.Selfserve.Travel;
using FenroLin.ViewControllers.Selfserve.WFH;
using FenroLin.ViewControllers.TMS;
using MimeRo.Droid;
using MimeRo.Models;

namespace FenroLin.Tests
{
    /// <summary>Transport tabs, trips, rating, SOS, SOS contacts and the WFH form on a signed-in device with saved trips.</summary>
    [Collection("Device")]
    public class TransportTests : IDisposable
    {
        /// <summary>
        /// Static, so it is computed once from the UTC date when the class is first used, not per
        /// test.
        /// </summary>
        static readonly DateTime Yesterday = DateTime.UtcNow.Date.AddDays(-1);
        /// <summary>
        /// The culture at construction, which Dispose restores after UseCulture changes it.
        /// </summary>
        readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public TransportTests()
        {
            Device.Reset();
            var e = TasksDevice.Start();
            // Geography 2 matches the GeoId of the tiles saved below, which puts them on this
            // employee's Self Serve screen.
            e.EmpGeoId = 2;
            // The transport token as an earlier token fetch leaves it.
            e.SafeTraxAuthToken = "st-token";
            // The expiry is in Unix seconds, one hour (3600) from now.
            e.SafeTraxAuthTokenExpiry = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600;
            CredentialsStoreImplementation.SaveAccount(e);
            EmployeeData.ResetInstance();
            // The installed app version is stored equal to the configured one.
            new AppVersion { Key = AppVersion.InstalledAppVersion, Value = Constants.Configuration.AppVersion }.SaveKey();
            Device.Position = null;
            Device.LocationEnabled = true;
            // ServerOrderId gives the tiles the order 1 to 3.
            new SelfServe().SaveSelfServe(new List<SelfServe>
            {
                new SelfServe { SSId = 21, SSName = "Transport", SSRequestType = "Transport", GeoId = 2, ServerOrderId = 1 },
                new SelfServe { SSId = 22, SSName = "SOS contacts", SSRequestType = "SOSContacts", GeoId = 2, ServerOrderId = 2 },
                new SelfServe { SSId = 23, SSName = "Work from home", SSRequestType = "WFH", GeoId = 2, ServerOrderId = 3 }
            });
        }

        public void Dispose()
        {
            // CurrentCulture is per thread, so it is restored on the UI thread as well as on the
            // test thread.
            Device.Ui(() => CultureInfo.CurrentCulture = culture);
            CultureInfo.CurrentCulture = culture;
            Environment.SetEnvironmentVariable("TZ", null);
            // Clearing the cache after unsetting TZ makes TimeZoneInfo.Local be read again instead
            // of staying in the zone a test chose.
            TimeZoneInfo.ClearCachedData();
            Device.Reset();
            TasksDevice.Stop();
        }

        static void SaveTrip(double id, string label, DateTime utc, string title)
        {
            // StartTime and EndTime are both this Unix second. The boarding stop is 1800 s (half
            // an hour) earlier, so a trip at 1:30 AM lists its first stop at 1:00 AM.
            long at = new DateTimeOffset(utc).ToUnixTimeSeconds();
            new TripsInfo().InsertTripsInfo(new TripsInfo
            {
                TripId = id, TripLabel = label, StartTime = at, EndTime = at, TripTitle = title, TripIcon = label == "Login trip" ? "login.png" : "logout.png",
                DriverName = "Ravi ", RegistrationNumber = "MH12 AB 1234", PIN = "4321", BoardingPoint = "Hinjewadi Gate 2", Destination = "Office"
            });
            new TripEmpStopInfo().InsertEmpTripsStopInfo(new List<TripEmpStopInfo>
            {
                new TripEmpStopInfo { TripId = id, StopName = "Hinjewadi Gate 2", StopTime = at - 1800 },
                new TripEmpStopInfo { TripId = id, StopName = "Office", StopTime = at }
            });
        }

        /// <summary>Starts the app at home, closes the failure alerts of its hidden-address fetches and opens a self-serve tile.</summary>
        static Activity OpenTile(string tile)
        {
            var home = Device.Launch(typeof(CustomApplication), typeof(FenroLin.ViewControllers.Init.SplashView));
            // At most five alerts are closed, and the loop stops as soon as no "[OK]" button is on
            // screen.
            for (int i = 0; i < 5 && Device.Screen().Contains("[OK]"); i++)
                Device.PressDialogButton("OK");
            Device.Tap("Self Serve");
            Device.Tap(tile);
            // Returns the launched home activity, not the tile's screen, so callers can reach the
            // dashboard fragments on it.
            return home;
        }

        static MyTripsView OpenMyTrips()
        {
            OpenTile("Transport");
            var tms = Assert.IsType<TMSTabViewController>(Device.TopActivity);
            Assert.Equal("Transport", tms.Title);
            Device.Tap("tab_trips");
            // Single throws unless exactly one MyTripsView fragment is attached after switching
            // tabs.
            return tms.SupportFragmentManager.Fragments.OfType<MyTripsView>().Single();
        }

        static void UseCulture(string name)
        {
            var c = CultureInfo.GetCultureInfo(name);
            CultureInfo.CurrentCulture = c;
            // Set on the UI thread as well, because CurrentCulture is per thread and the views
            // format on that thread.
            Device.Ui(() => CultureInfo.CurrentCulture = c);
        }

        [Fact]
        public void TransportTile_OpensTheTabs_MyTripsListsTheSavedTripsWithTheCount_AndATripOpensItsDetail()
        {
            // India (UTC+5:30): a trip at 1:30 AM today there (20:00 UTC the day before) shows today in the list and the detail alike.
            Environment.SetEnvironmentVariable("TZ", "Asia/Kolkata");
            // Without this, TimeZoneInfo.Local keeps its cached zone and ignores the new TZ.
            TimeZoneInfo.ClearCachedData();
            var today = TimeZoneInfo.ConvertTime(DateTime.UtcNow, TimeZoneInfo.Local).Date;
            // today.AddHours(1.5) is 1:30 AM local, which is 20:00 UTC the day before. It is
            // stored in UTC and must still show as today.
            SaveTrip(101, "Login trip", TimeZoneInfo.ConvertTimeToUtc(today.AddHours(1.5), TimeZoneInfo.Local), "Hinjewadi to Office");
            SaveTrip(102, "Logout trip", Yesterday.AddHours(12), "Office to Hinjewadi");

            OpenMyTrips();
            var screen = Device.Screen();
            Assert.Contains("SCHEDULES", screen);
            // The tab title carries the number of saved trips, here both of them.
            Assert.Contains("#tab_trips TextView \"MY TRIPS (2)\"", screen);
            Assert.Contains("#trips_list ListView (2 items)", screen);
            Assert.Contains("Login trip @ 1:30 AM", screen);
            Assert.Contains("#timeinfo TextView \"1:30 AM\"", screen);
            Assert.Contains("Office to Hinjewadi", screen);

            Device.Tap("Hinjewadi to Office");
            screen = Device.Screen();
            Assert.Contains("Scheduled login trip at 1:30 AM", screen);
            Assert.Contains("\"Today\"", screen);
            Assert.Contains("\"MH12 AB 1234\"", screen);
            Assert.Contains("STOPPAGE DETAILS", screen);
            // The boarding stop, 1800 s before the 1:30 AM trip.
            Assert.Contains("\"1:00 AM\"", screen);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void RatingATrip_ShowsItsQuestions_AndRecordsTheFeedbackOnTheTripWhenTheSubmitSucceeds()
        {
            // A comma-decimal phone and a trip id with a fraction.
            UseCulture("de-DE");
            SaveTrip(4711.5, "Logout trip", Yesterday.AddHours(12), "Office to Hinjewadi");
            var trips = OpenMyTrips();
            Device.Tap("Office to Hinjewadi");
            Assert.Contains("Hinjewadi Gate 2", Device.Screen());

            // The rating check's address is hidden: the check ends in its failure.
            Device.Tap(Constants.Text.RateThisTrip);
            Assert.Contains(Constants.Text.ServerConnectivityIssue, Device.Screen());
            Device.PressDialogButton("OK");

            // The check's reply, as the server would give it.
            var check = trips.ratingExistsTask;
            // Under de-DE the id is still sent as "4711.5" with a dot, so it is not formatted with
            // the current culture.
            Assert.Equal("4711.5", check.Input.RequestParamInfo);
            // The check's reply is played by hand: the Result is set first, then the listener is
            // called, and WaitIdle lets the UI thread handle it before the screen is read.
            check.Result = new CustomTaskResult<TransportRatingExistsResponse>
            {
                Status = CustomTaskStatus.Success,
                Data = new TransportRatingExistsResponse { TripId = 4711.5, HederTitle = "Rate your drop", RatingQues = new List<TransportRatingQues> { new TransportRatingQues { QuestionId = 3, Question = "Driver behaviour" } } }
            };
            check.StatusListener(check, CustomTaskStatus.Success);
            Device.WaitIdle();
            Assert.Contains("Driver behaviour", Device.Screen());

            Device.Tap("rating_submit");
            // Submitting with no rating chosen stops with the mandatory-rating alert.
            Assert.Contains(Constants.Text.FeedbackRatingMandotory, Device.Screen());
            Device.PressDialogButton("OK");
            Device.Tap("4");
            Device.Tap("rating_submit");
            Assert.Contains(Constants.Text.RatingSubmittedFailed, Device.Screen());
            Device.PressDialogButton("OK");
            // The failed submit leaves the trip's feedback flag at 0.
            Assert.Equal(0, new TripsInfo().GetEmpTripsInfo().Single().IsFeedbackSubmitted);

            var submit = trips.feedbackTask;
            Assert.Equal(4711.5, submit.Input.TripId);
            // The rating "4" tapped on screen is sent as JSON against question 3.
            Assert.Contains("\"QuestionId\":3,\"Rating\":4", submit.Input.RatingData);
            submit.StatusListener(submit, CustomTaskStatus.Success);
            Device.WaitIdle();
            Assert.Contains(Constants.Text.RatingSubmittedSuccessfully, Device.Screen());
            Device.PressDialogButton("OK");
            // Only a successful submit sets the flag to 1, and the trip's detail then no longer
            // offers a rating.
            Assert.Equal(1, new TripsInfo().GetEmpTripsInfo().Single().IsFeedbackSubmitted);
            Device.Tap("Office to Hinjewadi");
            Assert.DoesNotContain(Constants.Text.RateThisTrip, Device.Screen());
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void Sos_WithAMessageSendsWithTheDevicesPosition_AndAnEmptyMessageGetsTheAlert()
        {
            Device.Position = (18.52, 73.85);
            OpenTile("Transport");
            var tms = Assert.IsType<TMSTabViewController>(Device.TopActivity);

            Device.Tap("btn_sos");
            Device.PressDialogButton("Send");
            Assert.Contains(Constants.Text.SafeTraxSOSEmptyMsg, Device.Screen());
            Device.PressDialogButton("OK");
            // With an empty message, the alert is shown and no Input is built for the SOS task.
            Assert.Null(tms.sosTask.Input);

            Device.Tap("btn_sos");
            Device.Type("sos_message", "Cab broke down");
            Device.PressDialogButton("Send");
            // The SOS address is hidden: the send ends in its exception branch.
            Assert.Contains(Constants.Text.ServerConnectivityIssue, Device.Screen());
            var sent = tms.sosTask.Input;
            // The position is sent as strings, and the token is the one saved in the constructor.
            Assert.Equal(("Cab broke down", "18.52", "73.85", "st-token", "1001"), (sent.message, sent.latitude, sent.longitude, sent.AuthToken, sent.userId));
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void Sos_WithNoTransportTokenToBeHad_GetsTheAlert()
        {
            var e = EmployeeData.GetInstance();
            // An empty token is saved, and the instance is reset after the save.
            e.SafeTraxAuthToken = "";
            CredentialsStoreImplementation.SaveAccount(e);
            EmployeeData.ResetInstance();
            OpenTile("Transport");

            Device.Tap("btn_sos");
            Device.Type("sos_message", "Cab broke down");
            Device.PressDialogButton("Send");
            // The token address is hidden: no token comes, so no SOS goes out and the send ends with no answer.
            TasksDevice.Alert(Constants.Text.ServerConnectivityIssue);
        }

        [Fact]
        public void SosContacts_ShowTheBaseContactsOfTheEmployeesGeography_AndSwitchGeography()
        {
            OpenTile("SOS contacts");
            Assert.IsType<SOSContactsController>(Device.TopActivity);
            var screen = Device.Screen();
            // Four geographies are listed with index 1 selected, showing "North Hub".
            Assert.Contains("#sos_geo Spinner (4 items, selected 1)", screen);
            Assert.Contains("North Hub", screen);

            // Picking index 0 replaces that geography's contacts, so "North Hub" disappears and
            // "Bangalore" appears.
            Device.Pick("sos_geo", 0);
            screen = Device.Screen();
            Assert.Contains("Bangalore", screen);
            Assert.DoesNotContain("North Hub", screen);
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void WFHForm_OpensAfterTheLocationCheckAnswersSuccess()
        {
            Device.Position = (18.52, 73.85);
            var home = OpenTile("Work from home");
            // The check's address is hidden: it ends in its exception branch.
            Assert.Contains(Constants.Text.ServerConnectivityIssue, Device.Screen());
            Device.PressDialogButton("OK");

            var dashboard = ((LatestHomeViewController)home).SupportFragmentManager.Fragments.OfType<SelfServeDashBoardView>().Single();
            // The location-check task is a private field of the dashboard, so it is read through
            // reflection.
            var check = (SendUserLocation)typeof(SelfServeDashBoardView).GetField("sendUserLocation", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dashboard);
            // The check was sent with LogType 11.
            Assert.Equal(11, check.Input.LogType);
            // The Result left by the failed run is reused: setting Data to "Success" and calling
            // the listener plays the answer that opens the shift form.
            check.Result.Data = "Success";
            check.StatusListener(check, CustomTaskStatus.Success);
            Device.WaitIdle();
            Assert.IsType<ShiftFormController>(Device.TopActivity);
            Assert.Contains(Constants.Text.WFHLoginFirst, Device.Screen());
            Assert.Empty(Device.Errors);
        }
    }
}
