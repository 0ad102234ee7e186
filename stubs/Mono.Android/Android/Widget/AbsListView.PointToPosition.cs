// Part of the AbsListView stand-in: where a point falls. The device's screen shows every item from the top (no
// scrolling), one row under the other, a row as high as laid out or else 48dp; gone rows take no room.
namespace Android.Widget
{
	public partial class AbsListView
	{
		public int FirstVisiblePosition => 0;

		public int PointToPosition (int x, int y)
		{
			int top = 0;
			for (int i = 0; x >= 0 && y >= top && i < ChildCount; i++) {
				var row = GetChildAt (i);
				top += row.Visibility == Android.Views.ViewStates.Gone ? 0 : row.Height > 0 ? row.Height : (int) (48 * Resources.DisplayMetrics.Density);
				if (y < top)
					return FirstVisiblePosition + i;
			}
			return InvalidPosition;
		}
	}
}
