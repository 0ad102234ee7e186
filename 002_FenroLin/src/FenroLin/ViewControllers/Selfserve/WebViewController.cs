/*
 * Chooses how to fill a web view from the tile's request type. GetHTML content goes through
 * SSJSONViewController.LoadContent and is rendered as HTML with no base address. The two
 * one-time-token types run GetOTTTask and load the returned RedirectURL. Any other type loads
 * SSFormContent as an address. For both request paths, progress reaches the bar through
 * OnTaskStatus.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using FenroLin.Models;
using FenroLin.SQLiteTables;
using FenroLin.Tasks;
using FenroLin.Tasks.SelfServe;
using MimeRo.Droid;
using MimeRo.Droid.Activities;
using MimeRo.Models;
using Newtonsoft.Json;

namespace FenroLin.ViewControllers.Selfserve
{
    /// <summary>
    /// A self-serve tile's web content (SSModel), by its SSRequestType: GetHTML shows the tile's
    /// HTML (cached module content, else the server's); GetOTT and AuthAndGetOTT load the address a
    /// one-time token opens; the others load the tile's address.
    /// </summary>
    [Activity(Label = "WebViewController")]
    public class WebViewController : CustomAppCompactActivity
    {
        SelfServe ss;
        WebView webView;
        ProgressBar loading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.web_view_layout);
            webView = FindViewById<WebView>(Resource.Id.webView);
            loading = FindViewById<ProgressBar>(Resource.Id.loading);
            webView.Settings.JavaScriptEnabled = true;
            webView.SetWebViewClient(new WebViewClient());
            ss = JsonConvert.DeserializeObject<SelfServe>(Intent.GetStringExtra("SSModel"));
            Title = ss.SSName;
            switch (ss.SSRequestType)
            {
                case "GetHTML":
                    // The loading flag is mapped back to Started or Ended, so OnTaskStatus drives
                    // the progress bar as it does for real task status.
                    SSJSONViewController.LoadContent(this, ss, html => webView.LoadDataWithBaseURL(null, html, "text/html", "UTF-8", null), show => OnTaskStatus(show ? CustomTaskStatus.Started : CustomTaskStatus.Ended, loading, null));
                    break;
                case "GetOTT":
                case "AuthAndGetOTT":
                    var input = new GetOTTInput { SSId = ss.SSId, FenroLinId = EmployeeData.GetInstance().FenroLinId };
                    // Only AuthAndGetOTT adds the employee's domain and password; GetOTT sends the
                    // tile id and user id alone.
                    if (ss.SSRequestType == "AuthAndGetOTT")
                    {
                        input.NTDomain = EmployeeData.GetInstance().Domain;
                        input.NTPwd = EmployeeData.GetInstance().EmpPwd;
                    }
                    var ottTask = new GetOTTTask();
                    // The load action goes to OnTaskStatus with each status; it reads the redirect
                    // address from the task's result.
                    ottTask.StatusListener += (task, status) => OnTaskStatus(status, loading, () => webView.LoadUrl(task.Result.Data.RedirectURL));
                    ottTask.ExecuteinThreadPool(input);
                    break;
                default:
                    // Also covers GetWebURIFav from the favourites screen, where SSFormContent is
                    // the address itself.
                    webView.LoadUrl(ss.SSFormContent);
                    break;
            }
        }
    }
}
