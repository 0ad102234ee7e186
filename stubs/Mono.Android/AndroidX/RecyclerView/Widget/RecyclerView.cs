// Stand-in for androidx.recyclerview.widget: RecyclerView shows every item its adapter binds; layout managers only record their shape.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
	public partial class RecyclerView : ViewGroup
	{
		public const int ScrollStateDragging = 1, ScrollStateSettling = 2, NoPosition = -1, Horizontal = 0, Vertical = 1;
		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public RecyclerView (Context context) : this (context, null) { }
		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RecyclerView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		Adapter adapter;
		readonly List<ViewHolder> holders = new List<ViewHolder> ();
		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener> ();
		public bool HasFixedSize { get; set; }
		public LayoutManager GetLayoutManager () => layoutManager;
		LayoutManager layoutManager;
		public virtual void SetLayoutManager (LayoutManager layout) => layoutManager = layout;
		public Adapter GetAdapter () => adapter;
		public virtual void SetAdapter (Adapter value)
		{
			if (adapter != null)
				adapter.views.Remove (this);
			adapter = value;
			value?.views.Add (this);
			Rebuild ();
		}
		public void AddOnScrollListener (OnScrollListener listener) => scrollListeners.Add (listener);
		/// <summary>
		/// Both scroll calls do nothing here, unlike AndroidX, which scrolls the list to the given
		/// position.
		/// </summary>
		public void ScrollToPosition (int position) { }
		public void SmoothScrollToPosition (int position) { }

		/// <summary>Creates and binds a holder for every item (the text screen shows the whole list).</summary>
		internal void Rebuild ()
		{
			RemoveAllViews ();
			holders.Clear ();
			// At most 500 items are bound, all at once, unlike AndroidX, which binds only the
			// visible items and reuses holders.
			for (int i = 0; i < (adapter?.ItemCount ?? 0) && i < 500; i++) {
				var h = adapter.OnCreateViewHolder (this, adapter.GetItemViewType (i));
				h.position = i;
				h.ItemViewType = adapter.GetItemViewType (i);
				h.owner = this;
				adapter.OnBindViewHolder (h, i);
				holders.Add (h);
				AddView (h.ItemView);
			}
		}

		public ViewHolder FindViewHolderForAdapterPosition (int position) => position >= 0 && position < holders.Count ? holders [position] : null;

		public abstract partial class Adapter : Java.Lang.Object
		{
			internal readonly List<RecyclerView> views = new List<RecyclerView> ();
			protected Adapter () { }
			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
			public virtual int GetItemViewType (int position) => 0;
			public virtual long GetItemId (int position) => NoPosition;
			void Changed () { foreach (var v in views.ToArray ()) v.Rebuild (); }
			/// <summary>
			/// Rebuilds every attached view at once, where AndroidX only requests a new layout.
			/// </summary>
			public void NotifyDataSetChanged () => Changed ();
		}

		public abstract partial class ViewHolder : Java.Lang.Object
		{
			internal int position = NoPosition;
			internal RecyclerView owner;
			protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public ViewHolder (View itemView) { ItemView = itemView ?? throw new ArgumentNullException (nameof (itemView)); }
			public View ItemView { get; }
			public int AdapterPosition => position;
			public int BindingAdapterPosition => position;
			public int Position => position;
			public int ItemViewType { get; internal set; }
		}

		public abstract partial class LayoutManager : Java.Lang.Object
		{
			protected LayoutManager () { }
			protected LayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			/// <summary>
			/// Does nothing here, unlike AndroidX, which starts the scroller toward its target
			/// position.
			/// </summary>
			public virtual void StartSmoothScroll (SmoothScroller smoothScroller) { }
		}

		public abstract partial class OnScrollListener : Java.Lang.Object
		{
			protected OnScrollListener () { }
			protected OnScrollListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public virtual void OnScrollStateChanged (RecyclerView recyclerView, int newState) { }
		}

		public abstract partial class SmoothScroller : Java.Lang.Object
		{
			public int TargetPosition { get; set; } = NoPosition;
		}
	}

	public partial class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = 0, Vertical = 1;
		public LinearLayoutManager (Context context) : this (context, Vertical, false) { }
		public LinearLayoutManager (Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
		public int Orientation { get; set; }
		public bool ReverseLayout { get; set; }
	}

	public partial class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager (Context context, int spanCount) : base (context) { SpanCount = spanCount; }
		public GridLayoutManager (Context context, int spanCount, int orientation, bool reverseLayout) : base (context, orientation, reverseLayout) { SpanCount = spanCount; }
		public int SpanCount { get; set; }
	}

	public partial class LinearSmoothScroller : RecyclerView.SmoothScroller
	{
		public const int SnapToAny = 0;
		public LinearSmoothScroller (Context context) { }
		protected virtual int VerticalSnapPreference => SnapToAny;
	}
}
