// Stand-in for android.widget.ImageView.setImageURI: the image shown is the file the address names.
namespace Android.Widget
{
	public partial class ImageView
	{
		public void SetImageURI (Android.Net.Uri uri) => Image = uri?.ToString ();
	}
}
