// Stand-in for android.widget adapters and adapter views (ListView, GridView, Spinner): item views are built from the adapter and picking raises the item events.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public partial interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public partial interface IListAdapter : IAdapter { }
	public partial interface ISpinnerAdapter : IAdapter { }

	public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual bool IsEmpty => Count == 0;
		internal event Action Changed;
		public virtual void NotifyDataSetChanged () => Changed?.Invoke ();
	}

	public abstract partial class BaseAdapter<T> : BaseAdapter
	{
		protected BaseAdapter () { }
		protected BaseAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract T this [int position] { get; }
		public override Java.Lang.Object GetItem (int position) => this [position] as Java.Lang.Object;
	}

	public abstract partial class AdapterView : ViewGroup
	{
		public const int InvalidPosition = -1;
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		internal IAdapter RawAdapter;
		public int Count => RawAdapter?.Count ?? 0;
		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;
		public IOnItemClickListener OnItemClickListener { get; set; }
		public int SelectedItemPosition { get; protected set; } = InvalidPosition;

		/// <summary>Puts the adapter's item views in as children (all of them: the device's screen has no scrolling).</summary>
		internal void Rebuild ()
		{
			RemoveAllViews ();
			// Builds every item up to 500 at once, always with a null convertView; Android builds
			// only visible rows and recycles them.
			for (int i = 0; i < Count && i < 500; i++)
				if (ShowsItem (i))
					AddView (RawAdapter.GetView (i, null, this));
		}

		protected virtual bool ShowsItem (int position) => true;

		protected void SetRawAdapter (IAdapter adapter)
		{
			if (RawAdapter is BaseAdapter old)
				old.Changed -= Rebuild;
			RawAdapter = adapter;
			if (adapter is BaseAdapter b)
				b.Changed += Rebuild;
			Rebuild ();
		}

		public virtual bool PerformItemClick (View view, int position, long id)
		{
			if (ItemClick == null && OnItemClickListener == null)
				return false;
			OnItemClickListener?.OnItemClick (this, view, position, id);
			ItemClick?.Invoke (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}

		public virtual void SetSelection (int position)
		{
			SelectedItemPosition = position;
			if (position >= 0 && position < Count)
				ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, ChildAtPosition (position), position, RawAdapter.GetItemId (position)));
		}

		internal View ChildAtPosition (int position) => ChildCount == Count ? GetChildAt (position) : GetChildAt (0);

		/// <summary>What a person's pick does: a spinner selects, a list clicks the item.</summary>
		internal virtual void Pick (int position) => PerformItemClick (ChildAtPosition (position), position, RawAdapter.GetItemId (position));

		public partial interface IOnItemClickListener : IJavaObject
		{
			void OnItemClick (AdapterView parent, View view, int position, long id);
		}

		public partial class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public partial class ItemLongClickEventArgs : ItemClickEventArgs
		{
			public ItemLongClickEventArgs (bool handled, AdapterView parent, View view, int position, long id) : base (parent, view, position, id) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public partial class ItemSelectedEventArgs : ItemClickEventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) : base (parent, view, position, id) { }
		}
	}

	public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		protected AdapterView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public virtual T Adapter { get => RawAdapter as T; set => SetRawAdapter (value); }
	}

	public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

	public abstract partial class AbsListView : AdapterView<IListAdapter>
	{
		protected AbsListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected AbsListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public IOnScrollListener ScrollListener { get; private set; }
		public void SetOnScrollListener (IOnScrollListener l) => ScrollListener = l;

		public partial interface IOnScrollListener : IJavaObject
		{
			void OnScroll (AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount);
			void OnScrollStateChanged (AbsListView view, ScrollState scrollState);
		}
	}

	public partial class ListView : AbsListView
	{
		protected ListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ListView (Context context) : this (context, null) { }
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ListView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		public int DividerHeight { get; set; }
		public bool VerticalScrollBarEnabled { get; set; }
		/// <summary>
		/// Does nothing here; Android scrolls the list.
		/// </summary>
		public void SmoothScrollToPosition (int position) { }
	}

	public partial class GridView : AbsListView
	{
		protected GridView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public GridView (Context context) : this (context, null) { }
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Android.Graphics.Drawables.Drawable Selector { get; set; }
	}

	public partial class Spinner : AdapterView<ISpinnerAdapter>
	{
		protected Spinner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Spinner (Context context) : this (context, null) { }
		public Spinner (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public Spinner (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }
		protected override bool ShowsItem (int position) => position == Math.Max (0, SelectedItemPosition);

		/// <summary>As on a phone, setting a non-empty adapter selects item 0 and reports it once laid out.</summary>
		public override ISpinnerAdapter Adapter {
			get => base.Adapter;
			set {
				base.Adapter = value;
				SelectedItemPosition = Count > 0 ? 0 : InvalidPosition;
				if (Count > 0)
					Post (() => { if (SelectedItemPosition >= 0) SetSelection (SelectedItemPosition); });
			}
		}

		public override void SetSelection (int position)
		{
			SelectedItemPosition = position;
			Rebuild ();
			base.SetSelection (position);
		}

		internal override void Pick (int position) => SetSelection (position);
	}
}
