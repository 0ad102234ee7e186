// Stand-in for Xamarin.Essentials FileSystem (the served 1.8.1 throws on net10.0): the app's cache folder on the device.
namespace Xamarin.Essentials
{
    public static partial class FileSystem
    {
        public static string CacheDirectory => Platform.AppContext.CacheDir.AbsolutePath;
    }
}
