/*
 * Launches the app through SplashView on a fresh data folder and checks where it lands for each
 * stored state: no account, a staff or non-staff account with ADStatus 0 or 1, a deep link, a push
 * payload, or an account left without a recorded version. The constructor resets the device before
 * each test, and InstalledBefore and the Save helpers fill the store before Launch. To read the
 * splash while it still shows, Held takes a lock the splash's work needs from another thread, so
 * that work waits until Held is disposed while WaitForScreen polls the screen.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Com.Pridadex.Loadingdots;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers;
using FenroLin.ViewControllers.Init;
using FenroLin.ViewControllers.Inspire;
using FenroLin.ViewControllers.Login;
using FenroLin.ViewControllers.MyQR;
using FenroLin.ViewControllers.MyRef;
using FenroLin.ViewControllers.Notifications;
using Firebase.Analytics;
using MimeRo.Droid;
using MimeRo.Models;

namespace FenroLin.Tests
{
    /// <summary>The start: SplashView launched as the phone launches it, on a fresh data folder.</summary>
    [Collection("Device")]
    public class SplashTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Tables are
        /// not created here; tests call InstalledBefore or rely on the app's own setup.
        /// </summary>
        public SplashTests()
        {
            MimeRo.Droid.Sqlite.Connection.Close();
            Device.Reset(Path.Combine(Path.GetTempPath(), "fenrolin-splash-" + Guid.NewGuid().ToString("N")));
            Device.IsConnected = true;
            CustomApplication.AppContext = Application.Context;
            EmployeeData.ResetInstance();
        }

        static Activity Launch(string link = null, Bundle extras = null)
        {
            // Device.Errors is asserted empty after every launch, so a screen that fails while
            // starting fails the test as well.
            var top = Device.Launch(typeof(CustomApplication), typeof(SplashView), link == null ? null : Android.Net.Uri.Parse(link), extras);
            Assert.Empty(Device.Errors);
            return top;
        }

        /// <summary>
        /// Stores a staff account with the ADStatus the test chooses: 0 leads to the password
        /// screen, 1 to home.
        /// </summary>
        static void SaveStaff(string ntId, int adStatus)
        {
            Assert.True(CredentialsStoreImplementation.SaveAccount(new EmployeeData
            {
                EmpId = "1001", EmpName = "Asha Rao", EmpDept = "IT", EmpEmailId = "asha@corp-two.example", EmpNTId = ntId,
                EmpDesignation = "Engineer", EmpCity = "Pune", EmpCountry = "IN", UserToken = "tok", FenroLinKey = "key",
                RegisterdDate = "2026-01-01", Domain = "CORP", EmpPwd = "pwd", SafeTraxAuthToken = "", SaveSafeTraxAuthResponse = "",
                ADStatus = adStatus, IsEmployee = 1
            }));
        }

        /// <summary>
        /// The non-staff counterpart: 0 leads to the non-staff password screen, 1 to the MyQR
        /// screens.
        /// </summary>
        static void SaveNonStaff(int adStatus)
        {
            Assert.True(CredentialsStoreImplementation.SaveNonEmployeeAccount(new EmployeeData
            {
                NonEmpLoginId = "guest@mail.example", NonEmpId = "77", NonEmpPwd = "pwd", UserToken = "tok", FenroLinKey = "key", ADStatus = adStatus
            }));
        }

        /// <summary>
        /// Tables plus a recorded installed version, which makes the splash keep an account instead
        /// of wiping it.
        /// </summary>
        static void InstalledBefore()
        {
            new TablesStructure().Create();
            new AppVersion { Key = AppVersion.InstalledAppVersion, Value = "4.15" }.SaveKey();
        }

        [Fact]
        public void FreshInstall_ShowsTheSplash_SetsUp_AndOpensLogin()
        {
            var analytics = FirebaseAnalytics.GetInstance(null);
            // The event count before launch, so only events from this launch are searched.
            int events = analytics.Events.Count;
            // The connection object is the gate Held locks.
            var db = new AppVersion().GetConnection;
            Task<Activity> launch;
            string splash, version;
            int dots;
            bool themeFailed;
            // Holding the database keeps the splash's background setup waiting, so the splash can be read.
            using (new Held(db))
            {
                // The launch runs on another thread, so this one can read the splash while the
                // launch waits on the lock.
                launch = Task.Run(() => Launch());
                splash = WaitForScreen("4.15");
                // The theme's address is hidden: the splash's request ends in its exception branch.
                themeFailed = analytics.Events.Skip(events).Any(e => e.Name == "ServerResponse" && e.Parameters.GetString("Code") == "247247");
                version = VersionText();
                // The dots view is the layout's first child, and its child count is the number of
                // dots shown.
                dots = Device.Ui(() => Assert.IsType<LoadingDots>(Device.TopActivity.FindViewById<LinearLayout>(MimeRo.Droid.Resource.Id.llyt_Layout).GetChildAt(0)).ChildCount);
            }
            // Read only after the lock is released, since the launch cannot finish while it is
            // held.
            var top = launch.Result;

            Assert.Contains("== SplashView", splash);
            Assert.Equal("Version \n 4.15", version);
            Assert.Equal(4, dots);
            var login = Assert.IsType<LoginViewcontroller>(top);
            Assert.Equal("Login", login.Intent.GetStringExtra("registerType"));
            // Table info for NotificationsInfo shows that the app created its tables itself on a
            // fresh install.
            Assert.NotEmpty(db.GetTableInfo("NotificationsInfo"));
            Assert.Equal("4.15", new AppVersion().GetUserPreferenceOfKey(AppVersion.InstalledAppVersion).Value);
            Assert.True(themeFailed);
            // With the theme request failed, no theme colour and no animation file are saved.
            Assert.Null(new ThemeTable().GetUserPreferenceOfKey(ThemeTable.ThemeColor));
            Assert.False(File.Exists(Path.Combine(Application.Context.CacheDir.AbsolutePath, "anim.json")));
        }

        [Fact]
        public void StaffIdOnly_OpensEmployeeSignIn_WithUserNameAndLogin()
        {
            InstalledBefore();
            SaveStaff("asha", 0);

            var top = Assert.IsType<EmployeeSignInController>(Launch());

            // ADStatus 0 opens the staff password screen with the stored NT id and Login mode.
            Assert.Equal("asha", top.Intent.GetStringExtra("UserName"));
            Assert.Equal("Login", top.Intent.GetStringExtra("registerType"));
            // Only one screen remains, so the splash finished after starting the next one.
            Assert.Single(Device.Activities);
        }

        [Fact]
        public void NonStaffIdOnly_OpensNonEmployeeSignIn_WithLoginId()
        {
            InstalledBefore();
            SaveNonStaff(0);

            var top = Assert.IsType<NonEmployeeSignInController>(Launch());

            // The non-staff login id is passed on under the same UserName extra the staff screen
            // uses.
            Assert.Equal("guest@mail.example", top.Intent.GetStringExtra("UserName"));
            Assert.Single(Device.Activities);
        }

        [Fact]
        public void SignedIn_OpensHome_AndTheDailyCheckFailingToReachTheServerKeepsTheUserIn()
        {
            InstalledBefore();
            SaveStaff("asha", 1);

            // ADStatus 1 opens home, and the daily check then cannot reach the server.
            Assert.IsType<LatestHomeViewController>(Launch());
            // Reloading the account from the store shows the failed check did not sign the user
            // out.
            EmployeeData.ResetInstance();
            Assert.Equal(1, EmployeeData.GetInstance().ADStatus);
        }

        [Fact]
        public void DailyCheckAuthenticationFailure_SendsTheUserBackToThePasswordScreen()
        {
            InstalledBefore();
            SaveStaff("asha", 1);
            SplashView splash = null;
            // Keeps the first SplashView shown; ??= stops later screens from replacing it.
            Action<Activity> shown = a => splash ??= a as SplashView;
            Device.Shown += shown;
            // The handler is removed in finally, so a failed launch does not leave it attached for
            // later tests.
            try { Assert.IsType<LatestHomeViewController>(Launch()); } finally { Device.Shown -= shown; }

            // The stored account is set back to ADStatus 0 and the cache dropped before the
            // handler runs.
            SaveStaff("asha", 0);
            EmployeeData.ResetInstance();
            // The handler is private, so reflection calls it on the captured splash with false.
            Device.Ui(() => typeof(SplashView).GetMethod("DayOnceTask_AuthenticationFailed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(splash, new object[] { false }));
            Device.WaitIdle();

            // The handler opens the staff password screen with the stored NT id.
            var top = Assert.IsType<EmployeeSignInController>(Device.TopActivity);
            Assert.Equal("asha", top.Intent.GetStringExtra("UserName"));
        }

        [Fact]
        public void SignedInNonStaff_OpensTheMyQRScreens_ByConnectivityAndCachedQR()
        {
            InstalledBefore();
            SaveNonStaff(1);
            // Online, a signed-in non-staff user gets the pending-form screen.
            Assert.IsType<MyQRPendingFormViewController>(Launch());

            Device.Reset();
            Device.IsConnected = false;
            // Offline, cached QR content decides; with content present the QR screen opens.
            AppSettings.MyQRCodeContent = "QR-77";
            Assert.IsType<MyQRCodeViewController>(Launch());

            // Offline with no QR content cached, nothing is started and the splash stays.
            Device.Reset();
            AppSettings.MyQRCodeContent = "";
            // Launch returns the splash itself as the top screen, and its version label is still
            // shown.
            Assert.IsType<SplashView>(Launch());
            Assert.Equal("Version \n 4.15", VersionText());
        }

        [Fact]
        public void DeepLinks_OpenTheirScreens_WithTheirExtras()
        {
            InstalledBefore();
            SaveStaff("asha", 1);

            // The link's path picks the screen; Inspire opens the Inspire dashboard.
            Assert.IsType<InspireDashboardViewController>(Launch("https://deeplinks.example/Inspire"));

            Device.Reset();
            var pals = Assert.IsType<ProfitpalsDashboardController>(Launch("https://deeplinks.example/profitPals?ref=9"));
            // The full link, query included, is passed on as the link extra.
            Assert.Equal("https://deeplinks.example/profitPals?ref=9", pals.Intent.GetStringExtra("link"));

            Device.Reset();
            // A hiring link opens the same dashboard as profitPals.
            Assert.IsType<ProfitpalsDashboardController>(Launch("https://deeplinks.example/hiring"));

            Device.Reset();
            var push = new Bundle();
            // Push data arrives as strings; the detail screen receives them as int extras, 12 and
            // 3.
            push.PutString("NRIUMDeviceMappingId", "12");
            push.PutString("ActionId", "3");
            var detail = Assert.IsType<NotificationDetailViewController>(Launch(extras: push));
            Assert.Equal(12, detail.Intent.GetIntExtra("NRIUMDeviceMappingId", 0));
            Assert.Equal(3, detail.Intent.GetIntExtra("ActionId", 0));
        }

        [Fact]
        public void PreviousInstallsAccount_IsWipedOnce_WithItsAlert()
        {
            // No InstalledBefore here, so with no version recorded the saved account counts as a
            // previous install's.
            SaveStaff("asha", 1);
            // A push token that the wipe is expected to clear.
            AppSettings.PushToken = "push";
            var db = new AppVersion().GetConnection;
            Task<Activity> launch;
            string alert;
            // The splash is held before its setup, then again at the wipe's first log, while the alert is read.
            using (var setup = new Held(db))
            {
                launch = Task.Run(() => Launch());
                WaitForScreen("4.15");
                // The second Held locks the analytics events list, so the wipe stops at its first
                // log while its alert shows.
                using (new Held(FirebaseAnalytics.GetInstance(null).Events))
                {
                    // Releasing setup early lets the splash run on to the wipe; the using block
                    // disposes it again later.
                    setup.Dispose();
                    alert = WaitForScreen(Constants.Text.ReSyncForceUnregisterMsg);
                }
            }
            // Read only after both locks are released, since the launch cannot finish before.
            var top = launch.Result;

            // The alert renders as a dialog block: the message with an exclamation mark added,
            // then its OK button.
            Assert.Contains("-- dialog --" + Environment.NewLine + "  " + Constants.Text.ReSyncForceUnregisterMsg + "!" + Environment.NewLine + "  [OK]", alert);
            Assert.IsType<LoginViewcontroller>(top);
            Assert.False(CredentialsStoreImplementation.IsAccountExist());
            // The wipe also empties the push token and records the version, which is why it runs
            // only once.
            Assert.Equal("", AppSettings.PushToken);
            Assert.Equal("4.15", new AppVersion().GetUserPreferenceOfKey(AppVersion.InstalledAppVersion).Value);

            // Once the version is recorded, a later account is kept.
            Device.Reset();
            EmployeeData.ResetInstance();
            SaveStaff("asha", 0);
            Assert.IsType<EmployeeSignInController>(Launch());
            // ADStatus 0 now leads to the password screen, and the account survives the launch.
            Assert.True(CredentialsStoreImplementation.IsAccountExist());
        }

        /// <summary>
        /// Reads the version label of whatever screen is on top.
        /// </summary>
        static string VersionText() => Device.Ui(() => Device.TopActivity.FindViewById<TextView>(MimeRo.Droid.Resource.Id.txt_splashVersion).Text);

        /// <summary>The screen once it shows the text (it fails after 5 s).</summary>
        static string WaitForScreen(string text)
        {
            var screen = "";
            // Up to 500 reads 10 ms apart, about 5 s; the first read is immediate because the
            // sleep runs in the loop's step.
            for (int i = 0; i < 500 && !screen.Contains(text); i++, Thread.Sleep(10))
                screen = Device.Screen();
            // Asserting after the loop turns a timeout into a failure that shows the last screen
            // read.
            Assert.Contains(text, screen);
            return screen;
        }

        /// <summary>Holds a lock from another thread until disposed, so the app's work that needs it waits.</summary>
        sealed class Held : IDisposable
        {
            /// <summary>
            /// Set by Dispose to let the holding thread leave the lock.
            /// </summary>
            readonly ManualResetEventSlim release = new ManualResetEventSlim();
            readonly Thread holder;

            /// <summary>
            /// A lock statement's Monitor can only be released by the thread that took it, so a
            /// dedicated thread takes it, signals taken, and waits for release before leaving it.
            /// </summary>
            public Held(object gate)
            {
                // taken is disposed only after Wait returns, by which time the holder thread has
                // already set it.
                using var taken = new ManualResetEventSlim();
                holder = new Thread(() => { lock (gate) { taken.Set(); release.Wait(); } });
                holder.Start();
                // The constructor returns only once the lock is held, so app work started
                // afterwards will wait on it.
                taken.Wait();
            }

            /// <summary>
            /// After Join the lock is free; a second call sets the already set event again and
            /// joins the finished thread.
            /// </summary>
            public void Dispose()
            {
                release.Set();
                holder.Join();
            }
        }
    }
}
