// Stand-in for Plugin.Connectivity (Xam.Plugin.Connectivity): the device's connection state
// (Android.App.Device.IsConnected), connected unless a test or the device console switches it off.
namespace Plugin.Connectivity
{
    public class ConnectivityImplementation
    {
        public bool IsConnected => Android.App.Device.IsConnected;
    }

    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }
}
