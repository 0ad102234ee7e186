using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Inspire
{
    /// <summary>
    /// The Inspire dashboard, opened from an "Inspire" link or its self-serve tile.
    /// </summary>
    [Activity(Label = "InspireDashboardViewController")]
    public class InspireDashboardViewController : CustomAppCompactActivity
    {
    }
}
