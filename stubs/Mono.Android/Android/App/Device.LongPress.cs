// The stand-in device: a person's long press on a list item.
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public static partial class Device
	{
		/// <summary>Long-presses the list item holding the view with this id name or text.</summary>
		public static void LongTap (string target, int waitMillis = 10000) => Act (() => {
			for (var c = Find (target); c != null; c = c.Parent as View)
				if (c.Parent is AdapterView av) {
					var pos = av.IndexOfChild (c);
					av.PerformItemLongClick (c, pos, av.RawAdapter.GetItemId (pos));
					return;
				}
			throw new System.ArgumentException ("'" + target + "' is not in a list item");
		}, waitMillis);
	}
}
