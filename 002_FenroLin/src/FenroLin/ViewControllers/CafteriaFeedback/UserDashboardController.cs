using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.CafteriaFeedback
{
    /// <summary>
    /// Cafeteria feedback, opened from the cafeteria self-serve tile (SSModel).
    /// </summary>
    [Activity(Label = "UserDashboardController")]
    public class UserDashboardController : CustomAppCompactActivity
    {
    }
}
