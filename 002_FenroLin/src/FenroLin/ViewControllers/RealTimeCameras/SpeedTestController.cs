using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.RealTimeCameras
{
    /// <summary>
    /// The network speed test, opened from the SpeedTest self-serve tile (SSModel).
    /// </summary>
    [Activity(Label = "SpeedTestController")]
    public class SpeedTestController : CustomAppCompactActivity
    {
    }
}
