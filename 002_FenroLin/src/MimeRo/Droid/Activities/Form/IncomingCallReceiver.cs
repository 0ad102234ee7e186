/*
 * Listens for phone state broadcasts and pauses the shared media player when a call starts
 * ringing.
 */
using Android.App;
using Android.Content;

using MediaManager;

namespace MimeRo.Droid.Activities.Form
{
    [BroadcastReceiver(Enabled = true, Exported = true)]
    [IntentFilter(new[] { Android.Telephony.TelephonyManager.ActionPhoneStateChanged })]
    public class IncomingCallReceiver : BroadcastReceiver
    {
        public IncomingCallReceiver()
        {
        }
        public override void OnReceive(Context context, Intent intent)
        {
            // Broadcasts without extras are ignored; only the ringing state pauses playback, and
            // no state resumes it.
            if (intent.Extras != null)
            {
                string state = intent.GetStringExtra(Android.Telephony.TelephonyManager.ExtraState);

                if (state == Android.Telephony.TelephonyManager.ExtraStateRinging)
                {
                    CrossMediaManager.Current.Pause();
                }
            }
        }
    }
}
