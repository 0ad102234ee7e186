// Stand-in for android.view.View: keeps its state (id, text-free base: visibility, enabled, tag, layout) and raises its events.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public partial interface IViewParent : IJavaObject { }

	public partial class View : Java.Lang.Object
	{
		public const int NoId = -1;
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public View (Context context) : this (context, null, 0, 0) { }
		public View (Context context, IAttributeSet attrs) : this (context, attrs, 0, 0) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs, defStyleAttr, 0) { }
		public View (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
		{
			Context = context;
			if (attrs == null)
				return;
			Id = IdOf (attrs);
			var vis = Attr (attrs, "visibility");
			Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			Enabled = Attr (attrs, "enabled") != "false";
			ContentDescription = Attr (attrs, "contentDescription");
		}

		internal static int IdOf (IAttributeSet attrs)
		{
			var id = attrs?.GetAttributeValue (XmlAttributeSet.AndroidNs, "id");
			return id == null ? NoId : Resources.System.GetIdentifier (id.Substring (id.IndexOf ('/') + 1), "id", null);
		}

		/// <summary>An android: attribute of the inflated element, with @string/@color/@dimen references resolved.</summary>
		protected internal static string Attr (IAttributeSet attrs, string name) => attrs == null ? null : Resources.System.Resolve (attrs.GetAttributeValue (XmlAttributeSet.AndroidNs, name));

		public Context Context { get; internal set; }
		public Resources Resources => Context?.Resources ?? Resources.System;
		public virtual int Id { get; set; } = NoId;
		ViewStates visibility;
		public virtual ViewStates Visibility { get => visibility; set { if (visibility == value) return; visibility = value; Device.TreeChanged (this); } }
		public virtual bool Enabled { get; set; } = true;
		public virtual bool Clickable { get; set; }
		public virtual bool Selected { get; set; }
		public virtual float Alpha { get; set; } = 1;
		public string ContentDescription { get; set; }
		public Java.Lang.Object Tag { get; set; }
		readonly Dictionary<int, Java.Lang.Object> tags = new Dictionary<int, Java.Lang.Object> ();
		public void SetTag (int key, Java.Lang.Object tag) => tags [key] = tag;
		public Java.Lang.Object GetTag (int key) => tags.TryGetValue (key, out var t) ? t : null;
		public IViewParent Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public Color? BackgroundColor { get; private set; }
		public virtual void SetBackgroundColor (Color color) => BackgroundColor = color;
		/// <summary>
		/// Ignores resid, so the background stays as it was; Android sets the drawable.
		/// </summary>
		public virtual void SetBackgroundResource (int resid) { }
		public Android.Graphics.Drawables.Drawable Background { get; set; } = new Android.Graphics.Drawables.Drawable ();
		public TextAlignment TextAlignment { get; set; }
		ViewTreeObserver observer;
		public ViewTreeObserver ViewTreeObserver => observer ??= new ViewTreeObserver (this);
		internal ViewTreeObserver Observer => observer;
		/// <summary>The root of a window (an activity's or a dialog's content frame): its tree gets layout passes.</summary>
		internal bool WindowRoot { get; init; }
		/// <summary>
		/// Always null here; Android gives the window's token once attached.
		/// </summary>
		public Android.OS.IBinder WindowToken => null;
		public bool IsFocused { get; private set; }
		/// <summary>
		/// Always takes focus and gives true here; Android returns false without focusing when the
		/// view is not focusable or not visible.
		/// </summary>
		public bool RequestFocus () { if (Context is Activity a && a.CurrentFocus != null) a.CurrentFocus.IsFocused = false; IsFocused = true; if (Context is Activity b) b.CurrentFocus = this; return true; }
		public int Width { get; protected set; }
		public int Height { get; protected set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }
		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
		public int MeasuredHeight { get; protected set; }
		/// <summary>
		/// Never checks measured dimensions; Android throws when OnMeasure does not set them.
		/// </summary>
		public void Measure (int widthMeasureSpec, int heightMeasureSpec) => OnMeasure (widthMeasureSpec, heightMeasureSpec);
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec) { }
		/// <summary>
		/// Does nothing here; Android schedules a layout pass.
		/// </summary>
		public void RequestLayout () { }
		protected virtual void OnFinishInflate () { }
		internal void FinishInflate () => OnFinishInflate ();
		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		protected virtual void OnDraw (Canvas canvas) { }

		/// <summary>
		/// An id of NoId matches a view without an id here; Android returns null for NoId.
		/// </summary>
		public virtual View FindViewById (int id) => id == Id ? this : null;
		public T FindViewById<T> (int id) where T : View => FindViewById (id) as T;

		public bool Post (Action action) { Device.Post (action); return true; }
		public bool PostDelayed (Action action, long delayMillis) { Device.Post (action, delayMillis); return true; }

		public static View Inflate (Context context, int resource, ViewGroup root) => LayoutInflater.From (context).Inflate (resource, root);

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;
		IOnClickListener clickListener;
		public void SetOnClickListener (IOnClickListener l) => clickListener = l;
		public IOnTouchListener TouchListener { get; private set; }
		public void SetOnTouchListener (IOnTouchListener l) => TouchListener = l;
		public virtual bool HasOnClickListeners => Click != null || clickListener != null;

		/// <summary>What a tap does: the click listeners, if the view is enabled.</summary>
		public virtual bool PerformClick ()
		{
			// Android's performClick does not check Enabled; a disabled view still runs its
			// listener there.
			if (!Enabled || !HasOnClickListeners)
				return false;
			clickListener?.OnClick (this);
			Click?.Invoke (this, EventArgs.Empty);
			return true;
		}

		/// <summary>Extra state the device's text screen shows for this kind of view (progress, dates...).</summary>
		protected internal virtual string ScreenState () => null;

		/// <summary>What the device's "pick item" does on this kind of view (pagers, tabs...); false if it has no such item.</summary>
		protected internal virtual bool PickItem (int position) => false;

		public partial interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		public partial interface IOnLongClickListener : IJavaObject
		{
			bool OnLongClick (View v);
		}

		public virtual void OnInitializeAccessibilityEvent (Accessibility.AccessibilityEvent e) { }
		public virtual void OnInitializeAccessibilityNodeInfo (Accessibility.AccessibilityNodeInfo info) { }

		public partial interface IOnTouchListener : IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public partial class ScrollChangeEventArgs : EventArgs { }

		public partial class LongClickEventArgs : EventArgs { }

		public partial class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; }
		}
	}

	public enum TextAlignment { Inherit = 0, Gravity = 1, TextStart = 2, TextEnd = 3, Center = 4, ViewStart = 5, ViewEnd = 6 }

	/// <summary>Layout listeners run after each layout pass of the window the view is in (Device.LayoutPass).</summary>
	public partial class ViewTreeObserver : Java.Lang.Object
	{
		readonly View view;
		internal ViewTreeObserver (View view) { this.view = view; }
		public event EventHandler GlobalLayout;
		internal void DispatchOnGlobalLayout () => GlobalLayout?.Invoke (view, EventArgs.Empty);
	}

	public partial class MotionEvent : Java.Lang.Object
	{
		public MotionEventActions Action { get; set; }
	}

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

	public partial class GestureDetector : Java.Lang.Object
	{
		public GestureDetector (Android.Content.Context context, IOnGestureListener listener) { }

		public partial interface IOnGestureListener : IJavaObject
		{
			bool OnDown (MotionEvent e);
			bool OnFling (MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
			void OnLongPress (MotionEvent e);
			bool OnScroll (MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
			void OnShowPress (MotionEvent e);
			bool OnSingleTapUp (MotionEvent e);
		}
	}

	public partial class KeyEvent : Java.Lang.Object { }
}
