// Stand-in for android.webkit WebView, WebSettings and WebViewClient: records the address it loads (nothing leaves this machine).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
	public partial class WebView : ViewGroup
	{
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public WebView (Context context) : this (context, null) { }
		public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public WebSettings Settings { get; } = new WebSettings ();
		public string Url { get; private set; }
		/// <summary>
		/// The client is ignored, so ShouldOverrideUrlLoading never runs, unlike Android.
		/// </summary>
		public void SetWebViewClient (WebViewClient c) { }
		public virtual void LoadUrl (string url) => Url = url;
		protected internal override string ScreenState () => "url=" + Url;
	}

	public partial class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
		public bool BuiltInZoomControls { get; set; }
		public bool AllowFileAccess { get; set; }
		public bool AllowFileAccessFromFileURLs { get; set; }
		public bool AllowUniversalAccessFromFileURLs { get; set; }
	}

	public partial class WebViewClient : Java.Lang.Object
	{
		[Obsolete ("deprecated")]
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;
	}
}
