// Stand-in for Square.Picasso's Resize and Into with callbacks: success when the image loaded (a local file), else error.
using System;
using Android.Widget;

namespace Square.Picasso
{
    public partial class RequestCreator
    {
        public RequestCreator Resize(int targetWidth, int targetHeight) => this;

        public void Into(ImageView target, Action onSuccess, Action onError)
        {
            if (Show(target))
                onSuccess?.Invoke();
            else
                onError?.Invoke();
        }
    }
}
