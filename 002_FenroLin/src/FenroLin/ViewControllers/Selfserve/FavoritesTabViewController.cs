/*
 * Turns the tile's content into a row of tab buttons and, for the chosen tab, a list of link rows.
 * OnCreate reads the tile from the SSModel extra and hands ShowTabs to
 * SSJSONViewController.LoadContent. LoadContent calls ShowTabs with the tile's own content or with
 * fetched module content, and the progress bar follows its loading callback on the UI thread.
 * ShowTabs builds the tab buttons once and shows the first tab, and each tab click rebuilds the
 * link area through ShowLinks. Opening a link passes a new tile model, with the link as its
 * content, to WebViewController.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using FenroLin.SQLiteTables;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace FenroLin.ViewControllers.Selfserve
{
    /// <summary>
    /// The favourites tile (SSModel): its content is a list of tabs, each with link buttons; a
    /// link opens in the web view, and a link that allows it can be copied.
    /// </summary>
    [Activity(Label = "FavoritesTabViewController")]
    public class FavoritesTabViewController : CustomAppCompactActivity
    {
        /// <summary>
        /// Holds one button per tab; ShowTabs fills it once.
        /// </summary>
        LinearLayout tabs;
        /// <summary>
        /// Emptied and refilled on each ShowLinks call.
        /// </summary>
        LinearLayout links;
        ProgressBar loading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.favorites_tab);
            tabs = FindViewById<LinearLayout>(Resource.Id.favTabs);
            links = FindViewById<LinearLayout>(Resource.Id.favLinks);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            // The loading callback can come from a task's status listener, so the visibility
            // change is posted to the UI thread.
            SSJSONViewController.LoadContent(this, ss, ShowTabs, show => RunOnUiThread(() => loading.Visibility = show ? ViewStates.Visible : ViewStates.Gone));
        }

        void ShowTabs(string content)
        {
            // Content is read as a JSON array of tabs; each tab's name becomes its button text.
            var favTabs = JsonConvert.DeserializeObject<List<FavTab>>(content);
            foreach (var tab in favTabs)
            {
                var tabButton = new Button(this) { Text = tab.Tab };
                // Each iteration's tab is captured separately, so each button shows its own tab's
                // links.
                tabButton.Click += (s, e) => ShowLinks(tab);
                tabs.AddView(tabButton);
            }
            // With no tabs the link area stays empty; otherwise the first tab is shown at once.
            if (favTabs.Count > 0)
                ShowLinks(favTabs[0]);
        }

        void ShowLinks(FavTab tab)
        {
            // Clears the previous tab's rows first, so switching tabs replaces the rows instead of
            // adding to them.
            links.RemoveAllViews();
            // A tab whose Content is null shows no rows.
            foreach (var link in tab.Content ?? new List<FavTabContent>())
            {
                var row = new LinearLayout(this) { Orientation = Orientation.Horizontal };
                var open = new Button(this) { Text = link.BtnName };
                open.Click += (s, e) => OpenLink(link);
                row.AddView(open);
                // Only AllowCopy equal to 1 adds the copy button; any other value, such as 0,
                // leaves the open button alone.
                if (link.AllowCopy == 1)
                {
                    var copy = new Button(this) { Text = "Copy" };
                    copy.Click += async (s, e) =>
                    {
                        // A link with no URL shows the invalid-copy toast and leaves the clipboard
                        // unchanged.
                        if (string.IsNullOrEmpty(link.URL))
                        {
                            Toast.MakeText(this, Constants.Text.InvalidFavURICopy, ToastLength.Short).Show();
                            return;
                        }
                        await Clipboard.SetTextAsync(link.URL);
                        Toast.MakeText(this, Constants.Text.FavURICopy, ToastLength.Short).Show();
                    };
                    row.AddView(copy);
                }
                links.AddView(row);
            }
        }

        void OpenLink(FavTabContent link)
        {
            // The link's URL goes in SSFormContent with request type GetWebURIFav.
            // WebViewController's switch has no case for that type, so its default branch loads
            // the URL directly.
            var ssModel = new SelfServe { SSRequestType = "GetWebURIFav", SSFormContent = link.URL, SSName = link.BtnName };
            var intent = new Intent(this, typeof(WebViewController));
            intent.PutExtra("SSModel", JsonConvert.SerializeObject(ssModel));
            StartActivity(intent);
        }
    }
}
