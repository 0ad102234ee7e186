// Stand-in for androidx.appcompat.app.AppCompatActivity (and FragmentActivity): an activity with the support fragment manager.
using System;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
	public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace AndroidX.Fragment.App
{
	public partial class FragmentActivity : Android.App.Activity
	{
		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		FragmentManager fm;
		public FragmentManager SupportFragmentManager => fm ??= new FragmentManager (this);
	}
}
