using System;
using Android.Content;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// Hears the local broadcast sent when an event registration (or its RSVP form) is submitted
    /// elsewhere, and passes the new registration state and the event id on.
    /// </summary>
    public class NESubmitStatusReceiver : BroadcastReceiver
    {
        public const string RatingSubmittedIntent = "FenroLin.NewsEvents.RatingSubmitted";

        public event Action<object, object> RatingSubmitted;

        public override void OnReceive(Context context, Intent intent)
        {
            RatingSubmitted?.Invoke(intent.GetIntExtra("isRegUnReg", 0), intent.GetIntExtra("neId", 0));
        }
    }
}
