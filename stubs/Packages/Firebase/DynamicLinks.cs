// Stand-in for Xamarin.Firebase.DynamicLinks: the link service can't be had, so the link an intent opened with is its own pending link.
using Android.Content;
using Android.Gms.Tasks;

namespace Firebase.DynamicLinks
{
    public partial class FirebaseDynamicLinks : Java.Lang.Object
    {
        static readonly FirebaseDynamicLinks instance = new FirebaseDynamicLinks();

        public static FirebaseDynamicLinks Instance => instance;

        /// <summary>Succeeds with the intent's link, or with null when it carries none.</summary>
        public virtual Task GetDynamicLink(Intent intent)
        {
            return new Task(intent?.Data != null ? new PendingDynamicLinkData() : null);
        }
    }

    public partial class PendingDynamicLinkData : Java.Lang.Object
    {
    }
}
