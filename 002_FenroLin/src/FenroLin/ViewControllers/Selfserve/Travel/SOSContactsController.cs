/*
 * Shows SOS contacts per geography in a web view and sends the device's last known location to the
 * server. OnCreate seeds the local contact store when it holds no base contacts, fills a spinner
 * with the stored geographies and shows the employee's own geography, or the first one as a
 * fallback. A UserLocation instance listens for changes only between OnResume and OnPause and
 * keeps the latest fix in LastLocation. ShareLocation sends that fix, or offers the location
 * settings when the provider is off or no fix has arrived.
 */
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.SelfServe;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Helpers;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Selfserve.Travel
{
    /// <summary>
    /// The SOS contacts, opened from the SOSContacts self-serve tile (SSModel): the contacts of the
    /// chosen geography (the employee's first) and sharing the current location with them.
    /// </summary>
    [Activity(Label = "SOSContactsController")]
    public class SOSContactsController : CustomAppCompactActivity
    {
        /// <summary>
        /// Local contact store used for seeding, for the geography list and for each geography's
        /// HTML.
        /// </summary>
        readonly SOSContacts sosContacts = new SOSContacts();
        WebView contactsView;
        UserLocation userLocation;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.sos_contacts);
            // A missing extra becomes the JSON text null, which deserializes to null, so the title
            // is then left as it was.
            var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel") ?? "null");
            if (ss != null)
                Title = ss.SSName;
            // Seeding runs before the geographies are read, so the first launch already has
            // contacts to list.
            if (sosContacts.CheckBaseSOSExists() == 0)
                sosContacts.InitBaseSOSContacts();
            contactsView = FindViewById<WebView>(Resource.Id.sos_contacts_web);
            var geos = sosContacts.GetSOSContactsGeosFromLocal();
            // Keys are numeric strings. ids[i] matches spinner item i because Keys and Values of
            // one dictionary enumerate in the same order.
            var ids = geos.Keys.Select(int.Parse).ToList();
            var geoPicker = FindViewById<Spinner>(Resource.Id.sos_geo);
            geoPicker.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, geos.Values.ToList());
            geoPicker.ItemSelected += (s, e) => ShowContacts(ids[e.Position]);
            // Example: ids [3, 7, 9] and EmpGeoId 7 give own 1, so item 1 is selected and
            // geography 7 is shown. An EmpGeoId not in the list gives -1, and the first geography
            // is used; with no geographies, FirstOrDefault yields 0.
            int own = ids.IndexOf(EmployeeData.GetInstance().EmpGeoId);
            geoPicker.SetSelection(own < 0 ? 0 : own);
            ShowContacts(own < 0 ? ids.FirstOrDefault() : ids[own]);

            userLocation = new UserLocation(this);
            userLocation.Init(this);
            // Each change overwrites LastLocation, which ShareLocation reads.
            userLocation.LocationChanged += location => userLocation.LastLocation = location;
            FindViewById<Button>(Resource.Id.sos_share_location).Click += (s, e) => ShareLocation();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Listening is tied to the visible lifetime: it starts here and stops in OnPause.
            userLocation.StartListeningLocationChanges();
        }

        protected override void OnPause()
        {
            base.OnPause();
            userLocation.StopListeningLocationChanges();
        }

        void ShowContacts(int geoId)
        {
            contactsView.LoadDataWithBaseURL(null, sosContacts.GetSOSContactByGeo(geoId), "text/html", "UTF-8", null);
        }

        void ShareLocation()
        {
            // A disabled provider or no fix yet leads to the settings prompt; yes opens the system
            // location settings, and no does nothing.
            if (!userLocation.IsProviderEnabled() || userLocation.LastLocation == null)
            {
                CustomAlert.ShowYesNoAlert(this, Constants.Text.LocationServicesTurnedOffAndroid, yes =>
                {
                    if (yes)
                        StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                });
                return;
            }
            var task = new SOSContactsShareLocationTask();
            task.StatusListener += (t, status) =>
            {
                if (status == CustomTaskStatus.Success)
                    CustomAlert.ShowSimpleAlert(this, Constants.Text.ShareLocation);
                else
                    CustomAlert.ShowFailure(this, status);
            };
            // Sends the coordinates of the last fix held at the moment of the click, with the app
            // version.
            task.ExecuteinThreadPool(new SOSTrackInfo
            {
                AppVersion = Constants.Configuration.AppVersion,
                LattitudeVal = userLocation.LastLocation.latitude,
                LongitudeVal = userLocation.LastLocation.longitude
            });
        }
    }
}
