/*
 * Wraps the Android location manager for the GPS provider only. Init must run first: it fetches
 * the manager and seeds LastLocation from the last known fix, and every other method relies on the
 * manager it stores. Start and Stop register and unregister this object as the listener and track
 * that in isRegisteredForChanges. Each fix is turned into a LatLngPoint and raised through
 * LocationChanged.
 */
using System;
using Android.Content;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using MimeRo.Models;

namespace MimeRo.Droid.Helpers
{
    /// <summary>
    /// The phone's position from its GPS provider: the last fix on request, and each new fix
    /// through LocationChanged while listening.
    /// </summary>
    public class UserLocation : Java.Lang.Object, ILocationListener
    {
        private readonly Context context;
        private LocationManager locationManager;

        /// <summary>
        /// The latest fix; the caller may keep its own copy here.
        /// </summary>
        public LatLngPoint LastLocation { get; set; }

        public bool isRegisteredForChanges { get; private set; }

        public event Action<LatLngPoint> LocationChanged;

        public UserLocation(Context context)
        {
            this.context = context;
        }

        public void Init(Context appContext)
        {
            // The passed application context wins, and the constructor's context is used only when
            // it is null.
            locationManager = (LocationManager)(appContext ?? context).GetSystemService(Context.LocationService);
            var last = locationManager.GetLastKnownLocation(LocationManager.GpsProvider);
            // With no known GPS fix, LastLocation keeps whatever it already held.
            if (last != null)
                LastLocation = new LatLngPoint { latitude = last.Latitude, longitude = last.Longitude };
        }

        public bool IsProviderEnabled()
        {
            return locationManager.IsProviderEnabled(LocationManager.GpsProvider);
        }

        public void StartListeningLocationChanges()
        {
            // A minimum time and distance of zero ask for every fix the provider produces.
            locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 0, 0, this);
            isRegisteredForChanges = true;
        }

        public void StopListeningLocationChanges()
        {
            locationManager.RemoveUpdates(this);
            isRegisteredForChanges = false;
        }

        /// <summary>
        /// New fixes are only raised to listeners and are not stored in LastLocation.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            LocationChanged?.Invoke(new LatLngPoint { latitude = location.Latitude, longitude = location.Longitude });
        }

        /// <summary>
        /// Provider state changes are ignored here; IsProviderEnabled is the way to check the
        /// state.
        /// </summary>
        public void OnProviderDisabled(string provider) { }

        public void OnProviderEnabled(string provider) { }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras) { }
    }
}
