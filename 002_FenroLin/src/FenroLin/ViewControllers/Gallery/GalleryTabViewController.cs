using Android.App;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Gallery
{
    /// <summary>
    /// The photo gallery, opened from the Gallery self-serve tile (SSModel).
    /// </summary>
    [Activity(Label = "GalleryTabViewController")]
    public class GalleryTabViewController : CustomAppCompactActivity
    {
    }
}
