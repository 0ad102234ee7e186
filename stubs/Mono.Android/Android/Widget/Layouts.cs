// Stand-in for android.widget LinearLayout, FrameLayout and RelativeLayout: view groups with their layout params.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public partial class LinearLayout : ViewGroup
	{
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public LinearLayout (Context context) : this (context, null, 0, 0) { }
		public LinearLayout (Context context, IAttributeSet attrs) : this (context, attrs, 0, 0) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs, defStyleAttr, 0) { }
		public LinearLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes)
		{
			Orientation = Attr (attrs, "orientation") == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
		}
		public Orientation Orientation { get; set; }
		public GravityFlags Gravity { get; private set; }
		/// <summary>
		/// Only records the value in this stub; nothing is repositioned, whereas Android lays the
		/// children out again.
		/// </summary>
		public void SetGravity (GravityFlags gravity) => Gravity = gravity;
		protected internal override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs)
		{
			float.TryParse (Attr (attrs, "layout_weight"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var w);
			return (LayoutParams) LayoutParamsOf (attrs, new LayoutParams (0, 0) { Weight = w });
		}

		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public partial class FrameLayout : ViewGroup
	{
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public FrameLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected internal override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => LayoutParamsOf (attrs, new LayoutParams (0, 0));

		public new partial class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public GravityFlags Gravity { get; set; }
		}
	}

	/// <summary>
	/// Only part of Android's rule set is declared; the values kept match Android's, but
	/// AlignBaseline to AlignBottom (4 to 8) and the later rules are absent.
	/// </summary>
	public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15, StartOf = 16, EndOf = 17 }

	public partial class RelativeLayout : ViewGroup
	{
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }
		public RelativeLayout (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base (context, attrs, defStyleAttr, defStyleRes) { }
		protected internal override ViewGroup.LayoutParams GenerateLayoutParams (IAttributeSet attrs) => LayoutParamsOf (attrs, new LayoutParams (0, 0));

		public new partial class LayoutParams : MarginLayoutParams
		{
			readonly System.Collections.Generic.Dictionary<LayoutRules, int> rules = new System.Collections.Generic.Dictionary<LayoutRules, int> ();
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
			public void AddRule (LayoutRules verb) => rules [verb] = -1;
			public void AddRule (LayoutRules verb, int subject) => rules [verb] = subject;
			public void RemoveRule (LayoutRules verb) => rules.Remove (verb);
		}
	}
}
