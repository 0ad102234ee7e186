/*
 * Tests the SwipeActionAdapter binding by sending synthetic touch sequences through a real
 * ListView. List builds the list on the UI thread, wraps the three-row Rows adapter in
 * SwipeActionAdapter, and attaches a recording Listener. Swipe presses on one row, moves in four
 * steps and lifts. The tests then check the order and content of the recorded calls, the row's
 * visibility or alpha, and the adapter's fractions and backgrounds.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Com.Calrario.Swipeactionadapter;

namespace Bindings.Tests
{
	[Collection ("Device")]
	public class SwipeActionAdapterTests
	{
		/// <summary>
		/// Three fixed rows with ids of 100 + position, so the wrapping adapter can be checked
		/// against known values.
		/// </summary>
		class Rows : BaseAdapter
		{
			public override int Count => 3;
			public override Java.Lang.Object GetItem (int position) => new Java.Lang.String ("row " + position);
			public override long GetItemId (int position) => 100 + position;
			public override View GetView (int position, View convertView, ViewGroup parent) => new TextView (parent.Context) { Text = "row " + position };
		}

		/// <summary>
		/// Maps each SwipeDirection to a short label for the recorded strings; an unmapped value
		/// throws KeyNotFoundException.
		/// </summary>
		static string Name (SwipeDirection d) => new Dictionary<SwipeDirection, string> {
			[SwipeDirection.DirectionFarLeft] = "FAR_LEFT", [SwipeDirection.DirectionNormalLeft] = "LEFT", [SwipeDirection.DirectionNeutral] = "NEUTRAL",
			[SwipeDirection.DirectionNormalRight] = "RIGHT", [SwipeDirection.DirectionFarRight] = "FAR_RIGHT",
		} [d];

		class Listener : Java.Lang.Object, SwipeActionAdapter.ISwipeActionListener
		{
			public readonly List<string> Calls = new List<string> ();
			/// <summary>
			/// HasActions returns Actions and ShouldDismiss returns Dismiss; tests flip these to
			/// steer the adapter.
			/// </summary>
			public bool Actions = true, Dismiss;
			public bool HasActions (int p0, SwipeDirection p1) { Calls.Add ($"hasActions {p0} {Name (p1)}"); return Actions; }
			public bool ShouldDismiss (int p0, SwipeDirection p1) { Calls.Add ($"shouldDismiss {p0} {Name (p1)}"); return Dismiss; }
			public void OnSwipe (int [] p0, SwipeDirection [] p1) => Calls.Add ($"onSwipe {string.Join (",", p0)} {string.Join (",", p1.Select (Name))}");
			public void OnSwipeStarted (ListView p0, int p1, SwipeDirection p2) => Calls.Add ($"started {p1} {Name (p2)}");
			public void OnSwipeEnded (ListView p0, int p1, SwipeDirection p2) => Calls.Add ($"ended {p1} {Name (p2)}");
		}

		/// <summary>
		/// Callbacks for SwipeActionTouchListener used without the adapter. OnAction records the
		/// single position and whether the direction was far right. Single throws if more than one
		/// element arrives.
		/// </summary>
		class Callbacks : Java.Lang.Object, SwipeActionTouchListener.IActionCallbacks
		{
			public readonly List<string> Calls = new List<string> ();
			public bool HasActions (int p0, SwipeDirection p1) => true;
			public bool OnPreAction (ListView p0, int p1, SwipeDirection p2) => false;
			public void OnAction (ListView p0, int [] p1, SwipeDirection [] p2) => Calls.Add ($"action {p1.Single ()} {p2.Single () == SwipeDirection.DirectionFarRight}");
			public void OnSwipeStarted (ListView p0, int p1, SwipeDirection p2) { }
			public void OnSwipeEnded (ListView p0, int p1, SwipeDirection p2) { }
		}

		/// <summary>
		/// Exposes MBackgroundResIds through Backgrounds so a test can read what AddBackground
		/// stored.
		/// </summary>
		class BackgroundsAdapter : SwipeActionAdapter
		{
			public BackgroundsAdapter (BaseAdapter inner) : base (inner) { }
			public IDictionary Backgrounds => MBackgroundResIds;
		}

		static (ListView, SwipeActionAdapter, Listener) List (SwipeActionAdapter adapter = null)
			=> Device.Ui (() => {
				var list = new ListView (Application.Context);
				// A caller-supplied adapter is used as is; otherwise one wrapping Rows is built.
				adapter ??= new SwipeActionAdapter (new Rows ());
				var listener = new Listener ();
				list.Adapter = adapter;
				// SetListView returns the adapter, so the listener is set on the same object in
				// one chain.
				adapter.SetListView (list).SetSwipeActionListener (listener);
				return (list, adapter, listener);
			});

		/// <summary>
		/// Swipe distances are given as fractions of the screen width in pixels.
		/// </summary>
		static float Width => Application.Context.Resources.DisplayMetrics.WidthPixels;

		/// <summary>A finger down on the row, moved by dx in steps, then lifted.</summary>
		static void Swipe (View list, int row, float dx) => Device.Ui (() => {
			// Starts at mid-screen horizontally, on the row's vertical centre.
			float x = Width / 2, y = SwipeRowY (row);
			list.DispatchTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Down, x, y, 0));
			for (int i = 1; i <= 4; i++)
				list.DispatchTouchEvent (MotionEvent.Obtain (0, 10 * i, MotionEventActions.Move, x + dx * i / 4, y, 0));
			list.DispatchTouchEvent (MotionEvent.Obtain (0, 50, MotionEventActions.Up, x + dx, y, 0));
		});

		/// <summary>
		/// Treats each row as 48 dp tall: row 1's centre is 1.5 × 48 = 72 dp, converted to pixels
		/// by the density.
		/// </summary>
		static float SwipeRowY (int row) => (row + 0.5f) * 48 * Application.Context.Resources.DisplayMetrics.Density;

		[Fact]
		public void AdapterWrapsTheBaseAdapterOnTheListView ()
		{
			var (list, adapter, _) = List ();
			Assert.Same (list, adapter.ListView);
			Assert.Equal ((3, 101L, "row 2"), (adapter.Count, adapter.GetItemId (1), adapter.GetItem (2).ToString ()));
			Assert.Equal (3, list.ChildCount);
			// Each list child is a wrapping ViewGroup whose first child is the TextView made by
			// Rows.
			Assert.Equal ("row 1", ((TextView) ((ViewGroup) list.GetChildAt (1)).GetChildAt (0)).Text);
		}

		[Fact]
		public void SwipeOnARowReachesTheListenerInOrder ()
		{
			var (list, _, listener) = List ();
			// With the default fractions, 0.3 of the width to the right counts as a normal right
			// swipe.
			Swipe (list, 1, Width * 0.3f);
			// The listener is called in this order: started, hasActions, shouldDismiss, onSwipe,
			// ended.
			Assert.Equal (new [] { "started 1 RIGHT", "hasActions 1 RIGHT", "shouldDismiss 1 RIGHT",
				"onSwipe 1 RIGHT", "ended 1 RIGHT" }, listener.Calls);
			// ShouldDismiss returned false, so the row stays visible.
			Assert.Equal (ViewStates.Visible, list.GetChildAt (1).Visibility);
		}

		[Fact]
		public void DirectionIsDecidedByTheFractionsSet ()
		{
			var (list, adapter, listener) = List ();
			// With the defaults, 0.6 of the width leftward is a far-left swipe. A 0.1 rightward
			// move is below the normal threshold, so row 2 only reports started and ended, both
			// NEUTRAL.
			Swipe (list, 0, -Width * 0.6f);
			Swipe (list, 2, Width * 0.1f);
			Assert.Contains ("onSwipe 0 FAR_LEFT", listener.Calls);
			Assert.Equal ("ended 2 NEUTRAL", listener.Calls.Last ());
			Assert.DoesNotContain (listener.Calls, c => c.Contains (" 2 ") && !c.StartsWith ("started") && !c.StartsWith ("ended"));
			listener.Calls.Clear ();
			// Raising the thresholds to 0.5 and 0.9 makes the same 0.6 left swipe a normal LEFT
			// and the 0.3 right swipe NEUTRAL.
			Device.Ui (() => adapter.SetNormalSwipeFraction (0.5f).SetFarSwipeFraction (0.9f));
			Swipe (list, 0, -Width * 0.6f);
			Swipe (list, 1, Width * 0.3f);
			Assert.Equal (new [] { "onSwipe 0 LEFT" }, listener.Calls.Where (c => c.StartsWith ("onSwipe")));
			Assert.Equal ("ended 1 NEUTRAL", listener.Calls.Last ());
		}

		[Fact]
		public void NoActionWithoutHasActionsAndADismissedRowGoes ()
		{
			var (list, _, listener) = List ();
			// With HasActions false, neither shouldDismiss nor onSwipe is recorded for the swipe.
			listener.Actions = false;
			Swipe (list, 0, Width * 0.3f);
			Assert.DoesNotContain (listener.Calls, c => c.StartsWith ("shouldDismiss") || c.StartsWith ("onSwipe"));
			listener.Actions = listener.Dismiss = true;
			Swipe (list, 2, -Width * 0.3f);
			Assert.Contains ("onSwipe 2 LEFT", listener.Calls);
			// ShouldDismiss now returns true, so the swiped row ends up Gone.
			Assert.Equal (ViewStates.Gone, list.GetChildAt (2).Visibility);
		}

		[Fact]
		public void BackgroundsAreAddedPerDirection ()
		{
			var adapter = Device.Ui (() => new BackgroundsAdapter (new Rows ()));
			// AddBackground returns the adapter for chaining, and each direction keeps its own
			// resource id.
			Assert.Same (adapter, adapter.AddBackground (SwipeDirection.DirectionNormalLeft, 11).AddBackground (SwipeDirection.DirectionFarRight, 12));
			Assert.Equal (2, adapter.Backgrounds.Count);
			Assert.Equal ((11, 12), ((int) adapter.Backgrounds [SwipeDirection.DirectionNormalLeft], (int) adapter.Backgrounds [SwipeDirection.DirectionFarRight]));
		}

		[Fact]
		public void FadeOutAndScrollingChangeTheSwipe ()
		{
			var (list, adapter, listener) = List ();
			// Fade-out is turned on before the row content is taken, so the alpha read mid-swipe
			// reflects it.
			Device.Ui (() => adapter.SetFadeOut (true));
			var content = ((ViewGroup) list.GetChildAt (0)).GetChildAt (0);
			float alpha = 1;
			Device.Ui (() => {
				float y = SwipeRowY (0);
				list.DispatchTouchEvent (MotionEvent.Obtain (0, 0, MotionEventActions.Down, 100, y, 0));
				list.DispatchTouchEvent (MotionEvent.Obtain (0, 10, MotionEventActions.Move, 100 + Width / 2, y, 0));
				alpha = content.Alpha;
				list.DispatchTouchEvent (MotionEvent.Obtain (0, 20, MotionEventActions.Up, 100 + Width / 2, y, 0));
			});
			// After a half-width move the content alpha is 0.5, checked to two decimals. It is
			// back to 1 after the finger lifts.
			Assert.Equal (0.5f, alpha, 2);
			Assert.Equal (1f, content.Alpha);
			listener.Calls.Clear ();
			// Once the list reports a touch scroll, the following swipe records no listener call.
			Device.Ui (() => list.ScrollListener.OnScrollStateChanged (list, ScrollState.TouchScroll));
			Swipe (list, 1, Width * 0.3f);
			Assert.Empty (listener.Calls);
		}

		[Fact]
		public void TouchListenerHandsItsCallbacksTheActionArrays ()
		{
			var callbacks = new Callbacks ();
			var list = Device.Ui (() => {
				var l = new ListView (Application.Context) { Adapter = new Rows () };
				// The touch listener goes straight onto a plain list with Rows, without
				// SwipeActionAdapter.
				l.SetOnTouchListener (new SwipeActionTouchListener (l, callbacks));
				return l;
			});
			// With this listener's defaults, 0.7 of the width rightward is a far-right swipe,
			// reported as one action for row 2.
			Swipe (list, 2, Width * 0.7f);
			Assert.Equal (new [] { "action 2 True" }, callbacks.Calls);
		}
	}
}
