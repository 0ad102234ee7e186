// Stand-in for android.location LocationManager, Location and ILocationListener: fixes come from the device's Position.
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
	public partial class Location : Java.Lang.Object
	{
		public Location (string provider) { Provider = provider; }
		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public partial interface ILocationListener : IJavaObject
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, [GeneratedEnum] Availability status, Bundle extras);
	}

	public enum Availability { OutOfService = 0, TemporarilyUnavailable = 1, Available = 2 }

	public partial class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		internal static readonly LocationManager Instance = new LocationManager ();
		readonly List<ILocationListener> listeners = new List<ILocationListener> ();

		LocationManager () { Device.PositionChanged += () => Device.Post (Report); }

		/// <summary>
		/// The provider name is ignored, unlike Android, which answers per provider; every provider
		/// follows the device's one location switch.
		/// </summary>
		public bool IsProviderEnabled (string provider) => Device.LocationEnabled;

		public Location GetLastKnownLocation (string provider) => Device.Position is var (lat, lng) ? new Location (provider) { Latitude = lat, Longitude = lng } : null;

		/// <summary>Registers the listener; it gets the current fix right away (if any) and every later one, on the UI thread.</summary>
		public void RequestLocationUpdates (string provider, long minTimeMs, float minDistanceM, ILocationListener listener)
		{
			// minTimeMs and minDistanceM are ignored, unlike Android, which throttles updates by
			// them; every position change is reported.
			lock (listeners)
				if (!listeners.Contains (listener))
					listeners.Add (listener);
			Device.Post (Report);
		}

		public void RemoveUpdates (ILocationListener listener)
		{
			lock (listeners)
				listeners.Remove (listener);
		}

		void Report ()
		{
			var fix = GetLastKnownLocation (GpsProvider);
			if (fix == null || !Device.LocationEnabled)
				return;
			ILocationListener [] all;
			lock (listeners)
				all = listeners.ToArray ();
			foreach (var l in all)
				l.OnLocationChanged (fix);
		}
	}
}

namespace Android.Content
{
	public abstract partial class Context
	{
		public const string LocationService = "location";
	}
}
