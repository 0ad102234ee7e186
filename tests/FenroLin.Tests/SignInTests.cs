/*
 * Drives the sign-in flow on the shared test device. Each test builds a fresh data folder and
 * database through Install. It then starts either the whole app through SplashView or one screen
 * with the extras its callers pass, and types, taps and reads the rendered screen and its alerts.
 * Server calls here end in the failure alert, so most paths are checked up to that alert, and
 * stored state (the account, cached QR content) is read back to show what each path keeps or
 * clears. Two tests call a screen's private status listener by reflection with a prepared result,
 * to reach its success branch.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers.Init;
using FenroLin.ViewControllers.Login;
using FenroLin.ViewControllers.MyQR;
using MimeRo.Droid;
using MimeRo.Models;
using MimeRo.Utils;

namespace FenroLin.Tests
{
    /// <summary>The sign-in screens on the device: login, the staff and non-staff password screens, the MyQR screens.</summary>
    [Collection("Device")]
    public class SignInTests : IDisposable
    {
        /// <summary>
        /// The failure alert text that the server calls in these tests end in; tests match it as a
        /// substring of the rendered screen.
        /// </summary>
        const string ServerIssue = "Server connectivity issue. Please try again.";

        /// <summary>A fresh install; or, when asked, one run before that left a staff account (ADStatus 0, as a lapsed sign-in leaves it) and two domains.</summary>
        static void Install(bool staffAccount)
        {
            // Closed first, so the next database access opens against the new data folder set
            // below rather than the last one.
            MimeRo.Droid.Sqlite.Connection.Close();
            // A unique folder per call keeps each test's database and files apart from every
            // earlier run.
            Device.Reset(Path.Combine(Path.GetTempPath(), "fenrolin-signin-" + Guid.NewGuid().ToString("N")));
            Device.IsConnected = true;
            CustomApplication.AppContext = Application.Context;
            // Drops the cached account, so the next EmployeeData.GetInstance reads from this
            // install's store.
            EmployeeData.ResetInstance();
            new TablesStructure().Create();
            if (!staffAccount)
                return;
            // Recording the installed version makes the splash keep the saved account; without it
            // the account counts as a previous install's and is wiped, as SplashTests checks.
            new AppVersion { Key = AppVersion.InstalledAppVersion, Value = "4.15" }.SaveKey();
            // Saved in this order, the two domains follow the spinner's hint in the same order,
            // and the account's Domain value matches the first one.
            new Domains().SaveDomains(new List<Domains> { new Domains { DomainId = 1, DomainText = "Corp Domain", DomainValue = "CORP" }, new Domains { DomainId = 2, DomainText = "Lab Domain", DomainValue = "LAB" } });
            // ADStatus 0 makes a launch open the staff password screen for this account's NT id.
            Assert.True(CredentialsStoreImplementation.SaveAccount(new EmployeeData
            {
                EmpId = "1001", EmpName = "Asha Rao", EmpDept = "IT", EmpEmailId = "asha@corp.example", EmpNTId = "asha", EmpDesignation = "Engineer",
                EmpCity = "Pune", EmpCountry = "IN", UserToken = "tok", FenroLinKey = "key", RegisterdDate = "2026-01-01", Domain = "CORP",
                EmpPwd = Crypto.SimpleEncryptWithPassword("secret"), SafeTraxAuthToken = "", SaveSafeTraxAuthResponse = "", ADStatus = 0, IsEmployee = 1, Level = "L5"
            }));
            // Reset again so later reads come from the saved row.
            EmployeeData.ResetInstance();
        }

        /// <summary>
        /// xUnit disposes each test's instance after the test, so this undoes what a test may have
        /// changed: the device state, an offline switch, the open connection and the cached
        /// account.
        /// </summary>
        public void Dispose()
        {
            Device.Reset();
            Device.IsConnected = true;
            MimeRo.Droid.Sqlite.Connection.Close();
            EmployeeData.ResetInstance();
        }

        /// <summary>
        /// Starts the app as the phone would, through the application class and the launcher
        /// screen, and returns whichever screen ends on top.
        /// </summary>
        static Activity Launch() => Device.Launch(typeof(CustomApplication), typeof(SplashView));

        /// <summary>The login screen as its callers open it.</summary>
        static void OpenLogin(string registerType, string showregistrationalert = null)
        {
            // These are the two extras the login screen reads; showregistrationalert stays null
            // unless a caller passes a value.
            var extras = new Bundle();
            extras.PutString("registerType", registerType);
            extras.PutString("showregistrationalert", showregistrationalert);
            Device.Start<LoginViewcontroller>(extras: extras);
        }

        /// <summary>
        /// Reaches the staff password screen through the login screen, so it gets the extras the
        /// login screen passes on; callers then dismiss the alert that screen opens with.
        /// </summary>
        static void OpenStaffPasswordScreen(string registerType, string id)
        {
            OpenLogin(registerType);
            Device.Type("txtUserId", id);
            Device.Tap("btnEmployee");
        }

        /// <summary>
        /// Asserts the top screen's type and returns it typed, so its Intent extras can be read.
        /// </summary>
        static T Top<T>() where T : Activity => Assert.IsType<T>(Device.TopActivity);

        [Fact]
        public void Login_TakesAnId_AndOpensTheStaffOrNonStaffPasswordScreenWithItsExtras()
        {
            Install(false);
            // A fresh install has no account, so the launch ends on the login screen in Login
            // mode.
            Assert.Equal("Login", Assert.IsType<LoginViewcontroller>(Launch()).Intent.GetStringExtra("registerType"));
            Assert.Contains("\"Employee\", or a \"Non-employee\"", Device.Screen());
            // An empty id is refused with an alert, and no other screen opens.
            Device.Tap("btnEmployee");
            Assert.Contains("Enter your user Id.", Device.Screen());
            Device.PressDialogButton("OK");

            // The spaces around the id are trimmed before it is passed on as the UserName extra.
            Device.Type("txtUserId", " ravi ");
            Device.Tap("btnEmployee");
            var staff = Top<EmployeeSignInController>();
            Assert.Equal("ravi", staff.Intent.GetStringExtra("UserName"));
            Assert.Equal("Login", staff.Intent.GetStringExtra("registerType"));
            var screen = Device.Screen();
            Assert.Contains("#welcomeUserNameTxt TextView \"Welcome ravi\"", screen);
            // No saved domains: the download starts and, its address hidden, ends in its failure alert.
            Assert.Contains(ServerIssue, screen);

            // Closing the alert and going back leaves the login screen on top for the non-staff
            // path.
            Device.PressDialogButton("OK");
            Device.Back();
            Device.Type("txtUserId", "guest");
            Device.Tap("btnNonEmployee");
            Assert.Equal("guest", Top<NonEmployeeSignInController>().Intent.GetStringExtra("UserName"));
            Assert.Contains("Welcome guest", Device.Screen());

            // As the notification sync opens it after a forced unregister.
            Device.Reset();
            // Register mode with showregistrationalert set to yes opens with the re-sign-in alert.
            OpenLogin("Register", "yes");
            Assert.Contains("Re-Sign In Required.", Device.Screen());
            // An empty Device.Errors shows that no screen failed anywhere in the run.
            Assert.Empty(Device.Errors);
        }

        [Fact]
        public void DomainSpinner_ShowsSavedDomainsWithHint_StoredDomainPicked_AndEmptyPasswordOrNoDomainGetTheirAlerts()
        {
            Install(true);
            // The saved staff account with ADStatus 0 makes the launch open the staff password
            // screen directly.
            Assert.IsType<EmployeeSignInController>(Launch());
            // The login-attempt log ends in its failure alert (hidden address).
            Assert.Contains(ServerIssue, Device.Screen());
            Device.PressDialogButton("OK");
            var spinner = (Spinner)Device.Find("domainsSpinner");
            // Position 0 is the hint, then the saved domains in saved order; position 1 is
            // preselected because the stored Domain is the first domain's value.
            Assert.Equal(new[] { "Select NT Domain", "Corp Domain", "Lab Domain" }, Device.Ui(() => Enumerable.Range(0, spinner.Count).Select(i => spinner.Adapter.GetItem(i).ToString()).ToArray()));
            Assert.Equal(1, spinner.SelectedItemPosition);

            // With a domain already picked but no password typed, sign-in stops at the password
            // alert.
            Device.Tap("btnRegister");
            Assert.Contains("Enter your password.", Device.Screen());
            Device.PressDialogButton("OK");
            Device.Type("txtNTPassword", "secret");
            // Picking the hint at position 0 counts as no domain chosen.
            Device.Pick("domainsSpinner", 0);
            Device.Tap("btnRegister");
            Assert.Contains("Select the domain.", Device.Screen());
            Device.PressDialogButton("OK");
            // The button is still enabled after the alerts, so the user can retry.
            Assert.True(((Button)Device.Find("btnRegister")).Enabled);
        }

        /// <summary>
        /// Each row runs the whole test once: Login expects the stored account kept, Register
        /// expects it gone.
        /// </summary>
        [Theory]
        [InlineData("Login", true)]
        [InlineData("Register", false)]
        public void SignIn_RunsAuthenticateOrRegister_AndShowsTheFailureMessage(string mode, bool accountKept)
        {
            Install(true);
            OpenStaffPasswordScreen(mode, "asha");
            // Closes the alert the staff screen opens with before the form is filled.
            Device.PressDialogButton("OK");
            // Position 2 is the second saved domain, after the hint and the first.
            Device.Pick("domainsSpinner", 2);
            Device.Type("txtNTPassword", "secret");
            Device.Tap("btnRegister");
            Assert.Contains(ServerIssue, Device.Screen());
            // Registering starts by clearing the stored account; authenticating keeps it.
            Assert.Equal(accountKept, CredentialsStoreImplementation.IsAccountExist());
            // The failure leaves the password screen on top for another try.
            Assert.IsType<EmployeeSignInController>(Device.TopActivity);
        }

        [Fact]
        public void SignInAsAnotherId_BringsTheUnregisterPrompt_AndAuthenticatesNothingBeforeItsOK()
        {
            Install(true);
            // An id other than the saved account's NT id still reaches the same staff screen.
            OpenStaffPasswordScreen("Login", "ravi");
            Device.PressDialogButton("OK");
            Device.Type("txtNTPassword", "secret");
            Device.Tap("btnRegister");
            // The prompt names both the saved NT id and the newly typed one.
            Assert.Contains("Already logged in as asha, do you want to unregister & reregister as ravi ?", Device.Screen());
            // Nothing has changed yet: the cached account still holds the saved NT id.
            Assert.Equal("asha", EmployeeData.GetInstance().EmpNTId);
            // OK unregisters (its address hidden, it ends in its failure alert); re-registering follows on the login screen.
            Device.PressDialogButton("OK");
            Assert.Contains(ServerIssue, Device.Screen());
            // The failed unregister leaves the saved account as it was.
            Assert.Equal("asha", EmployeeData.GetInstance().EmpNTId);
        }

        [Fact]
        public void Back_ReturnsToLoginInRegisterMode()
        {
            Install(false);
            OpenStaffPasswordScreen("Login", "ravi");
            Device.PressDialogButton("OK");
            // Back from the staff screen opens the login screen in Register mode, and only one
            // screen is left, so the first Login-mode screen is not kept underneath.
            Device.Back();
            var login = Top<LoginViewcontroller>();
            Assert.Equal("Register", login.Intent.GetStringExtra("registerType"));
            Assert.Single(Device.Activities);

            Device.Type("txtUserId", "ravi");
            Device.Tap("btnEmployee");
            // Register mode is carried on to the staff screen that the login screen opens.
            Assert.Equal("Register", Top<EmployeeSignInController>().Intent.GetStringExtra("registerType"));
            Device.PressDialogButton("OK");
            // The on-screen back arrow does the same as the system Back.
            Device.Tap("backArrow");
            Assert.Equal("Register", Top<LoginViewcontroller>().Intent.GetStringExtra("registerType"));
        }

        [Fact]
        public void NonStaff_SignInAsksForThePassword_AndResendOrForgotRunsItsTask()
        {
            Install(false);
            // A non-staff account with ADStatus 0 makes the launch open the non-staff password
            // screen.
            Assert.True(CredentialsStoreImplementation.SaveNonEmployeeAccount(new EmployeeData { NonEmpLoginId = "guest", NonEmpId = "42", NonEmpPwd = "pw", UserToken = "tok", FenroLinKey = "key", ADStatus = 0 }));
            Assert.IsType<NonEmployeeSignInController>(Launch());
            Device.Tap("btnNonEmpSignIn");
            Assert.Contains("Enter your password.", Device.Screen());
            Device.PressDialogButton("OK");
            // Forgot password runs with no password typed; online its request ends in the failure
            // alert.
            Device.Tap("btnForgotPassword");
            Assert.Contains(ServerIssue, Device.Screen());
            Device.PressDialogButton("OK");
            // Offline, the same tap gives the no-network alert instead.
            Device.IsConnected = false;
            Device.Tap("btnForgotPassword");
            Assert.Contains("No network connection.", Device.Screen());
        }

        [Fact]
        public void MyQR_ShowsCachedQrOffline_AndRunsThePendingFetchOnline()
        {
            Install(false);
            // ADStatus 1 means signed in, so a launch goes to one of the MyQR screens rather than
            // a password screen.
            Assert.True(CredentialsStoreImplementation.SaveNonEmployeeAccount(new EmployeeData { NonEmpLoginId = "guest", NonEmpId = "42", NonEmpPwd = "pw", UserToken = "tok", FenroLinKey = "key", ADStatus = 1 }));
            EmployeeData.ResetInstance();
            AppSettings.MyQRCodeContent = "QR:guest-42";

            // Offline with content cached, the launch shows the cached QR content on the QR
            // screen.
            Device.IsConnected = false;
            Assert.IsType<MyQRCodeViewController>(Launch());
            Assert.Contains("#txtMyQRCode TextView \"QR:guest-42\"", Device.Screen());

            Device.Reset();
            Device.IsConnected = true;
            // Online, the launch opens the pending-form screen, whose fetch fails; the cached
            // content stays as it was.
            Assert.IsType<MyQRPendingFormViewController>(Launch());
            Assert.Contains(ServerIssue, Device.Screen());
            Assert.Equal("QR:guest-42", AppSettings.MyQRCodeContent);
        }

        [Fact]
        public void MyQRPendingForm_ShowsTheFormOfAReplyWithIsFormShown()
        {
            Install(false);
            Assert.True(CredentialsStoreImplementation.SaveNonEmployeeAccount(new EmployeeData { NonEmpLoginId = "guest", NonEmpId = "42", NonEmpPwd = "pw", UserToken = "tok", FenroLinKey = "key", ADStatus = 1 }));
            EmployeeData.ResetInstance();
            var screen = Assert.IsType<MyQRPendingFormViewController>(Launch());
            // Closes the failure alert of the fetch the screen starts on its own.
            Device.PressDialogButton("OK");
            var task = new FenroLin.Tasks.MYQR.FetchPendingTask();
            // IsFormShown 1 selects the form branch; FormJSON holds one row, ordered by
            // childsLayoutOrder, a LeftRightLabel whose right value is then looked for on screen.
            task.Result.Data = new FenroLin.Tasks.MYQR.FormOrQRCodeCheckResponse { IsFormShown = 1, FormJSON = "{\"childsLayoutOrder\":[1],\"rows\":[{\"id\":1,\"viewType\":\"LeftRightLabel\",\"data\":{\"family\":\"Parent\",\"dataSource\":\"Local\",\"content\":{\"lblLeftValue\":\"Host\",\"lblRightValue\":\"Ravi, Block C\"}}}]}" };

            // The listener is private, so reflection calls it with the prepared task and Success.
            Device.Ui(() => typeof(MyQRPendingFormViewController).GetMethod("FetchPending_StatusListener", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(screen, new object[] { task, FenroLin.Tasks.CustomTaskStatus.Success }));
            // Waits for the device to settle, so the drawn form can be read.
            Device.WaitIdle();
            Assert.Contains("Ravi, Block C", Device.Screen());
        }

            [Fact]
        public void Registration_HandsTheNotificationsItBringsToTheStore()
        {
            Install(false);
            var extras = new Bundle();
            // The extras the login screen passes, in Register mode.
            extras.PutString("UserName", "asha");
            extras.PutString("registerType", "Register");
            var screen = Device.Start<EmployeeSignInController>(extras: extras);
            var task = new FenroLin.Tasks.RegisterUserTask();
            // One notification whose request id (1) and mapping id (101) differ, so the stored key
            // can be told apart.
            task.Result.Data = new EmpAndNotificationsInfo { mainNotificationsSyncList = new List<NotificationsInfo> { new NotificationsInfo { NotificationRequestId = 1, NRIUMDeviceMappingId = 101, AppId = 9 } } };

            Device.Ui(() => typeof(EmployeeSignInController).GetMethod("RegisterUser_StatusListener", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(screen, new object[] { task, FenroLin.Tasks.CustomTaskStatus.Success }));
            Device.WaitIdle();

            // The table's ids are mapping ids: 101 is stored, not the request id 1.
            Assert.Equal(new[] { 101 }, CoreDevice.Ids("NotificationsInfo"));
        }
    }
}
