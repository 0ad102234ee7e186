/*
 * Wraps Firebase Analytics for the app. Event names are constants, and LogEvent copies a string
 * dictionary into a Bundle before logging it. LogServerResponse and LogWebCalDuration build fixed
 * parameter sets on top of LogEvent. The analytics instance is looked up on each use, from the app
 * context with Application.Context as the fallback, while LogException only writes to the app's
 * logger under a "Crashlytics" tag.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Analytics;
using MimeRo.Droid;
using MimeRo.Utils;

namespace MimeRo.Analytics
{
    /// <summary>Event names the app logs.</summary>
    public static class FBConstants
    {
        public const string AccountStoreSuccessToSave = "AccountStoreSuccessToSave";
        public const string AccountStoreFailedToSave = "AccountStoreFailedToSave";
        public const string LoginSuccess = "LoginSuccess";
        public const string LoginFailed = "LoginFailed";
        public const string RegisterSuccess = "RegisterSuccess";
        public const string RegisterFailed = "RegisterFailed";
        public const string LeavePlannerUrl = "LeavePlannerUrl";
        public const string ServerResponse = "ServerResponse";
        public const string WebCallDuration = "WebCallDuration";
    }

    /// <summary>The app's analytics and crash reporting calls, sent to Firebase Analytics.</summary>
    public static class FB
    {
        /// <summary>
        /// This is a property, so each use fetches the instance again and none is held.
        /// </summary>
        static FirebaseAnalytics Analytics => FirebaseAnalytics.GetInstance(CustomApplication.AppContext ?? Application.Context);

        public static void LogEvent(string name, Dictionary<string, string> parameters)
        {
            var bundle = new Bundle();
            // A null dictionary still logs the event, with an empty bundle.
            if (parameters != null)
                foreach (var p in parameters)
                    bundle.PutString(p.Key, p.Value);
            Analytics.LogEvent(name, bundle);
        }

        public static void LogException(Exception ex)
        {
            Logger.Print(ex?.ToString(), "Crashlytics");
        }

        public static void LogServerResponse(string url, int code, Exception ex, string response = null)
        {
            // A null exception sends an empty string as the Exception value; the code is sent as
            // text, so 404 becomes "404".
            LogEvent(FBConstants.ServerResponse, new Dictionary<string, string> { { "Url", url }, { "Code", code.ToString() }, { "Exception", ex?.Message ?? "" } });
        }

        public static void LogWebCalDuration(string url, string status, DateTime startTime)
        {
            // Elapsed local time, truncated to whole milliseconds: a start 1.5 seconds ago gives
            // "1500".
            LogEvent(FBConstants.WebCallDuration, new Dictionary<string, string> { { "Url", url }, { "Status", status }, { "Milliseconds", ((long)(DateTime.Now - startTime).TotalMilliseconds).ToString() } });
        }

        public static void SetUserId(int id)
        {
            // The id is sent as its decimal text, so 42 becomes "42".
            Analytics.SetUserId(id.ToString());
        }

        public static void SetUserProperty(string name, string value)
        {
            Analytics.SetUserProperty(name, value);
        }

        public static void SetCurrentScreen(Context context, Activity activity, string screenName, string screenClass)
        {
            // Uses the context passed in, not the shared lookup above.
            FirebaseAnalytics.GetInstance(context).SetCurrentScreen(activity, screenName, screenClass);
        }
    }
}
