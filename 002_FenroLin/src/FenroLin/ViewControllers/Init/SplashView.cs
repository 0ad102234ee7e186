/*
 * Acts as the app's launcher screen: it shows a version label and animated loading dots, starts a
 * theme fetch, and asks Firebase Dynamic Links to resolve the launching intent. Each time the
 * activity resumes, a background task checks for a stored installed-version record. If that record
 * is missing while an employee ID is loaded, it wipes the account, tables and push-token settings.
 * It then recreates the tables, records the current version and routes by the cached account's
 * ADStatus: login or password screens for 0, and home screens plus a daily check for 1. Most steps
 * share the EmployeeData singleton, AppSettings and Constants.Configuration.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Tasks;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Pridadex.Loadingdots;
using FenroLin.Exceptions;
using FenroLin.Models;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Utils;
using FenroLin.ViewControllers.Inspire;
using FenroLin.ViewControllers.Login;
using FenroLin.ViewControllers.MyQR;
using FenroLin.ViewControllers.MyRef;
using FenroLin.ViewControllers.Notifications;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Helpers;
using MimeRo.Models;
using Firebase;
using Firebase.DynamicLinks;
using Java.Lang;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace FenroLin.ViewControllers.Init
{
    /// <summary>
    /// MainLauncher makes this the entry activity. NoHistory drops it from the back stack once
    /// another screen starts, so Back from the next screen does not return here. The intent filter
    /// lets https links on the configured host open the app here, and StartHomeScreen later
    /// inspects those links through Intent.DataString.
    /// </summary>
    [Activity(Label = "Connect", MainLauncher = true, Icon = "@drawable/icon", Theme = "@style/AppMaterialTheme", NoHistory = true, Exported = true, ConfigurationChanges =ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView, Android.Content.Intent.ActionSend }, AutoVerify = true, Categories = new[] { Android.Content.Intent.ActionView, Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, DataScheme = "https", DataHost = "deeplinks.example")]
    public class SplashView : CustomAppCompactActivity
    {
        #region Variable Declaration
        private ImageView logo;
        private ISharedPreferences preferencesNonEmp;
        #endregion

        #region Overrided methods
        // SetContentView must come before the FindViewById lookups. Platform.Init sets up
        // Xamarin.Essentials, whose FileSystem.CacheDirectory SaveFileAsync relies on later. The
        // theme task starts here, before any routing happens in OnResume.
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layout_splash);
            Platform.Init(this, bundle);
            GetThemeOfApp();
            var layout = FindViewById<LinearLayout>(Resource.Id.llyt_Layout);
            var version = FindViewById<TextView>(Resource.Id.txt_splashVersion);
            version.Text = "Version \n " + Constants.Configuration.AppVersion;
            logo = FindViewById<ImageView>(Resource.Id.logo);
            // The dots are built in code and appended to llyt_Layout: four dots, with a size of 12
            // converted by DisplayInformation.ConvertToDP and truncated to int.
            var loadingDots = new LoadingDots(this);
            loadingDots.DotsCount = 4;
            loadingDots.SetDotsColorRes(Resource.Color.redColor);
            loadingDots.JumpHeight = 50;
            loadingDots.DotsSize = (int)DisplayInformation.ConvertToDP(this, 12.0f);
            loadingDots.SetGravity(GravityFlags.Center);
            layout.AddView(loadingDots, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent));
            // The default Firebase app must exist before FirebaseDynamicLinks.Instance is used.
            // Passing the activity to AddOnSuccessListener scopes the listener to this activity's
            // lifecycle.
            Firebase.FirebaseApp.InitializeApp(this);
            FirebaseDynamicLinks.Instance.GetDynamicLink(Intent).AddOnSuccessListener(this, new OnSuccessListner(this));
        }
        // Routes a notification tap to the detail screen. TryParse leaves 0 when a key is missing
        // or not numeric (for example "abc" becomes 0), so the detail screen always receives int
        // extras.
        void RedirectToActivity(Bundle bundle)
        {
            Intent i = new Intent(this, typeof(NotificationDetailViewController));
            var nriumDeviceMappingId = 0;
            var actionId = 0;
            int.TryParse(bundle.GetString("NRIUMDeviceMappingId"), out nriumDeviceMappingId);
            int.TryParse(bundle.GetString("ActionId"), out actionId);
            i.PutExtra("NRIUMDeviceMappingId", nriumDeviceMappingId);
            i.PutExtra("ActionId", actionId);
            i.AddFlags(ActivityFlags.ClearTop);
            StartActivity(i);
        }

        void RedirectToInspire()
        {
            Intent i = new Intent(this, typeof(InspireDashboardViewController));
            StartActivity(i);
        }

        void RedirectToProfitPals(string intentData)
        {
            Intent i = new Intent(this, typeof(ProfitpalsDashboardController));
            i.PutExtra("link", intentData);
            StartActivity(i);
        }

        // Replacing Intent makes the routing in StartHomeScreen read the newest link rather than
        // the one that first launched the activity. OnResume runs after this call, so ScreenResume
        // sees the new value.
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            Intent = intent;
        
        }

        // Used by UpdateNonEmployeeState when the non-employee check reports state 1. It opens the
        // login controller in Register mode instead of Login mode.
        void StartRegisterScreen()
        {
            Intent intent = new Intent(this, typeof(LoginViewcontroller));
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.PutExtra("registerType", RegistrationType.Register.ConvertToString());
            StartActivity(intent);
        }
        #endregion

        #region Methods
        // Wrapped in RunOnUiThread because it can be reached from the background task in
        // ScreenResume.
        void StartLoginScreen()
        {
                RunOnUiThread(() =>
                {
                    Intent intent = new Intent(this, typeof(LoginViewcontroller));
                    intent.PutExtra("registerType", RegistrationType.Login.ConvertToString());
                    StartActivity(intent);
                });
        }

        // The order of checks decides the target. The substrings "profitPals" or "hiring" win
        // first, then "Inspire" (a case-sensitive Contains). The notification extras are only
        // consulted when Extras exist, and everything else goes home. For example, a link
        // containing both "Inspire" and "hiring" opens ProfitPals.
        void StartHomeScreen()
        {
            if (Intent?.Extras != null)
            {
                if (Intent.DataString != null && (Intent.DataString.Contains("profitPals") || Intent.DataString.Contains("hiring")))
                {
                    string intentData = Intent?.DataString;
                    RedirectToProfitPals(intentData);
                }else if(Intent.DataString != null && Intent.DataString.Contains("Inspire"))
                {
                    RedirectToInspire();
                }
                else if (!string.IsNullOrEmpty(Intent.GetStringExtra("NRIUMDeviceMappingId")))
                    RedirectToActivity(Intent.Extras);
                else
                    RedirectToHome();
            }
            else if (Intent?.Data != null)
            {
                if (Intent.DataString != null && (Intent.DataString.Contains("profitPals") || Intent.DataString.Contains("hiring")))
                {
                    string intentData = Intent?.DataString;
                    RedirectToProfitPals(intentData);
                }
                else if (Intent.DataString != null && Intent.DataString.Contains("Inspire"))
                {
                    RedirectToInspire();
                }
                else
                {
                    RedirectToHome();
                }
                
            }
            else
            {
                RedirectToHome();
            }
        }
         
        private void RedirectToHome()
        {
            var intent = new Intent(this, typeof(LatestHomeViewController));
            intent.AddFlags(ActivityFlags.ClearTop);
            StartActivity(intent);
        }

        // Finish runs before StartActivity inside the same UI-thread action, so the splash is
        // closed as the non-employee password screen opens with the login ID as UserName.
        void StartNonEmpPasswordScreen(string loginId)
        {
            RunOnUiThread(() =>
            {
                Finish();
                Intent loadNonEmployeePasswordScreen = new Intent(this, typeof(NonEmployeeSignInController));
                loadNonEmployeePasswordScreen.PutExtra("UserName", loginId);
                StartActivity(loadNonEmployeePasswordScreen);
            });
        }

        // Same as the non-employee path, but it opens the employee sign-in screen and also passes
        // registerType Login.
        void StartEmpPasswordScreen(string loginId)
        {
            RunOnUiThread(() =>
            {
                Finish();
                Intent loadNonEmployeePasswordScreen = new Intent(this, typeof(EmployeeSignInController));
                loadNonEmployeePasswordScreen.PutExtra("UserName", loginId);
                loadNonEmployeePasswordScreen.PutExtra("registerType", RegistrationType.Login.ConvertToString());
                StartActivity(loadNonEmployeePasswordScreen);
            });
        }
        #endregion

        // ScreenResume runs on every resume, so the version check and routing are repeated
        // whenever this activity returns to the foreground.
        protected override void OnResume()
        {
            base.OnResume();
            ScreenResume();
        }

        // When online, it opens the pending form. When offline, it opens the QR view only if QR
        // content is cached. When offline with no cached content, no screen is started and the
        // splash remains.
        void StartNonEmployeeHomeScreen()
        {
            if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected)
            {
                RunOnUiThread(() =>
                {
                    Intent intent = new Intent(this, typeof(MyQRPendingFormViewController));
                    StartActivity(intent);
                });
            }
            else if(!string.IsNullOrWhiteSpace(AppSettings.MyQRCodeContent))
            {
                RunOnUiThread((() =>
                {
                    Intent intent = new Intent(this, typeof(MyQRCodeViewController));
                    StartActivity(intent);
                }));
            }
        }

        void GetThemeOfApp()
        {
            GetAppThemeTask themeTask = new GetAppThemeTask(this);
            themeTask.Execute(null, null);
        }
        // Saves a fetched theme: the color goes into Constants.Configuration, and three rows keyed
        // AnimationJson, ThemeColor and BannerImg go into ThemeTable. CreateTable is called once,
        // on the first instance, before any SaveKey. The animation JSON is then also cached in
        // memory and in a file.
        public void FetchLatestTheme(GetAppThemeModel themeModel)
        {
            Constants.Configuration.ThemeColor = themeModel.ColorCode;
            ThemeTable themeAnimation = new ThemeTable();
            themeAnimation.CreateTable();
            themeAnimation.Key = ThemeTable.AnimationJson;
            themeAnimation.Value = themeModel.Theme;
            themeAnimation.SaveKey();

            ThemeTable themeColor = new ThemeTable();
            themeColor.Key = ThemeTable.ThemeColor;
            themeColor.Value = themeModel.ColorCode;
            themeColor.SaveKey();

            ThemeTable themeBanner = new ThemeTable();
            themeBanner.Key = ThemeTable.BannerImg;
            themeBanner.Value = themeModel.BannerImageUrl;
            themeBanner.SaveKey();

            SaveFileAsync(themeModel.Theme);

        }

        // This is async void, so callers continue without waiting for the write.
        // Configuration.Animation is set before the file is written, so the in-memory copy is
        // available at once. File.CreateText overwrites any existing anim.json.
        public async void SaveFileAsync(string json)
        {
            var cacheFile = Path.Combine(FileSystem.CacheDirectory, "anim.json");
            Constants.Configuration.Animation = json;
            using (var writer = File.CreateText(cacheFile))
            {
                await writer.WriteLineAsync(json);
            }
        }

        // Returns true only when no InstalledAppVersion record exists and EmpNTId is non-empty; in
        // that case it also shows the re-sync alert. Any stored record returns false, whatever its
        // value. For example, a missing record with EmpNTId "x" gives the alert and true, while a
        // missing record with no EmpNTId gives false.
        public bool CheckPrevVersionInstalled()
        {
            AppVersion appVersion = new AppVersion();
            AppVersion installedAppVersion = appVersion.GetUserPreferenceOfKey(AppVersion.InstalledAppVersion);
            if (installedAppVersion != null)
            {
                return false;
            }
            else
            {
                if ((EmployeeData.GetInstance().EmpNTId != null) && (EmployeeData.GetInstance().EmpNTId.Length > 0))
                {
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.ReSyncForceUnregisterMsg + "!");
                    return true;
                }
                else
                    return false;
            }
        }

        // Chooses a screen by which IDs are blank. Both blank, or both set, goes to login. Only
        // NonEmpId set opens the non-employee password screen using NonEmpLoginId, not NonEmpId.
        // Only EmpNTId set opens the employee password screen.
        public void StartLoginOrPasswordScreen(EmployeeData account)
        {

            if (string.IsNullOrWhiteSpace(account.EmpNTId) && string.IsNullOrWhiteSpace(account.NonEmpId))
            {
                StartLoginScreen();
            }
            else if (string.IsNullOrWhiteSpace(account.EmpNTId) && !string.IsNullOrWhiteSpace(account.NonEmpId))
            {
                StartNonEmpPasswordScreen(account.NonEmpLoginId);
            }
            else if (!string.IsNullOrWhiteSpace(account.EmpNTId) && string.IsNullOrWhiteSpace(account.NonEmpId))
            {
                StartEmpPasswordScreen(account.EmpNTId);
            }
            else
            {
                StartLoginScreen();
            }
        }

        // The work runs on a thread-pool Task, so any exception is caught and sent through
        // Debug.SendToServer instead of reaching the UI thread.
        private void ScreenResume()
        {
            System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
            {

                try
                {
                    TablesStructure tablesStructure = new TablesStructure();
                    // The wipe order is: delete stored credentials, clear the loaded ID and
                    // status, drop the tables, clear the push-token settings, then reset the
                    // singleton.
                    if (CheckPrevVersionInstalled())
                    {
                        CredentialsStoreImplementation.DeleteAccount();
                        EmployeeData.GetInstance().ADStatus = 0;
                        EmployeeData.GetInstance().EmpNTId = null;
                        tablesStructure.Drop();
                        AppSettings.PushToken = "";
                        AppSettings.PushTokenSentStatus = false;
                        EmployeeData.ResetInstance();
                    }
                    // Create runs whether or not tables were just dropped, so the routing below
                    // always finds them.
                    tablesStructure.Create();
                    // The current version is written on every run, so later resumes find the
                    // record and CheckPrevVersionInstalled returns false.
                    AppVersion appVersion = new AppVersion();
                    appVersion.Key = AppVersion.InstalledAppVersion;
                    appVersion.Value = Constants.Configuration.AppVersion;
                    appVersion.SaveKey();
                    EmployeeData acc = EmployeeData.GetInstance();

                    // Only ADStatus 0 and 1 are handled; any other value starts no screen.
                    switch (acc.ADStatus)
                    {
                        case 0:
                            StartLoginOrPasswordScreen(acc);
                            break;

                        case 1:
                            // The non-employee home is used only for a NonEmployee account with no
                            // EmpNTId and a NonEmpId set; every other status-1 account goes to
                            // StartHomeScreen.
                            if (acc.IsEmployee == (int)IsEmployee.NonEmployee && string.IsNullOrWhiteSpace(acc.EmpNTId) && !string.IsNullOrWhiteSpace(acc.NonEmpId))
                            {
                                StartNonEmployeeHomeScreen();
                            }
                            else
                            {
                                StartHomeScreen();
                            }

                            // The daily task receives the current local time. If it raises
                            // AuthenticationFailed, the user is rerouted to login or password
                            // screens even though a home screen was already started.
                            DailyOnceTask dayOnceTask = new DailyOnceTask();
                            dayOnceTask.AuthenticationFailed += DayOnceTask_AuthenticationFailed;
                            dayOnceTask.ExecuteIfRequired(DateTime.Now.ToLocalTime());
                            break;
                    }
                    
                }
                catch (System.Exception ex)
                {
                    FenroLin.Exceptions.Debug.SendToServer(ex);
                }
            });
            task.Start();
        }

        // The status argument is ignored; the handler rereads the singleton and reroutes from its
        // current fields.
        private void DayOnceTask_AuthenticationFailed(bool status)
        {
            StartLoginOrPasswordScreen(EmployeeData.GetInstance());
        }

        // Exactly one status listener is attached: the caller's if given, otherwise
        // ForceUnRegisterUser_StatusListener. The unregister reason is fixed text.
        public void ForceUnregister(Action<CustomTask<PostRequestData, string>, CustomTaskStatus> listner = null)
        {
            PostRequestData data = new PostRequestData();
            data.UnRegisteredReason = "Force Un-register";
            UnregisterTask task = new UnregisterTask();
            if (listner == null)
            {
                task.StatusListener += ForceUnRegisterUser_StatusListener;
            }
            else
            {
                task.StatusListener += listner;
            }

            task.Execute(data);
        }

        // Only Exception, NoConectivity and Failed show alerts. Success stores the current version
        // in AppSettings.InstalledAppVersion, which is separate from the AppVersion table record
        // read by CheckPrevVersionInstalled.
        void ForceUnRegisterUser_StatusListener(CustomTask<PostRequestData, string> arg1, CustomTaskStatus arg2)
        {

            switch (arg2)
            {
                case CustomTaskStatus.Started:

                    break;
                case CustomTaskStatus.Ended:

                    break;
                case CustomTaskStatus.Exception:
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
                    break;
                case CustomTaskStatus.NoConectivity:
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.NoNetwork);
                    break;
                case CustomTaskStatus.Failed:
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerReturnedFailedIssue);
                    break;
                case CustomTaskStatus.Running:

                    break;
                case CustomTaskStatus.Success:
                    AppSettings.InstalledAppVersion = Constants.Configuration.AppVersion;
                    break;
            }
        }

        // Runs the non-employee state check on the thread pool; its outcome arrives through
        // NonEmployeeStateTask_StatusListener.
        public void NonEmployeeLoginStatusHandler(string LoginId)
        {
            CheckNonEmployeeStateUserTask checkNonEmployeeTask = new CheckNonEmployeeStateUserTask();
            NonEmployeeLoginInput input = new NonEmployeeLoginInput();
            input.UserLoginId = LoginId;
            checkNonEmployeeTask.StatusListener += NonEmployeeStateTask_StatusListener;
            checkNonEmployeeTask.ExecuteinThreadPool(input);
        }

        // On Success, the state from arg1.Result.Data is forwarded only when it is zero or above;
        // a negative state causes no navigation. SuccessFailed does nothing, and any exception is
        // reported to the server.
        void NonEmployeeStateTask_StatusListener(CustomTask<NonEmployeeLoginInput, NonEmployeeLoginOutput> arg1, CustomTaskStatus arg2)
        {
            try
            {
                switch (arg2)
                {
                    case CustomTaskStatus.Started:
                        break;
                    case CustomTaskStatus.Ended:
                        break;
                    case CustomTaskStatus.Exception:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
                        break;
                    case CustomTaskStatus.NoConectivity:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.NoNetwork);
                        break;
                    case CustomTaskStatus.Failed:
                        CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerReturnedFailedIssue);
                        break;
                    case CustomTaskStatus.Running:
                        break;
                    case CustomTaskStatus.Success:
                        NonEmployeeLoginOutput nonEmployeeLoginOutput = new NonEmployeeLoginOutput();
                        nonEmployeeLoginOutput = arg1.Result.Data;
                        if (nonEmployeeLoginOutput.NonEmployeeState >= 0)
                        {
                            UpdateNonEmployeeState(nonEmployeeLoginOutput.NonEmployeeState, 0, 0);
                        }
                        break;
                    case CustomTaskStatus.SuccessFailed:

                        break;
                }
            }
            catch (System.Exception ex)
            {
                FenroLin.Exceptions.Debug.SendToServer(ex);
            }
        }

        // State 1 resets the account, opens the register screen and shows the authentication
        // alert. Any other forwarded value, such as 0 or 2, opens the non-employee home.
        void UpdateNonEmployeeState(int NonEmpState, int nextState, int NonEmpId)
        {

            if (NonEmpState == 1)
            {
                updateNonEmployeeDetails();
                StartRegisterScreen();
                CustomAlert.ShowSimpleAlert(this, Constants.Text.AuthenticationRegFailed);
            }
            else
            {
                StartNonEmployeeHomeScreen();
            }
        }

        private void updateNonEmployeeDetails()
        {
            EmployeeData.ResetInstance();
        }

        // Derives from Java.Lang.Object so it can be handed to the Java task API as an
        // IOnSuccessListener. It keeps a reference to the splash activity that created it.
        public class OnSuccessListner : Java.Lang.Object, IOnSuccessListener
        {
            SplashView context;
            public OnSuccessListner(SplashView context)
            {
                this.context = context;
            }
            public void OnSuccess(Java.Lang.Object result)
            {
                result.JavaCast<PendingDynamicLinkData>();
            }
        }
    }
}
