// Stand-in for Google.Android.Material widgets the code names: MaterialCardView and FloatingActionButton.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Google.Android.Material.Card
{
	public partial class MaterialCardView : global::Android.Widget.FrameLayout
	{
		protected MaterialCardView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public MaterialCardView (Context context) : base (context) { }
		public MaterialCardView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}

namespace Google.Android.Material.FloatingActionButton
{
	public partial class FloatingActionButton : global::Android.Widget.ImageButton
	{
		protected FloatingActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public FloatingActionButton (Context context) : this (context, null) { }
		public FloatingActionButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
