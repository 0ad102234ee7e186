using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Selfserve.AssetManagement
{
    /// <summary>
    /// The user's assets, opened from the Assets self-serve tile (SSModel).
    /// </summary>
    [Activity(Label = "MyAssetsViewController")]
    public class MyAssetsViewController : CustomAppCompactActivity
    {
    }
}
