// Stand-in for android.graphics Typeface and Bitmap: names only, nothing is rendered.
namespace Android.Graphics
{
	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	public partial class Typeface : Java.Lang.Object
	{
		public string Family { get; private set; }
		public TypefaceStyle Style { get; private set; }
		public static Typeface Create (string family, TypefaceStyle style) => new Typeface { Family = family, Style = style };
		public static Typeface Default => Create ("sans-serif", TypefaceStyle.Normal);
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path)
		{
			// The asset is opened and closed without being read, so no font is loaded, unlike
			// Android; the typeface only carries the path as its Family.
			mgr.Open (path).Dispose ();
			return Create (path, TypefaceStyle.Normal);
		}
	}

	public partial class Bitmap : Java.Lang.Object { }
}
