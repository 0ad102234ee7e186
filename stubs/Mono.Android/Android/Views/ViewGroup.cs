// Stand-in for android.view.ViewGroup: holds its children in order.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public partial class ViewGroup : View, IViewParent
	{
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public ViewGroup (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }

		readonly List<View> children = new List<View> ();
		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public int IndexOfChild (View child) => children.IndexOf (child);
		/// <summary>
		/// A child without layout params keeps null here; Android generates default params for it.
		/// </summary>
		public virtual void AddView (View child) => AddView (child, -1, child.LayoutParameters);
		public virtual void AddView (View child, int index) => AddView (child, index, child.LayoutParameters);
		public virtual void AddView (View child, LayoutParams lp) => AddView (child, -1, lp);
		public virtual void AddView (View child, int width, int height) => AddView (child, -1, new LayoutParams (width, height));
		public virtual void AddView (View child, int index, LayoutParams lp)
		{
			if (child.Parent != null)
				throw new InvalidOperationException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this;
			if (lp != null)
				child.LayoutParameters = lp;
			// An index past the end appends here; Android throws IndexOutOfBoundsException.
			children.Insert (index < 0 || index > children.Count ? children.Count : index, child);
			Android.App.Device.TreeChanged (this);
		}
		public virtual void RemoveView (View view) { if (children.Remove (view)) { view.Parent = null; Android.App.Device.TreeChanged (this); } }
		public virtual void RemoveViewAt (int index) => RemoveView (children [index]);
		public virtual void RemoveAllViews () { if (children.Count == 0) return; foreach (var c in children) c.Parent = null; children.Clear (); Android.App.Device.TreeChanged (this); }

		public override View FindViewById (int id)
		{
			if (id == Id)
				return this;
			foreach (var c in children) {
				var v = c.FindViewById (id);
				if (v != null)
					return v;
			}
			return null;
		}

		/// <summary>The layout params of an inflated child, from its layout_* attributes.</summary>
		protected internal virtual LayoutParams GenerateLayoutParams (IAttributeSet attrs) => LayoutParamsOf (attrs);

		internal static MarginLayoutParams LayoutParamsOf (IAttributeSet attrs, MarginLayoutParams lp = null)
		{
			int Size (string n) { var v = Attr (attrs, n); return v == "match_parent" || v == "fill_parent" ? LayoutParams.MatchParent : v == "wrap_content" || v == null ? LayoutParams.WrapContent : (int) Android.Content.Res.Resources.Dimension (v, Android.Content.Res.Resources.System.DisplayMetrics); }
			// A missing layout_width or layout_height becomes WrapContent here; Android's inflater
			// throws for it.
			lp ??= new MarginLayoutParams (0, 0);
			lp.Width = Size ("layout_width");
			lp.Height = Size ("layout_height");
			return lp;
		}

		public Android.Animation.LayoutTransition LayoutTransition { get; set; }
		public virtual bool ShouldDelayChildPressedState () => true;
		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		public partial class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public LayoutParams (LayoutParams source) : this (source.Width, source.Height) { }
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public partial class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public MarginLayoutParams (LayoutParams source) : base (source) { }
			protected MarginLayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}
}
