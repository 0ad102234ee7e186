// The stand-in device itself (no Android counterpart): whether it has a network connection.
namespace Android.App
{
	public static partial class Device
	{
		/// <summary>Whether the device is online; connected unless a test or the console switches it off.</summary>
		public static bool IsConnected { get; set; } = true;
	}
}
