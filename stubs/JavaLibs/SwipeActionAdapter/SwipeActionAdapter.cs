// Replacement of the Java class com.calrario.swipeactionadapter.SwipeActionAdapter, written from the calls
// binding 005 makes: wraps a BaseAdapter for a ListView, puts a SwipeActionTouchListener on the list, passes
// the touch listener's callbacks on to the app's SwipeActionListener and shows a background per direction
// behind a swiped row (each row is the wrapped adapter's view in a frame holding its backgrounds).
using System.Collections.Generic;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace com.calrario.swipeactionadapter
{
	[JavaClass ("com/calrario/swipeactionadapter/SwipeActionAdapter", "com/calrario/swipeactionadapter/SwipeActionTouchListener$ActionCallbacks")]
	public partial class SwipeActionAdapter : DecoratorAdapter
	{
		const string Direction = "Lcom/calrario/swipeactionadapter/SwipeDirection;";

		/// <summary>Background layout per direction: keys are the directions' managed peers, values layout ids.</summary>
		[JavaMember ("mBackgroundResIds.Ljava/util/HashMap;")]
		protected JavaDictionary mBackgroundResIds = new JavaDictionary ();

		[JavaMember ("mSwipeActionListener.Lcom/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener;")]
		protected object mSwipeActionListener;

		ListView mListView;
		SwipeActionTouchListener mTouchListener;
		float farSwipeFraction = 0.5f, normalSwipeFraction = 0.25f;
		bool fadeOut, fixedBackgrounds, dimBackgrounds;

		[JavaMember ("getListView.()Landroid/widget/AbsListView;")]
		AbsListView GetListView () => mListView;

		[JavaMember ("setListView.(Landroid/widget/ListView;)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;")]
		SwipeActionAdapter SetListView (ListView listView)
		{
			mListView = listView;
			mTouchListener = new SwipeActionTouchListener ();
			mTouchListener.Init (listView, this);
			mTouchListener.SetFarSwipeFraction (farSwipeFraction);
			mTouchListener.SetNormalSwipeFraction (normalSwipeFraction);
			mTouchListener.SetFadeOut (fadeOut);
			mTouchListener.SetFixedBackgrounds (fixedBackgrounds);
			mTouchListener.SetDimBackgrounds (dimBackgrounds);
			listView.SetOnTouchListener (mTouchListener.PeerAs<View.IOnTouchListener> ());
			listView.SetOnScrollListener (mTouchListener.MakeScrollListener ());
			return this;
		}

		[JavaMember ("addBackground.(Lcom/calrario/swipeactionadapter/SwipeDirection;I)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;")]
		SwipeActionAdapter AddBackground (SwipeDirection key, int resId)
		{
			mBackgroundResIds [key.Peer] = resId;
			return this;
		}

		/// <summary>Each row is the wrapped adapter's view in a frame that holds the row's backgrounds behind it.</summary>
		protected override View GetView (int position, View convertView, ViewGroup parent)
		{
			var row = convertView as SwipeRow ?? new SwipeRow (parent.Context);
			var content = base.GetView (position, row.Content, parent);
			if (content != row.Content) {
				row.RemoveAllViews ();
				row.Backgrounds.Clear ();
				row.AddView (content);
			}
			return row;
		}

		/// <summary>Shows the background laid out for the direction behind the swiped row (inflated the first
		/// time) and hides the others; NEUTRAL hides them all.</summary>
		internal void ShowBackground (View view, SwipeDirection direction, float alpha)
		{
			if (!(view is SwipeRow row))
				return;
			foreach (var bg in row.Backgrounds.Values)
				bg.Visibility = ViewStates.Gone;
			if (direction == SwipeDirection.DIRECTION_NEUTRAL || !mBackgroundResIds.Contains (direction.Peer))
				return;
			if (!row.Backgrounds.TryGetValue (direction, out var shown)) {
				shown = LayoutInflater.From (row.Context).Inflate ((int) mBackgroundResIds [direction.Peer], row, false);
				row.AddView (shown, 0);
				row.Backgrounds [direction] = shown;
			}
			shown.Visibility = ViewStates.Visible;
			shown.Alpha = alpha;
		}

		/// <summary>A list row: the backgrounds, then the row's own view on top.</summary>
		public sealed class SwipeRow : FrameLayout
		{
			public SwipeRow (Android.Content.Context context) : base (context) { }
			public View Content => ChildCount == 0 ? null : GetChildAt (ChildCount - 1);
			public readonly Dictionary<SwipeDirection, View> Backgrounds = new Dictionary<SwipeDirection, View> ();
		}

		[JavaMember ("hasActions.(I" + Direction + ")Z")]
		bool HasActions (int position, SwipeDirection direction)
			=> mSwipeActionListener != null && (bool) Call (mSwipeActionListener, "hasActions", "(I" + Direction + ")Z", position, direction);

		/// <summary>Before the action: whether the row goes (the listener's shouldDismiss).</summary>
		[JavaMember ("onPreAction.(Landroid/widget/ListView;I" + Direction + ")Z")]
		bool OnPreAction (ListView listView, int position, SwipeDirection direction)
			=> mSwipeActionListener != null && (bool) Call (mSwipeActionListener, "shouldDismiss", "(I" + Direction + ")Z", position, direction);

		[JavaMember ("onAction.(Landroid/widget/ListView;[I[" + Direction + ")V")]
		void OnAction (ListView listView, int [] position, object [] direction)
		{
			if (mSwipeActionListener != null)
				Call (mSwipeActionListener, "onSwipe", "([I[" + Direction + ")V", position, direction);
		}

		[JavaMember ("onSwipeStarted.(Landroid/widget/ListView;I" + Direction + ")V")]
		void OnSwipeStarted (ListView listView, int position, SwipeDirection direction)
		{
			if (mSwipeActionListener != null)
				Call (mSwipeActionListener, "onSwipeStarted", "(Landroid/widget/ListView;I" + Direction + ")V", listView, position, direction);
		}

		[JavaMember ("onSwipeEnded.(Landroid/widget/ListView;I" + Direction + ")V")]
		void OnSwipeEnded (ListView listView, int position, SwipeDirection direction)
		{
			if (mSwipeActionListener != null)
				Call (mSwipeActionListener, "onSwipeEnded", "(Landroid/widget/ListView;I" + Direction + ")V", listView, position, direction);
		}

		[JavaMember ("setSwipeActionListener.(Lcom/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener;)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;")]
		SwipeActionAdapter SetSwipeActionListener (object listener)
		{
			mSwipeActionListener = listener;
			return this;
		}

		[JavaMember ("setFarSwipeFraction.(F)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;")]
		SwipeActionAdapter SetFarSwipeFraction (float fraction)
		{
			farSwipeFraction = fraction;
			mTouchListener?.SetFarSwipeFraction (fraction);
			return this;
		}

		[JavaMember ("setNormalSwipeFraction.(F)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;")]
		SwipeActionAdapter SetNormalSwipeFraction (float fraction)
		{
			normalSwipeFraction = fraction;
			mTouchListener?.SetNormalSwipeFraction (fraction);
			return this;
		}

		[JavaMember ("setFadeOut.(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;")]
		SwipeActionAdapter SetFadeOut (bool fadeOut)
		{
			this.fadeOut = fadeOut;
			mTouchListener?.SetFadeOut (fadeOut);
			return this;
		}

		[JavaMember ("setFixedBackgrounds.(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;")]
		SwipeActionAdapter SetFixedBackgrounds (bool fixedBackgrounds)
		{
			this.fixedBackgrounds = fixedBackgrounds;
			mTouchListener?.SetFixedBackgrounds (fixedBackgrounds);
			return this;
		}

		[JavaMember ("setDimBackgrounds.(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;")]
		SwipeActionAdapter SetDimBackgrounds (bool dimBackgrounds)
		{
			this.dimBackgrounds = dimBackgrounds;
			mTouchListener?.SetDimBackgrounds (dimBackgrounds);
			return this;
		}
	}
}
