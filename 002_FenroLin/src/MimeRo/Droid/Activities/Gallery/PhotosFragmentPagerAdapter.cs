/*
 * Pages through a list of photo URLs, one fragment per URL. The adapter hands each fragment its
 * URL in an arguments Bundle under the key "url", and the fragment reads it back in OnCreate. The
 * fragment then loads the image with Picasso while showing and hiding the host
 * ImageDetailController's loading indicator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using FenroLin.ViewControllers.Gallery;
using Java.Lang;
using JumpingDots.Droid.Helper;
using Square.Picasso;

namespace MimeRo.Droid.Activities.Gallery
{
    public class PhotosFragmentPagerAdapter : FragmentPagerAdapter
    {
        public List<string> urls;
        public PhotosFragmentPagerAdapter(FragmentManager fm, List<string> urlslist) : base(fm)
        {
            urls = urlslist;
        }

        public override int Count => urls.Count();

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // The title is the text after the last '/', so "a/b/photo.jpg" gives "photo.jpg" and a
            // URL ending in '/' gives an empty title.
            var filenames = urls.ElementAt(position).Split('/');
            var name = filenames[filenames.Length - 1];
            return new Java.Lang.String(name);
        }

        public override Fragment GetItem(int position)
        {
            var f = new PhotosViewPagerView();
            Bundle bundle = new Bundle();
            // This key must match the one read back in PhotosViewPagerView.OnCreate.
            bundle.PutString("url", urls.ElementAt(position));
            f.Arguments = bundle;
            return f;
        }
    }

    public class PhotosViewPagerView : Fragment
    {
        private string url;
        private LinearLayout loadingLayout;
        private ImageDetailController activity;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            url = Arguments.GetString("url");
            // This is null when the host is not an ImageDetailController, and OnCreateView relies
            // on it being set.
            activity = Activity as ImageDetailController;
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.PhotoViewFile, container, false);
            var photo = v.FindViewById<ImageView>(Resource.Id.photoImageView);
            loadingLayout = v.FindViewById<LinearLayout>(Resource.Id.loadingLayout);

            // Shows the host activity's indicator. Both the success and error callbacks below hide
            // it again, and on failure the no_image drawable is shown instead.
            activity.ShowLoading();
            Picasso.With(activity).Load(url).Error(Resource.Drawable.no_image).Into(photo, ()=> {
                activity.HideLoading();
            }, () =>
            {
                activity.HideLoading();
            });
           
            return v;
        }

        private void ShowLoading(string msg = null)
        {
            activity.RunOnUiThread(() =>
            {
                // Only a call without a message shows the layout; passing a message leaves its
                // visibility unchanged.
                if (msg == null)
                {
                    loadingLayout.Visibility = ViewStates.Visible;
                }
            });
        }

        private void HideLoading()
        {
            activity.RunOnUiThread(() =>
            {
                loadingLayout.Visibility = ViewStates.Gone;
            });
        }

    }
}
