using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.MyRef
{
    /// <summary>
    /// The referral dashboard, given the "link" extra by the splash or "SSModel" by its tile.
    /// </summary>
    [Activity(Label = "ProfitpalsDashboardController")]
    public class ProfitpalsDashboardController : CustomAppCompactActivity
    {
    }
}
