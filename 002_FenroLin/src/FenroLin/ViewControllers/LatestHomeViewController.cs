using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers
{
    /// <summary>
    /// The home screen of a signed-in user.
    /// </summary>
    [Activity(Label = "LatestHomeViewController")]
    public class LatestHomeViewController : CustomAppCompactActivity
    {
    }
}
