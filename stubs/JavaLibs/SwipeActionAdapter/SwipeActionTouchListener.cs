// Replacement of the Java class com.calrario.swipeactionadapter.SwipeActionTouchListener, written from the calls
// binding 005 makes: the ListView's touch listener. A horizontal drag on a row is a swipe; its direction
// (left/right, normal/far) comes from how far it went as a fraction of the list's width. It asks its callbacks
// (the SwipeActionAdapter) hasActions, onPreAction, then onAction, between onSwipeStarted and onSwipeEnded.
using System;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace com.calrario.swipeactionadapter
{
	[JavaClass ("com/calrario/swipeactionadapter/SwipeActionTouchListener", "android/view/View$OnTouchListener")]
	public partial class SwipeActionTouchListener : JavaObject
	{
		const string Direction = "Lcom/calrario/swipeactionadapter/SwipeDirection;";

		ListView listView;
		object callbacks;
		float farSwipeFraction = 0.5f, normalSwipeFraction = 0.25f;
		bool fadeOut, fixedBackgrounds, dimBackgrounds, enabled = true;

		float downX, downY;
		int downPosition = AdapterView.InvalidPosition;
		View downView;
		bool swiping;
		SwipeDirection direction = SwipeDirection.DIRECTION_NEUTRAL;

		[JavaMember ("<init>.(Landroid/widget/ListView;Lcom/calrario/swipeactionadapter/SwipeActionTouchListener$ActionCallbacks;)V")]
		internal void Init (ListView listView, object callbacks)
		{
			this.listView = listView;
			this.callbacks = callbacks;
		}

		[JavaMember ("setEnabled.(Z)V")]
		internal void SetEnabled (bool enabled) => this.enabled = enabled;

		[JavaMember ("setFarSwipeFraction.(F)V")]
		internal void SetFarSwipeFraction (float fraction) => farSwipeFraction = fraction;

		[JavaMember ("setNormalSwipeFraction.(F)V")]
		internal void SetNormalSwipeFraction (float fraction) => normalSwipeFraction = fraction;

		[JavaMember ("setFadeOut.(Z)V")]
		internal void SetFadeOut (bool fadeOut) => this.fadeOut = fadeOut;

		[JavaMember ("setFixedBackgrounds.(Z)V")]
		internal void SetFixedBackgrounds (bool fixedBackgrounds) => this.fixedBackgrounds = fixedBackgrounds;

		[JavaMember ("setDimBackgrounds.(Z)V")]
		internal void SetDimBackgrounds (bool dimBackgrounds) => this.dimBackgrounds = dimBackgrounds;

		/// <summary>While the list scrolls by touch no swipe starts.</summary>
		[JavaMember ("makeScrollListener.()Landroid/widget/AbsListView$OnScrollListener;")]
		internal AbsListView.IOnScrollListener MakeScrollListener () => new ScrollListener (this);

		sealed class ScrollListener : Java.Lang.Object, AbsListView.IOnScrollListener
		{
			readonly SwipeActionTouchListener owner;
			public ScrollListener (SwipeActionTouchListener owner) { this.owner = owner; }
			public void OnScrollStateChanged (AbsListView view, ScrollState scrollState) => owner.SetEnabled (scrollState != ScrollState.TouchScroll);
			public void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount) { }
		}

		float Width => listView.Width > 0 ? listView.Width : listView.Resources.DisplayMetrics.WidthPixels;

		bool Ask (string name, SwipeDirection d) => (bool) Call (callbacks, name, "(Landroid/widget/ListView;I" + Direction + ")Z", listView, downPosition, d);

		void Tell (string name, SwipeDirection d) => Call (callbacks, name, "(Landroid/widget/ListView;I" + Direction + ")V", listView, downPosition, d);

		bool HasActions (SwipeDirection d) => (bool) Call (callbacks, "hasActions", "(I" + Direction + ")Z", downPosition, d);

		[JavaMember ("onTouch.(Landroid/view/View;Landroid/view/MotionEvent;)Z")]
		bool OnTouch (View view, MotionEvent e)
		{
			if (!enabled)
				return false;
			float x = e.RawX, y = e.RawY;
			switch (e.Action) {
			case MotionEventActions.Down:
				downX = x;
				downY = y;
				downPosition = listView.PointToPosition ((int) x, (int) y);
				downView = downPosition == AdapterView.InvalidPosition ? null : listView.GetChildAt (downPosition - listView.FirstVisiblePosition);
				return false;
			case MotionEventActions.Move:
				if (downView == null)
					return false;
				float dx = x - downX;
				if (!swiping) {
					if (Math.Abs (dx) <= 8 * listView.Resources.DisplayMetrics.Density || Math.Abs (dx) <= Math.Abs (y - downY))
						return false;
					swiping = true;
					Tell ("onSwipeStarted", dx < 0 ? SwipeDirection.DIRECTION_NORMAL_LEFT : SwipeDirection.DIRECTION_NORMAL_RIGHT);
				}
				var reached = SwipeDirection.Of (dx, Width, normalSwipeFraction, farSwipeFraction);
				if (!(fixedBackgrounds && direction != SwipeDirection.DIRECTION_NEUTRAL && reached != SwipeDirection.DIRECTION_NEUTRAL))
					direction = reached;
				float f = Math.Min (1f, Math.Abs (dx) / Width);
				if (fadeOut && downView is SwipeActionAdapter.SwipeRow row && row.Content != null)
					row.Content.Alpha = 1 - f;
				(callbacks as SwipeActionAdapter)?.ShowBackground (downView, direction, dimBackgrounds && f < farSwipeFraction ? 0.5f : 1f);
				return true;
			case MotionEventActions.Up:
			case MotionEventActions.Cancel:
				if (!swiping) {
					downView = null;
					return false;
				}
				var end = SwipeDirection.Of (x - downX, Width, normalSwipeFraction, farSwipeFraction);
				if (e.Action == MotionEventActions.Up && end != SwipeDirection.DIRECTION_NEUTRAL && HasActions (end)) {
					bool dismiss = Ask ("onPreAction", end);
					if (dismiss && downView != null)
						downView.Visibility = ViewStates.Gone;
					Call (callbacks, "onAction", "(Landroid/widget/ListView;[I[" + Direction + ")V", listView, new [] { downPosition }, new object [] { end });
				}
				if (downView is SwipeActionAdapter.SwipeRow r && r.Content != null)
					r.Content.Alpha = 1;
				(callbacks as SwipeActionAdapter)?.ShowBackground (downView, SwipeDirection.DIRECTION_NEUTRAL, 1);
				Tell ("onSwipeEnded", end);
				swiping = false;
				downView = null;
				direction = SwipeDirection.DIRECTION_NEUTRAL;
				return true;
			}
			return false;
		}
	}
}
