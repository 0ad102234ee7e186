/*
 * Opens the gallery for a self-serve tile taken from the SSModel extra and sets the title from it.
 * SSJSONViewController.LoadContent fetches the tile's content, hands it to ShowTabs and toggles
 * the progress bar through the callback. ShowTabs parses the content into the adapter's tab list
 * and builds one text tab per page, each jumping the pager to its page. Only then does it attach
 * the adapter to the pager.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using FenroLin.SQLiteTables;
using FenroLin.ViewControllers.Selfserve;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.Gallery;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Gallery
{
    /// <summary>
    /// The photo gallery, opened from the Gallery self-serve tile (SSModel): the tile's content
    /// lists the gallery tabs, each a page of albums.
    /// </summary>
    [Activity(Label = "GalleryTabViewController")]
    public class GalleryTabViewController : CustomAppCompactActivity
    {
        ProgressBar loading;
        ViewPager pager;
        GalleryTabFragmentAdapter adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.gallery_tab);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            pager = FindViewById<ViewPager>(Resource.Id.gallery_pager);
            var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            adapter = new GalleryTabFragmentAdapter(SupportFragmentManager, Intent, this);
            // The loading callback posts each visibility change to the UI thread.
            SSJSONViewController.LoadContent(this, ss, ShowTabs, show => RunOnUiThread(() => loading.Visibility = show ? ViewStates.Visible : ViewStates.Gone));
        }

        void ShowTabs(string content)
        {
            // JSON of "null" gives null, which becomes an empty list, so no tabs and no pages are
            // shown.
            adapter.tabDetails = JsonConvert.DeserializeObject<List<GalleryInfo>>(content) ?? new List<GalleryInfo>();
            var tabs = FindViewById<LinearLayout>(Resource.Id.gallery_tabs);
            // Clears earlier tabs so that loading content again does not leave duplicate tabs.
            tabs.RemoveAllViews();
            for (int i = 0; i < adapter.Count; i++)
            {
                // A copy of the loop index, because every lambda captures the same i. Without it,
                // each tab would jump to page adapter.Count.
                int page = i;
                var tab = new TextView(this) { Text = adapter.GetPageTitleFormatted(i).ToString() };
                tab.Click += (s, e) => pager.CurrentItem = page;
                tabs.AddView(tab);
            }
            // Set after tabDetails is filled, so the pager reads the new page count.
            pager.Adapter = adapter;
        }
    }
}
