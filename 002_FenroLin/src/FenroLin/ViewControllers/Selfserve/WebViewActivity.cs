/*
 * Shows one web page in a web view with JavaScript on; the address is the url string extra, loaded
 * as given.
 */
using Android.App;
using Android.OS;
using Android.Webkit;
using MimeRo.Droid;
using MimeRo.Droid.Activities;

namespace FenroLin.ViewControllers.Selfserve
{
    /// <summary>
    /// A web page given by its "url" extra.
    /// </summary>
    [Activity(Label = "WebViewActivity")]
    public class WebViewActivity : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.web_view_layout);
            var webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            // A plain WebViewClient keeps followed links inside this web view instead of handing
            // them to a browser.
            webView.SetWebViewClient(new WebViewClient());
            webView.LoadUrl(Intent.GetStringExtra("url"));
        }
    }
}
