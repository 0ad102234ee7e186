/*
 * Runs the transport screen: a two-page pager whose tab labels come from the fragment adapter, an
 * SOS button that sends a typed message with the last known location, and location updates that
 * are kept for SOS and also posted to the server. The trip count arrives as a local broadcast that
 * relabels the second tab, so its receiver is registered in OnCreate and unregistered in
 * OnDestroy. Location listening runs only between OnResume and OnPause. SOS outcomes come back
 * through the shared task's status listener, which picks the alert to show.
 */
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.LocalBroadcastManager.Content;
using AndroidX.ViewPager.Widget;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.TMS;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.TMS;
using MimeRo.Droid.Helpers;
using MimeRo.Models;
using Newtonsoft.Json;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace FenroLin.ViewControllers.TMS
{
    /// <summary>
    /// Transport (schedule and trips), opened from the Transport self-serve tile (SSModel): the two
    /// tabs, the trips count on "MY TRIPS", SOS and the location log.
    /// </summary>
    [Activity(Label = "TMSTabViewController")]
    public class TMSTabViewController : CustomAppCompactActivity
    {
        TMSTabFragmentAdapter adapter;
        TextView[] tabs;
        TMSTripsCountBroadcastReciver tripsCountReciver;
        UserLocation userLocation;
        public readonly SendSosTask sosTask = new SendSosTask();
        bool sosAnswered;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.tms_tab);
            // A missing SSModel extra becomes the JSON text "null", which deserializes to null, so
            // the title is left unchanged instead of throwing.
            var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel") ?? "null");
            if (ss != null)
                Title = ss.SSName;
            var pager = FindViewById<ViewPager>(Resource.Id.tms_pager);
            adapter = new TMSTabFragmentAdapter(SupportFragmentManager, Intent, this);
            tabs = new[] { FindViewById<TextView>(Resource.Id.tab_schedules), FindViewById<TextView>(Resource.Id.tab_trips) };
            for (int i = 0; i < tabs.Length; i++)
            {
                // The loop counter is copied so each click handler captures its own page;
                // capturing i itself would leave both tabs pointing at 2 after the loop.
                int page = i;
                tabs[i].Text = adapter.GetPageTitleFormatted(i).ToString();
                tabs[i].Click += (s, e) => pager.CurrentItem = page;
            }
            tripsCountReciver = new TMSTripsCountBroadcastReciver();
            // The label is rebuilt from the adapter's page 1 title each time, so a count of 3
            // gives the title plus " (3)" and does not stack onto an earlier count.
            tripsCountReciver.TripsCountListener += count => tabs[1].Text = adapter.GetPageTitleFormatted(1) + " (" + count + ")";
            // Only in-process broadcasts with this action reach the receiver; OnDestroy
            // unregisters this same instance.
            LocalBroadcastManager.GetInstance(this).RegisterReceiver(tripsCountReciver, new IntentFilter(TMSTripsCountBroadcastReciver.TRIPSCOUNTACTION));
            pager.Adapter = adapter;

            // The one sosTask instance is reused for every send, so this listener sees the
            // statuses of all SOS requests in turn.
            sosTask.StatusListener += SendSos_StatusListener;
            FindViewById<Button>(Resource.Id.btn_sos).Click += (s, e) => AskSosMessage();
            userLocation = new UserLocation(this);
            userLocation.Init(this);
            // Each fix is stored for SOS and sent to the server by the handler below.
            userLocation.LocationChanged += UserLocation_LocationChanged;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Updates flow only while the screen is in the foreground; OnPause stops them again.
            userLocation.StartListeningLocationChanges();
        }

        protected override void OnPause()
        {
            base.OnPause();
            userLocation.StopListeningLocationChanges();
        }

        protected override void OnDestroy()
        {
            // The receiver is unregistered before the base teardown, so trip counts stop
            // relabelling tabs once the screen is gone.
            LocalBroadcastManager.GetInstance(this).UnregisterReceiver(tripsCountReciver);
            base.OnDestroy();
        }

        /// <summary>
        /// Keeps the fix for SOS and logs it with the transport provider.
        /// </summary>
        void UserLocation_LocationChanged(LatLngPoint location)
        {
            // SendSos reads this field; until the first fix arrives it falls back to a new
            // LatLngPoint.
            userLocation.LastLocation = location;
            // A new task per fix, run on the thread pool, with the address sent as an empty
            // string.
            new SendUserGeoLocationTask().ExecuteinThreadPool(location, new Dictionary<string, object> { { "address", "" } });
        }

        void AskSosMessage()
        {
            var message = new EditText(this) { Id = Resource.Id.sos_message, Hint = "Message" };
            var alert = new AlertDialog.Builder(this);
            alert.SetTitle("SOS");
            alert.SetView(message);
            // The message text is read when Send is pressed, not when the dialog is built.
            alert.SetPositiveButton("Send", (s, e) => SendSos(message.Text));
            alert.SetNegativeButton("Cancel", (s, e) => { });
            alert.Show();
        }

        void SendSos(string message)
        {
            // A blank or whitespace-only message shows an alert and no request is made.
            if (string.IsNullOrWhiteSpace(message))
            {
                CustomAlert.ShowSimpleAlert(this, Constants.Text.SafeTraxSOSEmptyMsg);
                return;
            }
            // With no fix yet, a new LatLngPoint is used so the SOS still goes out.
            var point = userLocation.LastLocation ?? new LatLngPoint();
            // Invariant culture keeps a dot as the decimal separator, so 12.5 is sent as "12.5"
            // and not "12,5" under a comma locale.
            sosTask.ExecuteinThreadPool(new TransportSOSInputRequest
            {
                message = message,
                latitude = point.latitude.ToString(CultureInfo.InvariantCulture),
                longitude = point.longitude.ToString(CultureInfo.InvariantCulture)
            });
        }

        /// <summary>
        /// Success alerts run on the UI thread here; the other alerts go through CustomAlert, which
        /// posts to the UI thread itself. Traced: Started falls to ShowFailure, which shows
        /// nothing; Failed then shows the failed message; the following Ended shows nothing, since
        /// the Failed status counted as an answer. Started followed directly by Ended shows the
        /// connectivity message.
        /// </summary>
        void SendSos_StatusListener(CustomTask<TransportSOSInputRequest, string> task, CustomTaskStatus status)
        {
            if (status == CustomTaskStatus.Success)
                RunOnUiThread(() => CustomAlert.ShowSimpleAlert(this, Constants.Text.SafeTraxSOSSuccessMsg));
            else if (status == CustomTaskStatus.Ended && !sosAnswered)
                CustomAlert.ShowSimpleAlert(this, Constants.Text.ServerConnectivityIssue);
            else
                CustomAlert.ShowFailure(this, status);
            // Any status but Started and Ended is an answer; a send with no token gets none.
            sosAnswered = status != CustomTaskStatus.Started && status != CustomTaskStatus.Ended;
        }
    }
}
