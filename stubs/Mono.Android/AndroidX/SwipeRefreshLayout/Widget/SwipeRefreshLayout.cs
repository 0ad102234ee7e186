// Stand-in for androidx.swiperefreshlayout SwipeRefreshLayout: the device's pull-to-refresh is picking item 0 (raises Refresh).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.SwipeRefreshLayout.Widget
{
	public partial class SwipeRefreshLayout : ViewGroup
	{
		protected SwipeRefreshLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public SwipeRefreshLayout (Context context) : this (context, null) { }
		public SwipeRefreshLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public bool Refreshing { get; set; }
		public event EventHandler Refresh;
		protected internal override bool PickItem (int position)
		{
			Refreshing = true;
			Refresh?.Invoke (this, EventArgs.Empty);
			return true;
		}
		protected internal override string ScreenState () => Refreshing ? "(refreshing)" : null;
	}
}
