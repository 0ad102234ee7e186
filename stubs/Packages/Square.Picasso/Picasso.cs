// Stand-in for Square.Picasso's With/Load/Placeholder/Error/Into: a local file loads; nothing is fetched off this machine,
// so a remote image shows the error drawable (the placeholder when none is given), as a failed load does on a phone.
using Android.Content;
using Android.Widget;

namespace Square.Picasso
{
    public partial class Picasso
    {
        public static Picasso With(Context context) => new Picasso();

        public RequestCreator Load(string path) => new RequestCreator(path);
    }

    public partial class RequestCreator
    {
        readonly string path;
        int placeholder, error;

        internal RequestCreator(string path) { this.path = path; }

        public RequestCreator Placeholder(int resId) { placeholder = resId; return this; }

        public RequestCreator Error(int resId) { error = resId; return this; }

        public void Into(ImageView target) => Show(target);

        /// <summary>True when the image loaded.</summary>
        bool Show(ImageView target)
        {
            target.SetImageResource(placeholder);
            if (string.IsNullOrWhiteSpace(path) || !System.IO.File.Exists(path))
            {
                target.SetImageResource(error != 0 ? error : placeholder);
                return false;
            }
            target.SetImageURI(Android.Net.Uri.Parse(path));
            return true;
        }
    }
}
