// The stand-in device itself (no Android counterpart): where the phone is and whether its location service is on.
using System;

namespace Android.App
{
	public static partial class Device
	{
		static (double lat, double lng)? position;

		/// <summary>The phone's position (latitude, longitude) as its location provider reports it; null before any fix. A test or the console sets it.</summary>
		public static (double lat, double lng)? Position {
			get => position;
			set { position = value; if (value != null) PositionChanged?.Invoke (); }
		}

		/// <summary>Whether the location service (GPS) is switched on in the phone's settings.</summary>
		public static bool LocationEnabled { get; set; } = true;

		internal static event Action PositionChanged;
	}
}
