// Stand-in for android.net.Uri: a parsed URI string.
using System;
using System.Linq;

namespace Android.Net
{
	public partial class Uri : Java.Lang.Object
	{
		readonly System.Uri uri;
		readonly string text;
		Uri (string s) { text = s; System.Uri.TryCreate (s, UriKind.RelativeOrAbsolute, out uri); }
		public static Uri Parse (string s) => s == null ? null : new Uri (s);
		bool Abs => uri != null && uri.IsAbsoluteUri;
		public string Host => Abs ? uri.Host : null;
		/// <summary>
		/// A relative string is returned whole here, query and fragment included, whereas Android's
		/// getPath stops at ? or #.
		/// </summary>
		public string Path => Abs ? uri.AbsolutePath : text;
		public string Query => Abs && uri.Query.Length > 1 ? uri.Query.Substring (1) : null;
		public System.Collections.Generic.IList<string> PathSegments => Path.Split ('/', StringSplitOptions.RemoveEmptyEntries).Select (System.Uri.UnescapeDataString).ToList ();
		public string LastPathSegment => PathSegments.LastOrDefault ();
		public override string ToString () => text;
	}
}
