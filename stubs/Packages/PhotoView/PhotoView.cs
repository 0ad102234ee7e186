// Stand-in for the PhotoView binding (ImageViews.Photo): an image view with pinch zoom; on the device it is an ImageView.
using Android.Content;
using Android.Util;

namespace ImageViews.Photo
{
    public partial class PhotoView : Android.Widget.ImageView
    {
        public PhotoView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
