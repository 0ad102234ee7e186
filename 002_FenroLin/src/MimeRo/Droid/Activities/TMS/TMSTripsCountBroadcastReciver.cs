/*
 * Receives broadcasts that carry a trips count and passes that count, or 0 when the extra is
 * absent, to any TripsCountListener subscribers.
 */
using System;
using Android.Content;
using AndroidX.LocalBroadcastManager.Content;
using MimeRo.Models;

namespace MimeRo.Droid.Activities.TMS
{
    [BroadcastReceiver]
    public class TMSTripsCountBroadcastReciver : BroadcastReceiver
    {
        public static string TRIPSCOUNTACTION = "tripsCount";
        public event Action<int> TripsCountListener;
        public override void OnReceive(Context context, Intent intent)
        {
            TripsCountListener?.Invoke(intent.GetIntExtra("tripsCount",0));
        }
    }
}
