/*
 * Shows a PDF full screen in a WebView by loading a pdf.js viewer page from the app assets and
 * passing the Intent's "source" extra as the viewer's file query parameter. A floating button and
 * the Back key both close the activity through Custom_Finish_Animation with "L-R".
 * HelloWebViewClient sends link navigation inside the page back into the same WebView.
 */
using System;
using Android.App;
using Android.OS;
using Android.Webkit;
using Google.Android.Material.FloatingActionButton;



namespace MimeRo.Droid.Activities.Form
{
    /// <summary>
    /// Keeps clicked links inside this WebView instead of handing them to another app, because the
    /// URL is loaded explicitly on the view that raised the event.
    /// </summary>
    public class HelloWebViewClient : WebViewClient
    {
        [Obsolete]
        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {
            view.LoadUrl(url);
            return false;
        }
    }
    [Activity(Label = "ActivityPdfFullScreen")]
    public class ActivityPdfFullScreen : CustomAppCompactActivity
    {
        WebView web_view;
        FloatingActionButton fab1;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Create your application here
            SetContentView(Resource.Layout.activity_pdf_full_screen);
            // A missing "source" extra becomes an empty string, so the viewer still opens, just
            // with an empty file parameter.
            string source = this.Intent.GetStringExtra("source") ?? string.Empty;

            web_view = FindViewById<WebView>(Resource.Id.web_view);
            fab1 = FindViewById<FloatingActionButton>(Resource.Id.fab1);

            //WebView Settings
            web_view.Settings.JavaScriptEnabled = true;
            // This is set before any page loads, so every in-page navigation goes through
            // HelloWebViewClient.
            web_view.SetWebViewClient(new HelloWebViewClient());
            web_view.Settings.BuiltInZoomControls = true;
            web_view.Settings.AllowUniversalAccessFromFileURLs = true;
            web_view.Settings.AllowFileAccess = true;
            web_view.Settings.AllowFileAccess = true;
            web_view.Settings.AllowFileAccessFromFileURLs = true;
            web_view.Settings.AllowUniversalAccessFromFileURLs = true;

            string url = source;

            // The source is percent-escaped so that '/', '?', '&' or spaces in it stay inside the
            // file parameter instead of splitting the viewer's query string. For example, "a
            // b.pdf" becomes "a%20b.pdf".
            web_view.LoadUrl("file:///android_asset/pdfjs/web/viewer.html?file=" + Uri.EscapeDataString(url));

            fab1.Click += Fab_Click;
        }

        private void Fab_Click(object sender, EventArgs e)
        {
            Custom_Finish_Animation("L-R");
        }


        public override bool OnKeyDown([Android.Runtime.GeneratedEnum] Android.Views.Keycode keyCode, Android.Views.KeyEvent e)
        {
            // Back runs the same finish animation as the button, and the key event still goes on
            // to the base handler afterwards.
            if (keyCode == Android.Views.Keycode.Back)
                Custom_Finish_Animation("L-R");
            return base.OnKeyDown(keyCode, e);
        }
    }
}
