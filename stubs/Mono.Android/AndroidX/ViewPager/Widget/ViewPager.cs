// Stand-in for androidx.viewpager ViewPager, PagerAdapter and androidx.fragment FragmentPagerAdapter: the current page's fragment sits in the pager; picking an item turns the page.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.Fragment.App;

namespace AndroidX.ViewPager.Widget
{
	public partial class ViewPager : ViewGroup
	{
		protected ViewPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ViewPager (Context context) : this (context, null) { }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { }
		PagerAdapter adapter;
		int current;
		public PagerAdapter Adapter { get => adapter; set { adapter = value; current = 0; Show (); } }
		public event EventHandler<PageSelectedEventArgs> PageSelected;
		public int CurrentItem {
			get => current;
			set {
				// Out-of-range values are ignored here, unlike AndroidX, which clamps them to the
				// first or last page.
				if (adapter == null || value < 0 || value >= adapter.Count || value == current)
					return;
				current = value;
				Show ();
				PageSelected?.Invoke (this, new PageSelectedEventArgs (value));
			}
		}
		void Show ()
		{
			adapter?.Show (this, current);
			if (adapter == null)
				RemoveAllViews ();
		}
		protected internal override bool PickItem (int position) { CurrentItem = position; return adapter != null && position < adapter.Count; }
		protected internal override string ScreenState () => adapter == null ? null : $"(page {current + 1} of {adapter.Count}{(adapter.GetPageTitleFormatted (current) is Java.Lang.ICharSequence t ? ": " + t : "")})";

		public partial class PageSelectedEventArgs : EventArgs
		{
			public PageSelectedEventArgs (int position) { Position = position; }
			public int Position { get; }
		}
	}

	public abstract partial class PagerAdapter : Java.Lang.Object
	{
		protected PagerAdapter () { }
		protected PagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract int Count { get; }
		public virtual Java.Lang.ICharSequence GetPageTitleFormatted (int position) => null;
		/// <summary>
		/// Does nothing here, unlike AndroidX, where the pager then refreshes its pages and count.
		/// </summary>
		public virtual void NotifyDataSetChanged () { }
		internal abstract void Show (ViewPager pager, int position);
	}
}

namespace AndroidX.Fragment.App
{
	public abstract partial class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
	{
		readonly FragmentManager fm;
		Fragment shown;
		protected FragmentPagerAdapter (FragmentManager fm) { this.fm = fm; }
		/// <summary>
		/// The behavior argument is ignored here; AndroidX uses it to limit which fragments get
		/// resumed.
		/// </summary>
		protected FragmentPagerAdapter (FragmentManager fm, int behavior) : this (fm) { }
		protected FragmentPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract Fragment GetItem (int position);
		internal override void Show (AndroidX.ViewPager.Widget.ViewPager pager, int position)
		{
			if (shown != null)
				fm.Detach (shown);
			pager.RemoveAllViews ();
			shown = Count > 0 ? GetItem (position) : null;
			if (shown != null)
				fm.Attach (shown, pager.Id, null, pager);
		}
	}
}
