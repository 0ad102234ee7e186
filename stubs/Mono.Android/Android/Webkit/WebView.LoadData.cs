// Stand-in for android.webkit.WebView.loadDataWithBaseURL: records the HTML shown, as a data: address the screen lists.
namespace Android.Webkit
{
	public partial class WebView
	{
		/// <summary>The HTML last given to LoadDataWithBaseURL.</summary>
		public string Data { get; private set; }

		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl)
		{
			Data = data;
			Url = "data:" + mimeType + "," + data;
		}
	}
}
