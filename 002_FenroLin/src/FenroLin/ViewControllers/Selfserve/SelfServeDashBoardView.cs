/*
 * Shows the employee's self-service tiles in a grid and opens the screen that matches a tapped
 * tile's request type. Tiles are read from the local SelfServe SQLite table for the employee's geo
 * ids. They are loaded off the UI thread when the home tab first resumes, again on tab focus when
 * the static DataUpdated flag is set, and after a throttled base-table download. A tap records the
 * tile's rank, then either starts an activity with the tile serialized as the SSModel extra or
 * runs a multi-step flow. The WFH flow checks location permission and provider, waits for a
 * location, sends it through SendUserLocation and opens the shift form only when the reply data is
 * "Success". The ExternalBrowser flow fetches a redirect URL through GetOTTTask and opens it in
 * the system browser; selectedSS carries the tapped tile between these asynchronous steps.
 */
using System;
using System.Linq;
using System.Timers;
using System.Collections.Generic;
using AndroidX.Fragment.App;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using VFragment = AndroidX.Fragment.App.Fragment;
using AndroidX.AppCompat.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Debug = FenroLin.Exceptions.Debug;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using MimeRo.Droid;
using MimeRo.Droid.Activities.Selfserve;
using MimeRo.Models;
using MimeRo.Droid.Activities;
using Android.Graphics.Drawables;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.NewsEvents;
using FenroLin.Tasks.SelfServe;
using FenroLin.Utils;
using MimeRo.Utils;
using FenroLin.ViewControllers.NewsEvents;
using FenroLin.ViewControllers.ScheduleMeeting;
using Android.Net;
using FenroLin.ViewControllers.RealTimeCameras;
using FenroLin.ViewControllers.Payslips;
using FenroLin.ViewControllers.Vacation;
using FenroLin.ViewControllers.Gallery;
using FenroLin.ViewControllers.Inspire;
using FenroLin.ViewControllers.TMS;
using FenroLin.ViewControllers.CafteriaFeedback;
using FenroLin.ViewControllers.Timezone;
using FenroLin.ViewControllers.MyRef;
using MimeRo.Droid.Helpers;
using FenroLin.ViewControllers.JIRA;
using FenroLin.ViewControllers.Selfserve.CovidLeaveForms;
using Plugin.FileUploader.Abstractions;
using Plugin.FileUploader;
using Constants;
using Application = Android.App.Application;
using Exception = System.Exception;
using Android.Content.PM;
using AndroidX.Core.Content;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Android.Runtime;
using FenroLin.ViewControllers.Selfserve.SmartBytes;
using MimeRo.Analytics;
using FenroLin.ViewControllers.Selfserve.WFH;
using FenroLin.ViewControllers.Selfserve.AssetManagement;
using FenroLin.ViewControllers.Selfserve.SalaryPlus;
using FenroLin.ViewControllers.Selfserve.Travel;

namespace FenroLin.ViewControllers.Selfserve
{
    public class SelfServeDashBoardView : VFragment
    {
        /// <summary>
        /// Employee id read from the stored credentials in OnCreate; only the LeavePlanner tile
        /// uses it.
        /// </summary>
        private string empId;
        /// <summary>
        /// Bound in OnResume only when the fragment sits on the home activity and its view still
        /// exists; tab focus and RefreshGridView later replace its adapter.
        /// </summary>
        private GridView ssGrid;
        /// <summary>
        /// Set when the WFH tile is tapped so that the next location update runs the WFH check;
        /// CheckForWFHOptionEnabled clears it, so later updates only store the location.
        /// </summary>
        private bool userClicked = false;
        /// <summary>
        /// Home, or a sub-dashboard that sets itself here to open its tiles through OpenSelfServe.
        /// </summary>
        public CustomAppCompactActivity homeActivityContext;
        /// <summary>
        /// Taken from the tab_kiosk layout in OnCreateView, which Android runs before OnResume, so
        /// OnResume can show it at once.
        /// </summary>
        private LinearLayout loadingLayout;
        /// <summary>
        /// One task object per fragment instance; its IsRunning flag keeps a second location check
        /// from starting while one is in flight.
        /// </summary>
        private SendUserLocation sendUserLocation = new SendUserLocation();
        public SelfserveDashboardAdapter adapter;
        public bool isGoingToRaiseException;
        /// <summary>
        /// Static, so it is shared by every instance of this fragment; when true at tab focus the
        /// list is reloaded and the flag cleared.
        /// </summary>
        public static bool DataUpdated;
        /// <summary>
        /// Null until the first load, which OnResume uses as its first-time test; grid positions
        /// index straight into it.
        /// </summary>
        private List<SQLiteTables.SelfServe> ssList;
        /// <summary>
        /// Static and created only in the home branch of OnResume, so all instances share that one
        /// location listener.
        /// </summary>
        public static UserLocation userLocation;
        /// <summary>
        /// The tile last passed to OpenSelfServe; GetOTT and the WFH status handler read it after
        /// their asynchronous steps return.
        /// </summary>
        public SelfServe selectedSS;
        /// <summary>
        /// Reset to false on each FindLocationServices call and set to true only when that call has
        /// to ask for permissions.
        /// </summary>
        public bool hasRequestedLocationPermissions;
        public SelfServeDashBoardView(bool isGoingToRaiseException = false)
        {
            this.isGoingToRaiseException = isGoingToRaiseException;
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            FB.SetCurrentScreen(Context, Activity, GetType().Name, GetType().Name);
            empId = CredentialsStoreImplementation.RetriveAccount().EmpId;
        }
        public override async void OnResume()
        {
            base.OnResume();            
            // ssList is null only before the first load, so the grid, adapter, location listener
            // and status handler are set up once for this fragment instance. Later resumes skip
            // this block so the handlers are not attached twice. They belong to home's tab: a
            // sub-dashboard hosting the fragment skips it.
            if (ssList == null && Activity is LatestHomeViewController home)
            {
                homeActivityContext = Activity as LatestHomeViewController;
                home.SSTabFocused += HomeActivityContext_SSTabFocused;
                // The loading view stays visible while the table query runs on the thread pool;
                // the await resumes here before the grid is wired.
                loadingLayout.Visibility = ViewStates.Visible;                
                await LoadSSListAsync();                
                // The view may be gone by the time the query finishes; the grid is then left
                // unbound, while the location and status handlers below are still attached.
                if (View != null)
                {
                    ssGrid = View?.FindViewById<GridView>(Resource.Id.ssGridView);
                    ssGrid.Selector = new ColorDrawable(ColorConversion.ToColor("#efeff4"));
                    ssGrid.ItemClick += SsGrid_ItemClick;
                    // The adapter gets the list that LoadSSListAsync stored in ssList, not the
                    // task's return value.
                    adapter = new SelfserveDashboardAdapter(ssList);
                    ssGrid.Adapter = adapter;
                }
                loadingLayout.Visibility = ViewStates.Invisible;
                // Location updates only store LastLocation until the WFH tile sets userClicked.
                userLocation = new UserLocation(homeActivityContext);
                userLocation.Init(CustomApplication.AppContext);
                userLocation.LocationChanged += UserLocation_LocationChanged;
                // Attached once here, so this handler receives the status of every location check
                // started from later taps.
                sendUserLocation.StatusListener += SendUserLocation_StatusListener;
            }
        }

        /// <summary>
        /// Raised by home when the self-service tab gains focus; without DataUpdated set, the grid
        /// keeps its current list.
        /// </summary>
        private async void HomeActivityContext_SSTabFocused()
        {
            if (DataUpdated)
            {
                await LoadSSListAsync();                
                // A new adapter replaces the old one rather than updating it, so the grid redraws
                // from the reloaded ssList.
                adapter = new SelfserveDashboardAdapter(ssList);
                ssGrid.Adapter = adapter;
                DataUpdated = false;
            }
        }

        /// <summary>
        /// Every update is stored, so a later WFH tap can run the check at once when the listener
        /// is already registered.
        /// </summary>
        private void UserLocation_LocationChanged(LatLngPoint location)
        {
            userLocation.LastLocation = location;
            // Only the first update after a WFH tap triggers the check, because
            // CheckForWFHOptionEnabled clears userClicked.
            if (userClicked)
            {
                CheckForWFHOptionEnabled();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.tab_kiosk, container, false);
            // Keeps the loading view for ShowLoading, HideLoading and OnResume; the grid itself is
            // looked up later in OnResume.
            loadingLayout = view.FindViewById<LinearLayout>(Resource.Id.loading_layout);

            return view;
        }

        /// <summary>
        /// Inflates selfserve_dashboard_gridview without a parent and points loadingLayout at the
        /// loading view inside it, replacing the one found in OnCreateView.
        /// </summary>
        private GridView SSDashBoardGridView()
        {
            var inflator = Activity.LayoutInflater;
            var customView_header = inflator.Inflate(Resource.Layout.selfserve_dashboard_gridview, null, false);
            var grid = customView_header as GridView;
            loadingLayout = grid.FindViewById<LinearLayout>(Resource.Id.loading_layout);
            return grid;
        }

        /// <summary>
        /// Reads the table synchronously inside the UI-thread action and then replaces the adapter;
        /// the base-table download handler calls it when the task ends.
        /// </summary>
        private void RefreshGridView()
        {
            Activity.RunOnUiThread(() =>
            {
               LoadSSList();
               adapter = new SelfserveDashboardAdapter(ssList);
               ssGrid.Adapter = adapter;
            });
        }

        /// <summary>
        /// Hands the URL to whichever app handles ACTION_VIEW for it, on the UI thread of
        /// homeActivityContext; a blank URL is ignored without any message.
        /// </summary>
        private void OpenInSystemBrowser(string url)
        {
            homeActivityContext.RunOnUiThread(() =>
            {
                if (!string.IsNullOrWhiteSpace(url))
                {
                    try
                    {
                        var uri = Android.Net.Uri.Parse(url);
                        var intent = new Intent(Intent.ActionView);
                        intent.SetData(uri);
                        StartActivity(intent);
                    }
                    catch (ActivityNotFoundException ex)
                    {
                        // Thrown when no installed app can view the URI; it is reported and the
                        // user sees nothing.
                        Debug.SendToServer(ex);
                    }
                }
            });
        }

        /// <summary>
        /// Shows the loading view on the UI thread of homeActivityContext; a non-null msg leaves
        /// the view as it is.
        /// </summary>
        private void ShowLoading(string msg = null)
        {
            homeActivityContext.RunOnUiThread(() =>
            {
                if (msg == null)
                {
                    loadingLayout.Visibility = ViewStates.Visible; 
                }
            });
        }
        /// <summary>
        /// Gone also removes the loading view from layout, unlike the Invisible used in OnResume.
        /// </summary>
        private void HideLoading()
        {
            homeActivityContext.RunOnUiThread(() =>
            {
                loadingLayout.Visibility = ViewStates.Gone;
            });
        }

        /// <summary>
        /// The clicked position indexes ssList, which the adapter was built from, so both must hold
        /// the same list.
        /// </summary>
        private void SsGrid_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            OpenSelfServe(ssList.ElementAt(e.Position));
        }

        /// <summary>
        /// Opens the screen of a tile by its request type: this dashboard's tiles and a
        /// sub-dashboard's sub-tiles.
        /// </summary>
        public void OpenSelfServe(SelfServe selectedSs)
        {
            // Stored before any branch so GetOTT and the WFH status handler can read the tile
            // after their tasks return.
            selectedSS = selectedSs;            

            // Null form content becomes an empty string before serializing, so screens reading
            // SSModel get a string for it.
            if (selectedSs.SSFormContent == null)
            {
                selectedSs.SSFormContent = "";
            }

            // Not awaited; errors raised while setting it up are caught inside
            // UpdateSelfServeRank, so the tile still opens.
            UpdateSelfServeRank(selectedSs);
            Intent intent = null;

            // Serialized once for all branches, though some screens below are started without it.
            var serializedSs = JsonConvert.SerializeObject(selectedSs);

            // Any exception while building or starting an intent is reported and ends in a generic
            // alert instead of a crash.
            try
            {
                // Matching is exact and case-sensitive, so "meeting" and "cafeteria" must arrive
                // lowercase. Several types share a screen: WebViewController serves the HTML, web
                // URI, OTT types, and the sub-dashboard serves Subselfserve, Feedback and Games.
                switch (selectedSs.SSRequestType)
                {
                    case "PayslipGua":
                        intent = new Intent(Context, typeof(PayrollListViewController));
                        StartActivity(intent);
                        break;
                    case "VacationGua":
                        intent = new Intent(Context, typeof(LeaveDashboardViewController));
                        StartActivity(intent);
                        break;
                    case "NonAdherence":
                        intent = new Intent(Context, typeof(FenroLin.NonAdherence.NonAdherenceDetailViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "WhistleBlower":
                        intent = new Intent(Context, typeof(WhistleBlowerSubmissionViewController));
                        StartActivity(intent);
                        break;
                    case "Inspire":
                        intent = new Intent(Context, typeof(InspireDashboardViewController));
                        StartActivity(intent);
                        break;
                    case "Subselfserve":
                        intent = new Intent(Context, typeof(SubSelfServeDashBoardViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "meeting":
                        intent = new Intent(Context, typeof(ScheduleMettingViewController));
                        StartActivity(intent);
                        break;
                    case "GetHTML":
                        intent = new Intent(Context, typeof(WebViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "GetJSON":
                        var jsonIntent = new Intent(Context, typeof(SSJSONViewController));
                        jsonIntent.PutExtra("SSModel", serializedSs);
                        StartActivity(jsonIntent);
                        break;
                    case "GetWebURI":
                        intent = new Intent(Context, typeof(WebViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;                    
                    case "Calendar":
                        intent = new Intent(Context, typeof(RosterViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;                    
                    case "Gallery":
                        intent = new Intent(Context, typeof(GalleryTabViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;                    
                    case "Favorites":
                        intent = new Intent(Context, typeof(FavoritesTabViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "Transport":
                        intent = new Intent(Context, typeof(TMSTabViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "cafeteria":
                        intent = new Intent(Context, typeof(UserDashboardController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "ApplyLeaveIND":
                        intent = new Intent(Context, typeof(ApplyLeaveController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "WiFiPassword":
                        intent = new Intent(Context, typeof(WiFiPasswordController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "PayslipIND":
                        intent = new Intent(Context, typeof(PayslipController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "SOSContacts":
                        intent = new Intent(Context, typeof(SOSContactsController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "Feedback":
                        intent = new Intent(Context, typeof(SubSelfServeDashBoardViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "Games":
                        intent = new Intent(Context, typeof(SubSelfServeDashBoardViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "GetWebURIEmpID":
                        intent = new Intent(Context, typeof(WebViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "MyRef":
                        intent = new Intent(Context, typeof(ProfitpalsDashboardController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "JIRAITDesk":
                        intent = new Intent(Context, typeof(JIRADashboardController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "ApplyLeaveZEST":
                        intent = new Intent(Context, typeof(ZestApplyLeaveController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "GetNotifications":
                        intent = new Intent(Context, typeof(SmartBytes.ListView));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    // No activity starts here; the WFH screen opens only after the location check
                    // succeeds in SendUserLocation_StatusListener.
                    case "WFH":
                        selectedSS = selectedSs;
                        userClicked = true;
                        FindLocationServices();                        
                        break;
                    case "SpeedTest":
                        intent = new Intent(Context, typeof(SpeedTestController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "CafeteriaTracker":
                        intent = new Intent(Context, typeof(CafteriaFootCount));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "GetOTT":
                        intent = new Intent(Context, typeof(WebViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "AuthAndGetOTT":
                        intent = new Intent(Context, typeof(WebViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                    case "Assets":
                        intent = new Intent(Context, typeof(MyAssetsViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;                    
                    // When the tile has a message, the user sees it first and the OTT request
                    // starts from the alert's callback; otherwise it starts at once.
                    case "ExternalBrowser":
                        if (!string.IsNullOrWhiteSpace(selectedSS.SSMessage))
                        {
                            var msg = selectedSS.SSMessage;
                            CustomAlert.ShowSimpleAlert(homeActivityContext, msg, () =>
                            {
                                GetOTT();
                            });
                        }
                        else
                        {
                            GetOTT();
                        }
                        break;
                    // Each key and value passes through Crypto.SimpleEncryptWithPassword, and the
                    // serialized JSON object is appended unchanged to LeavePlannerLiveURL before
                    // it is opened in WebViewActivity.
                    case "LeavePlanner":
                        JObject obj = new JObject();
                        obj.Add(Crypto.SimpleEncryptWithPassword("EmpId"), Crypto.SimpleEncryptWithPassword(empId));
                        obj.Add(Crypto.SimpleEncryptWithPassword("AccessToken"), Crypto.SimpleEncryptWithPassword("ACCESS_TOKEN_PLACEHOLDER"));
                        var simpleText = JsonConvert.SerializeObject(obj);
                        var leavePlannerCompleteURL = URLS.LeavePlannerLiveURL + simpleText;

                        Intent weblpIntent = new Intent(Context, typeof(WebViewActivity));
                        weblpIntent.PutExtra("url", leavePlannerCompleteURL);
                        StartActivity(weblpIntent);

                        // Only the base URL is logged, not the full URL with the appended payload.
                        FB.LogEvent(FBConstants.LeavePlannerUrl, new Dictionary<string, string> { { "Url", URLS.LeavePlannerLiveURL } });

                        break;
                    // Unknown request types fall back to the JSON screen, the same one GetJSON
                    // uses.
                    default:
                        intent = new Intent(Context, typeof(SSJSONViewController));
                        intent.PutExtra("SSModel", serializedSs);
                        StartActivity(intent);
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
                CustomAlert.ShowSimpleAlert(homeActivityContext, Text.ExceptionOccured, null);
            }
        }

        /// <summary>
        /// Location updates stop once the check has passed; the shift form is then started on the
        /// UI thread of homeActivityContext.
        /// </summary>
        private void StartWFH(SelfServe ss)
        {
            userLocation.StopListeningLocationChanges();
            homeActivityContext.RunOnUiThread(() =>
            {                
                Intent intent = new Intent(Context, typeof(ShiftFormController));
                StartActivity(intent);                
            });
        }

        /// <summary>
        /// Shown when the location reply data is anything other than "Success"; the Ok button only
        /// dismisses the dialog.
        /// </summary>
        private void ShowWFHNotEnabledAlert()
        {
            homeActivityContext.RunOnUiThread(() => 
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(homeActivityContext);
                alert.SetMessage(Text.WFHNotEnabled);
                alert.SetPositiveButton("Ok", (senderAlert, args) =>
                {

                });
                alert.Show();
            });
        }

        /// <summary>
        /// Starts the WFH location check. Both fine and coarse permissions must be granted; if
        /// either is missing, both are requested.
        /// </summary>
        public void FindLocationServices()
        {
            hasRequestedLocationPermissions = false;
            if (ContextCompat.CheckSelfPermission(homeActivityContext, Android.Manifest.Permission.AccessFineLocation) == Permission.Granted && ContextCompat.CheckSelfPermission(homeActivityContext, Android.Manifest.Permission.AccessCoarseLocation) == Permission.Granted)
            {                
                if (userLocation.IsProviderEnabled())
                {
                    // The loading view stays up until SendUserLocation_StatusListener hides it.
                    ShowLoading();
                    // A new registration waits for the first update, which runs the check because
                    // the tap set userClicked. If the listener is already registered but no
                    // location has arrived, nothing runs here and the next update runs the check.
                    if (!userLocation.isRegisteredForChanges)
                    {
                        userLocation.StartListeningLocationChanges();
                    }
                    else
                    {
                        // We don't need to wait for new location updates. Send checking location request immediately as location has been found
                        if (userLocation.LastLocation != null) {
                            CheckForWFHOptionEnabled();
                        }
                    }                    
                }
                else
                {
                    // With the provider off, the user can open location settings; neither button
                    // retries, so the tile must be tapped again.
                    AlertDialog.Builder alert = new AlertDialog.Builder(homeActivityContext);
                    alert.SetMessage(Text.WFHLocationServiceEnable);
                    alert.SetPositiveButton("Settings", (senderAlert, args) =>
                    {
                        StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                    });
                    alert.SetNegativeButton("Cancel", (senderAlert, args) =>
                    {

                    });                    
                    alert.Show();
                }
            }
            else
            {
                // Request code 2 comes back in the permission result callback; nothing in this
                // method retries the check after a grant.
                hasRequestedLocationPermissions = true;                
                RequestPermissions(new[] { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation }, 2);
            }
        }

        /// <summary>
        /// Synchronous twin of LoadSSListAsync; on an exception ssList keeps its previous value.
        /// </summary>
        private void LoadSSList()
        {
            try
            {
                var objSS = new SQLiteTables.SelfServe();
                var empObj = EmployeeData.GetInstance();
                // Filters the table by the employee's two geo ids from EmployeeData.
                ssList = objSS.GetAllSelfServe(empObj.EmpGeoId, empObj.EmpLocalGeoId);
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Runs the query on the thread pool and also stores the result in ssList, which callers
        /// read after awaiting instead of the returned list.
        /// </summary>
        public Task<List<SQLiteTables.SelfServe>> LoadSSListAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    var objSS = new SQLiteTables.SelfServe();
                    var empObj = EmployeeData.GetInstance();
                    ssList = objSS.GetAllSelfServe(empObj.EmpGeoId, empObj.EmpLocalGeoId);
                    return ssList;
                }
                catch (Exception ex)
                {
                    Debug.SendToServer(ex);
                    // The empty list goes only to the caller; ssList is left unchanged, which is
                    // null on a first load.
                    return new List<SQLiteTables.SelfServe>();
                }
            });
        }

        /// <summary>
        /// Throttles manual refreshes of the base tables to one download every five minutes,
        /// counted from the last recorded run.
        /// </summary>
        public void UpdateSSDashbordTable()
        {
            var previousInvokeTime = AppSettings.PreviousBaseTablesTaskExecutedTime.ToLocalTime();
            var currentTime = DateTime.Now.ToLocalTime();
            var difTime = currentTime.Subtract(previousInvokeTime);

            // Strictly more than five minutes: after a last run at 10:00, a tap at 10:04 gets the
            // toast, while one at 10:06 starts the download.
            if (difTime.TotalMinutes > 5)
            {
                // Progress arrives through DownloadBaseTables_StatusListener, which refreshes the
                // grid when the task ends.
                var task = new DownloadBaseTablesTask();
                task.StatusListener += DownloadBaseTables_StatusListener;
                var requestData = new PostRequestData();
                requestData.ActId = 2;
                task.ExecuteinThreadPool(requestData);
            }
            else
            {
                Toast.MakeText(homeActivityContext, "Refresh done recently. Please try after some time.", ToastLength.Long).Show();
            }
        }

        private void DownloadBaseTables_StatusListener(CustomTask<PostRequestData, AppSSFormsData> arg1, CustomTaskStatus arg2)
        {
            try
            {
                switch (arg2)
                {
                    case CustomTaskStatus.Started:
                        ShowLoading();
                        break;
                    case CustomTaskStatus.Ended:
                        HideLoading();
                        // The grid is reloaded from SQLite on Ended, not on Success, which only
                        // hides the loading view.
                        RefreshGridView();
                        break;
                    case CustomTaskStatus.Exception:
                        HideLoading();
                        break;
                    case CustomTaskStatus.NoConectivity:
                        HideLoading();
                        CustomAlert.ShowSimpleAlert(homeActivityContext, Text.NoNetwork, null);
                        break;
                    case CustomTaskStatus.Failed:
                        HideLoading();
                        CustomAlert.ShowSimpleAlert(homeActivityContext, Text.ServerReturnedFailedIssue, null);
                        break;
                    case CustomTaskStatus.Success:
                        HideLoading();                         
                        break;
                }
            } catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Requests a redirect URL for selectedSS. For tiles whose IsModule is 101, the employee's
        /// domain and password from EmployeeData are added to the request.
        /// </summary>
        private void GetOTT()
        {
            var sendOttRequest = new GetOTTTask();
            sendOttRequest.StatusListener += OttStatusListener;

            var requestData = new Models.GetOTTInput();
            requestData.SSId = selectedSS.SSId;
            requestData.FenroLinId = EmployeeData.GetInstance().FenroLinId;

            if(selectedSS.IsModule == 101)
            {
                requestData.NTDomain = EmployeeData.GetInstance().Domain;
                requestData.NTPwd = EmployeeData.GetInstance().EmpPwd;
            }

            // The reply arrives in OttStatusListener.
            sendOttRequest.ExecuteinThreadPool(requestData);
        }

        /// <summary>
        /// Hides the loading view on every outcome except Ended and Running, which leave it
        /// unchanged; failures also show an alert.
        /// </summary>
        private void OttStatusListener(CustomTask<Models.GetOTTInput, Models.GetOTTOutput> arg1, CustomTaskStatus arg2)
        {
            try
            {
                switch (arg2)
                {
                    case CustomTaskStatus.Started:
                        ShowLoading();
                        break;
                    case CustomTaskStatus.Ended:
                        break;
                    case CustomTaskStatus.Exception:
                        CustomAlert.ShowSimpleAlert(homeActivityContext, Text.ServerConnectivityIssue, null);
                        HideLoading();
                        break;
                    case CustomTaskStatus.NoConectivity:
                        CustomAlert.ShowSimpleAlert(homeActivityContext, Text.NoNetwork, null);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Failed:
                        CustomAlert.ShowSimpleAlert(homeActivityContext, Text.ServerReturnedFailedIssue, null);
                        HideLoading();
                        break;
                    case CustomTaskStatus.Running:                                            
                        break;
                    case CustomTaskStatus.Success:
                        HideLoading();
                        // The URL goes to the system browser rather than an in-app web view.
                        OpenInSystemBrowser(arg1.Result.Data.RedirectURL);                        
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Sends the tapped tile's id to the rank task on the thread pool without waiting for a
        /// reply.
        /// </summary>
        private void UpdateSelfServeRank(SelfServe ss)
        {
            try
            {
                var requestData = new PostRequestData();
                requestData.SSId = ss.SSId;
                // IsSub is 1 for a sub-dashboard's sub-services, 0 for this dashboard's top-level
                // services.
                requestData.IsSub = ss is SubSelfServe ? 1 : 0;
                var apiObj = new UpdateSelfserveRankTask();
                apiObj.ExecuteinThreadPool(requestData);
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }

        /// <summary>
        /// Sends the last known location once per tap. If a check is already running or no location
        /// exists, the call only clears userClicked.
        /// </summary>
        public void CheckForWFHOptionEnabled()
        {
            // Cleared first so later location updates do not start another check.
            userClicked = false;
            if (!sendUserLocation.IsRunning && userLocation.LastLocation != null)
            {
                // Set before the task starts so a location update arriving meanwhile skips this
                // block; the status handler clears it.
                sendUserLocation.IsRunning = true;

                var sOSTrackInfo = new SOSTrackInfo();
                sOSTrackInfo.AppVersion = Configuration.AppVersion;
                sOSTrackInfo.FenroLinId = EmployeeData.GetInstance().FenroLinId;
                sOSTrackInfo.LogType = 11;
                sOSTrackInfo.LattitudeVal = userLocation.LastLocation.latitude;
                sOSTrackInfo.LongitudeVal = userLocation.LastLocation.longitude;

                sendUserLocation.ExecuteinThreadPool(sOSTrackInfo);
            }
        }

        /// <summary>
        /// Handles the outcome of the WFH location check; only a Success status whose data is
        /// exactly "Success" opens the shift form.
        /// </summary>
        private void SendUserLocation_StatusListener(CustomTask<SOSTrackInfo, string> arg1, CustomTaskStatus arg2)
        {
            try
            {
                switch (arg2)
                {
                    case CustomTaskStatus.Started:
                        ShowLoading();
                        break;
                    case CustomTaskStatus.Ended:
                        // Ended clears the running flag, so the next WFH tap can send a new check.
                        sendUserLocation.IsRunning = false;
                        HideLoading();
                        break;
                    case CustomTaskStatus.Exception:
                        HideLoading();
                        CustomAlert.ShowSimpleAlert(homeActivityContext, Text.ServerConnectivityIssue, null);
                        break;
                    case CustomTaskStatus.NoConectivity:
                        HideLoading();
                        CustomAlert.ShowSimpleAlert(homeActivityContext, Text.NoNetwork, null);
                        break;
                    case CustomTaskStatus.Failed:
                        HideLoading();
                        CustomAlert.ShowSimpleAlert(homeActivityContext, Text.ServerReturnedFailedIssue, null);
                        break;
                    case CustomTaskStatus.Success:
                        HideLoading();
                        // Exact, case-sensitive comparison: any other reply text shows the
                        // not-enabled alert.
                        if (arg1.Result.Data == "Success")
                        {
                            StartWFH(selectedSS);
                            sendUserLocation.IsRunning = false;
                        }
                        else
                        {
                            ShowWFHNotEnabledAlert();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Debug.SendToServer(ex);
            }
        }
    }
}
