using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.CafteriaFeedback
{
    /// <summary>
    /// The cafeteria foot count, opened from the CafeteriaTracker self-serve tile (SSModel).
    /// </summary>
    [Activity(Label = "CafteriaFootCount")]
    public class CafteriaFootCount : CustomAppCompactActivity
    {
    }
}
