// Stand-in for Xamarin.Essentials Platform (the served 1.8.1 throws on net10.0): keeps the app's context for the other members.
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Essentials
{
    public static partial class Platform
    {
        static Context appContext;

        internal static Context AppContext => appContext ?? Application.Context;

        public static void Init(Activity activity, Bundle bundle)
        {
            appContext = activity.ApplicationContext;
        }
    }
}
