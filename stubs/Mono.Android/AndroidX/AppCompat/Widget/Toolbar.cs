// Stand-in for androidx.appcompat Toolbar, ActionBar and the support action bar of AppCompatActivity.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
	public partial class Toolbar : ViewGroup
	{
		protected Toolbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Toolbar (Context context) : this (context, null) { }
		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs) { Title = Attr (attrs, "title"); }
		public string Title { get; set; }
		public int NavigationIcon { get; private set; }
		public void SetNavigationIcon (int resId) => NavigationIcon = resId;
		protected internal override string ScreenState () => Title == null ? null : "\"" + Title + "\"";
	}
}

namespace AndroidX.AppCompat.App
{
	public partial class ActionBar : Java.Lang.Object
	{
		internal Widget.Toolbar toolbar;
		public string Title { get => toolbar?.Title; set { if (toolbar != null) toolbar.Title = value; } }
		public bool ShowTitle { get; private set; } = true;
		/// <summary>
		/// Only records the flag here; the toolbar keeps showing its title, whereas Android hides
		/// it.
		/// </summary>
		public void SetDisplayShowTitleEnabled (bool showTitle) => ShowTitle = showTitle;
	}

	public partial class AppCompatActivity
	{
		public ActionBar SupportActionBar { get; private set; }
		public void SetSupportActionBar (Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar { toolbar = toolbar };
	}
}

namespace AndroidX.AppCompat.View
{
	public partial class ContextThemeWrapper : Android.Content.ContextWrapper { }
}
