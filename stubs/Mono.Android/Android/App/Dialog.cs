// Stand-in for android.app.Dialog and android.widget.Toast: shown on the device's screen above the activity.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	public partial class Dialog : Java.Lang.Object, IDialogInterface
	{
		public Dialog (Context context) { Context = context; }
		/// <summary>
		/// themeResId is ignored here, while Android applies the theme to the dialog's window.
		/// </summary>
		public Dialog (Context context, int themeResId) : this (context) { }
		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public Context Context { get; }
		public bool IsShowing { get; private set; }
		public string TitleText { get; private set; }
		public bool Cancelable { get; private set; } = true;
		FrameLayout content;
		public FrameLayout ContentRoot => content ??= new FrameLayout (Context) { WindowRoot = true };
		public void SetTitle (string title) => TitleText = title;
		public void SetCancelable (bool flag) => Cancelable = flag;
		public void SetContentView (View view) { ContentRoot.RemoveAllViews (); ContentRoot.AddView (view); }
		public void SetContentView (int layoutResID) { ContentRoot.RemoveAllViews (); LayoutInflater.From (Context).Inflate (layoutResID, ContentRoot, true); }
		public T FindViewById<T> (int id) where T : View => ContentRoot.FindViewById (id) as T;
		public event EventHandler DismissEvent;
		public event EventHandler CancelEvent;
		/// <summary>
		/// OnCreate runs again on every Show after a Dismiss here, while Android's Dialog calls it
		/// only on its first show.
		/// </summary>
		public virtual void Show () => Device.Ui (() => { if (!IsShowing) { IsShowing = true; Device.dialogs.Add (this); OnCreate (null); } });
		public virtual void Dismiss () => Device.Ui (() => { if (IsShowing) { IsShowing = false; Device.dialogs.Remove (this); DismissEvent?.Invoke (this, EventArgs.Empty); } });
		public virtual void Cancel () { CancelEvent?.Invoke (this, EventArgs.Empty); Dismiss (); }
		protected virtual void OnCreate (Android.OS.Bundle savedInstanceState) { }
	}

	public partial class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.Content
{
	public partial interface IDialogInterface : IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}

	public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }
}

namespace Android.Widget
{
	public enum ToastLength { Short = 0, Long = 1 }

	public partial class Toast : Java.Lang.Object
	{
		public string Text { get; private set; }
		public ToastLength Duration { get; set; }
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast { Text = text, Duration = duration };
		public static Toast MakeText (Context context, int resId, ToastLength duration) => MakeText (context, context.GetString (resId), duration);
		public void Show () => Android.App.Device.ShowToast (Text, Duration);
	}
}
