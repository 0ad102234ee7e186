using Android.App;
using Android.OS;
using Android.Webkit;
using FenroLin.SQLiteTables;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.RealTimeCameras
{
    /// <summary>
    /// The network speed test, opened from the SpeedTest self-serve tile (SSModel): the Android
    /// speed-test page in a web view.
    /// </summary>
    [Activity(Label = "SpeedTestController")]
    public class SpeedTestController : CustomAppCompactActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.speed_test);
            Title = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel")).SSName;
            var webView = FindViewById<WebView>(Resource.Id.wvSpeedTest);
            webView.Settings.JavaScriptEnabled = true;
            webView.LoadUrl(Constants.URLS.SpeedTestURLAndroid);
        }
    }
}
