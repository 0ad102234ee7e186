/*
 * Pages through an album's photo URLs from the "urls" extra, one page per photo. Each page that
 * becomes current starts a FetchImageLikesTask for its URL and shows the count in the likes text.
 * The download button saves the current photo into the app's files directory and shows the saved
 * path in a toast. Both tasks run in the thread pool, and their UI updates are posted back to the
 * UI thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using FenroLin.Tasks;
using FenroLin.Tasks.Gallery;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.Gallery;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Gallery
{
    /// <summary>
    /// The photos of an album (title, urls) one page each, the likes of the photo shown and its
    /// download into the app's files.
    /// </summary>
    [Activity(Label = "ImageDetailController")]
    public class ImageDetailController : CustomAppCompactActivity
    {
        ProgressBar loading;
        ViewPager pager;
        TextView likes;
        List<string> urls;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.image_detail);
            Title = Intent.GetStringExtra("title");
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            likes = FindViewById<TextView>(Resource.Id.image_likes);
            pager = FindViewById<ViewPager>(Resource.Id.photos_pager);
            // A missing extra is read as "[]", so urls is never null.
            urls = JsonConvert.DeserializeObject<List<string>>(Intent.GetStringExtra("urls") ?? "[]");
            pager.PageSelected += (s, e) => FetchLikes(e.Position);
            pager.Adapter = new PhotosFragmentPagerAdapter(SupportFragmentManager, urls);
            FindViewById<Button>(Resource.Id.image_download).Click += (s, e) => Download(pager.CurrentItem);
            // The first page gets no PageSelected call when the adapter is set, so its likes are
            // fetched here. The guard avoids reading urls[0] when there are none.
            if (urls.Count > 0)
                FetchLikes(0);
        }

        /// <summary>
        /// The message is ignored, and only the progress bar is shown.
        /// </summary>
        public override void ShowLoading(string msg = null) => RunOnUiThread(() => loading.Visibility = ViewStates.Visible);

        public override void HideLoading() => RunOnUiThread(() => loading.Visibility = ViewStates.Gone);

        void FetchLikes(int position)
        {
            var task = new FetchImageLikesTask();
            task.StatusListener += (t, status) =>
            {
                if (status == CustomTaskStatus.Success)
                    RunOnUiThread(() => likes.Text = t.Result.Data + " likes");
                else
                    CustomAlert.ShowFailure(this, status);
            };
            // The photo URL travels in ActionControlsState.
            task.ExecuteinThreadPool(new UserActionedInfo { ActionControlsState = urls[position] });
        }

        void Download(int position)
        {
            // With no photos, CurrentItem is 0 and there is nothing to download.
            if (position >= urls.Count)
                return;
            string url = urls[position];
            // The file is named after the text following the last '/'. For example,
            // ".../a/pic.jpg" is saved as FilesDir/pic.jpg, so two URLs ending in the same name
            // share one path.
            string path = Path.Combine(FilesDir.AbsolutePath, url.Split('/').Last());
            var task = new DownloadImageTask();
            task.StatusListener += (t, status) =>
            {
                // Started and Ended drive the progress bar, and Success toasts the path. Any other
                // status shows nothing.
                if (status == CustomTaskStatus.Started)
                    ShowLoading();
                else if (status == CustomTaskStatus.Ended)
                    HideLoading();
                else if (status == CustomTaskStatus.Success)
                    RunOnUiThread(() => Toast.MakeText(this, path, ToastLength.Long).Show());
            };
            // The target path is passed through the "filePath" extra.
            task.ExecuteinThreadPool(url, new Dictionary<string, object> { { "filePath", path } });
        }
    }
}
