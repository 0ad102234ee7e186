// Binding 005 on the stand-in device: a mail list whose rows are archived by a normal swipe right and deleted by
// a far swipe left; the swipes are made of touch events on the list.
using Android.App;
using Android.Views;
using Android.Widget;
using Com.Calrario.Swipeactionadapter;

var mails = new List<string> { "Lunch on Friday", "Build is green", "Quarterly report", "Parking permit" };
var names = new Dictionary<SwipeDirection, string> {
	[SwipeDirection.DirectionFarLeft] = "far left", [SwipeDirection.DirectionNormalLeft] = "left", [SwipeDirection.DirectionNeutral] = "neutral",
	[SwipeDirection.DirectionNormalRight] = "right", [SwipeDirection.DirectionFarRight] = "far right",
};
// Rows are taken as 48 dp tall, so at a density of 2 a row is 96 px, and Swipe aims at y = (row +
// 0.5) × 96, the middle of that row.
float width = Application.Context.Resources.DisplayMetrics.WidthPixels, rowHeight = 48 * Application.Context.Resources.DisplayMetrics.Density;

Device.Ui (() => {
	var list = new ListView (Application.Context);
	var adapter = new SwipeActionAdapter (new Mails (mails));
	list.Adapter = adapter;
	adapter.SetListView (list).SetFadeOut (true).SetSwipeActionListener (new MailActions (mails, adapter, names));

	Swipe (list, 1, 0.3f);   // archive row 1
	Swipe (list, 2, -0.7f);  // delete row 2
	Swipe (list, 0, 0.1f);   // too short for an action
	// Each child of the list is read as a ViewGroup with the TextView that Mails made as its first
	// child, and only rows laid out as children are listed.
	Console.WriteLine ("list: " + string.Join (" | ", Enumerable.Range (0, list.ChildCount).Select (i => ((TextView) ((ViewGroup) list.GetChildAt (i)).GetChildAt (0)).Text)));
});

void Swipe (ListView list, int row, float fraction)
{
	Console.WriteLine ($"swipe row {row} by {fraction:+0.0;-0.0} of the width");
	// The finger goes down mid-width, moves half of fraction × width and then all of it, and
	// lifts, with 20 ms between events. On a 1080 px screen, −0.7 ends at 540 − 756 = −216, past
	// the left edge.
	float x = width / 2, y = (row + 0.5f) * rowHeight;
	list.DispatchTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Down, x, y, 0));
	list.DispatchTouchEvent (MotionEvent.Obtain (0, 20, MotionEventActions.Move, x + fraction * width / 2, y, 0));
	list.DispatchTouchEvent (MotionEvent.Obtain (0, 40, MotionEventActions.Move, x + fraction * width, y, 0));
	list.DispatchTouchEvent (MotionEvent.Obtain (0, 60, MotionEventActions.Up, x + fraction * width, y, 0));
}

/// <summary>
/// Mails and MailActions share one list, so a removal in OnSwipe changes Count on the next layout.
/// </summary>
class Mails (List<string> mails) : BaseAdapter
{
	public override int Count => mails.Count;
	public override Java.Lang.Object GetItem (int position) => new Java.Lang.String (mails [position]);
	public override long GetItemId (int position) => position;
	public override View GetView (int position, View convertView, ViewGroup parent) => new TextView (parent.Context) { Text = mails [position] };
}

class MailActions (List<string> mails, BaseAdapter adapter, Dictionary<SwipeDirection, string> names) : Java.Lang.Object, SwipeActionAdapter.ISwipeActionListener
{
	/// <summary>
	/// Only a normal right swipe (archived) and a far left swipe (deleted) count as actions, and
	/// only the delete dismisses its row.
	/// </summary>
	public bool HasActions (int position, SwipeDirection direction) => direction == SwipeDirection.DirectionNormalRight || direction == SwipeDirection.DirectionFarLeft;
	public bool ShouldDismiss (int position, SwipeDirection direction) => direction == SwipeDirection.DirectionFarLeft;
	public void OnSwipeStarted (ListView list, int position, SwipeDirection direction) => Console.WriteLine ($"  started on \"{mails [position]}\" going {names [direction]}");
	public void OnSwipeEnded (ListView list, int position, SwipeDirection direction) => Console.WriteLine ($"  ended {names [direction]}");

	public void OnSwipe (int [] positions, SwipeDirection [] directions)
	{
		// Going from the end removes later positions first, so when positions are in ascending
		// order the earlier ones still point at their mails: {1, 3} removes 3, then 1.
		for (int i = positions.Length - 1; i >= 0; i--) {
			Console.WriteLine ($"  {(directions [i] == SwipeDirection.DirectionFarLeft ? "deleted" : "archived")} \"{mails [positions [i]]}\"");
			mails.RemoveAt (positions [i]);
		}
		// One notice goes out after all removals, and it goes to the swipe adapter given in the
		// constructor rather than to Mails itself.
		adapter.NotifyDataSetChanged ();
	}
}
