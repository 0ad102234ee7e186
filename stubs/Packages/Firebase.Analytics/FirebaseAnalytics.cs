// Stand-in for Firebase Analytics (Xamarin.Firebase.Analytics) as the app's FB wrapper calls it: there is
// no analytics server here, so events are kept in memory, and events, user id/properties and screens are
// written to the device log.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public class FirebaseAnalytics
    {
        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();
        public static FirebaseAnalytics GetInstance(Context context) => instance;

        /// <summary>Logged events in order: name and parameters.</summary>
        public List<(string Name, Bundle Parameters)> Events { get; } = new List<(string, Bundle)>();

        public void LogEvent(string name, Bundle parameters)
        {
            lock (Events)
                Events.Add((name, parameters));
            Android.Util.Log.Info("FirebaseAnalytics", name);
        }

        public void SetUserId(string id) => Android.Util.Log.Info("FirebaseAnalytics", "user id " + id);

        public void SetUserProperty(string name, string value) => Android.Util.Log.Info("FirebaseAnalytics", name + "=" + value);

        public void SetCurrentScreen(Activity activity, string screenName, string screenClassOverride) => Android.Util.Log.Info("FirebaseAnalytics", "screen " + screenName);
    }
}
