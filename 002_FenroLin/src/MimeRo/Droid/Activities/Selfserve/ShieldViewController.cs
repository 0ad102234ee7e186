using Android.App;
using Android.OS;
using Android.Webkit;
using FenroLin.SQLiteTables;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;

namespace MimeRo.Droid.Activities.Selfserve
{
    /// <summary>
    /// The Shield link of a form (SSModel): its page (SSFormContent) under its title.
    /// </summary>
    [Activity(Label = "ShieldViewController")]
    public class ShieldViewController : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.web_view_layout);
            var ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            var webView = FindViewById<WebView>(Resource.Id.webView);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new WebViewClient());
            webView.LoadUrl(ss.SSFormContent);
        }
    }
}
