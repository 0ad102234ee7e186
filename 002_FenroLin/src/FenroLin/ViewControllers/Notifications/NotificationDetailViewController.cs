using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Notifications
{
    /// <summary>
    /// One notification, given by the int extras "NRIUMDeviceMappingId" and "ActionId".
    /// </summary>
    [Activity(Label = "NotificationDetailViewController")]
    public class NotificationDetailViewController : CustomAppCompactActivity
    {
    }
}
