// Stand-in for Square.Picasso's Resize and Into with callbacks: a local file loads (success), anything else shows the error drawable (error).
using System;
using Android.Widget;

namespace Square.Picasso
{
    public partial class RequestCreator
    {
        public RequestCreator Resize(int targetWidth, int targetHeight) => this;

        public void Into(ImageView target, Action onSuccess, Action onError)
        {
            Into(target);
            if (!string.IsNullOrWhiteSpace(path) && System.IO.File.Exists(path))
            {
                target.SetImageURI(Android.Net.Uri.Parse(path));
                onSuccess?.Invoke();
            }
            else
                onError?.Invoke();
        }
    }
}
