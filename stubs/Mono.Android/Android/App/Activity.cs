// Stand-in for android.app.Activity: the device drives its lifecycle; its content is a view tree.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public partial class Activity : ContextWrapper
	{
		public Activity () { }
		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Intent Intent { get; set; }
		public bool IsFinishing { get; internal set; }
		public bool IsDestroyed { get; internal set; }
		internal bool Resumed;
		public Application Application => Application.Context as Application;
		public override Context ApplicationContext => Application.Context;
		public virtual string Title { get; set; }
		public LayoutInflater LayoutInflater => LayoutInflater.From (this);
		public View CurrentFocus { get; internal set; }

		FrameLayout content;
		/// <summary>The window's content frame (android.R.id.content).</summary>
		public FrameLayout ContentRoot => content ??= new FrameLayout (this) { Id = Android.Resource.Id.Content, WindowRoot = true };
		public virtual void SetContentView (int layoutResID) { ContentRoot.RemoveAllViews (); LayoutInflater.Inflate (layoutResID, ContentRoot, true); }
		public virtual void SetContentView (View view) { ContentRoot.RemoveAllViews (); ContentRoot.AddView (view); }
		public View FindViewById (int id) => ContentRoot.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => FindViewById (id) as T;
		public virtual void SetTheme (int resid) { }
		public void RunOnUiThread (Action action) { if (Device.IsUiThread) action (); else Device.Post (action); }
		public void StartActivity (Intent intent, Bundle options) => StartActivity (intent);
		public virtual void Finish () => Device.Finish (this);
		/// <summary>
		/// Finishes every activity the device holds, while Android finishes only this one and the
		/// activities below it in its task that share its affinity.
		/// </summary>
		public void FinishAffinity () { foreach (var a in Device.Activities) a.Finish (); }

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPostResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		public virtual void OnBackPressed () => Finish ();
		public virtual bool OnKeyDown (Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back)
				return false;
			OnBackPressed ();
			return true;
		}
		public virtual bool DispatchTouchEvent (MotionEvent ev) => false;
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, Android.Content.PM.Permission [] grantResults) { }
		/// <summary>
		/// Posts a result that grants every permission without asking, unlike Android, which shows
		/// the system prompt and can return denials.
		/// </summary>
		public void RequestPermissions (string [] permissions, int requestCode) => Device.Post (() => OnRequestPermissionsResult (requestCode, permissions, Array.ConvertAll (permissions, p => Android.Content.PM.Permission.Granted)));

		// The device calls the protected lifecycle through these.
		internal void DoCreate (Bundle b) => OnCreate (b);
		internal bool Stopped;
		internal void DoStart () { Stopped = false; OnStart (); }
		internal void DoResume () { Resumed = true; OnResume (); OnPostResume (); }
		internal void DoPause () { Resumed = false; OnPause (); }
		internal void DoStop () { Stopped = true; OnStop (); }
		internal void DoDestroy () { IsDestroyed = true; OnDestroy (); }
		internal void DoNewIntent (Intent i) => OnNewIntent (i);
	}
}

namespace Android.App
{
	/// <summary>Stand-in for android.app.ActivityOptions: the animation a start asks for (the text screen has none).</summary>
	public partial class ActivityOptions : Java.Lang.Object
	{
		public static ActivityOptions MakeCustomAnimation (Context context, int enterResId, int exitResId) => new ActivityOptions ();
		public Bundle ToBundle () => new Bundle ();
	}
}
