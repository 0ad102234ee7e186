/*
 * Turns the Java listener interface into .NET events. An instance is a Java peer, and each of its
 * five interface methods reads the matching delegate field and invokes it with the stored sender
 * and a fresh EventArgs. The two boolean methods return false when no delegate is attached.
 * Otherwise they return whatever Handled holds after the delegates run, which starts as true.
 * __IsEmpty reports whether all five delegate fields are null.
 */
using System;
using Android.Runtime;

namespace Com.Calrario.Swipeactionadapter
{
	public partial class SwipeActionAdapter {

		[global::Android.Runtime.Register ("mono/com/calrario/swipeactionadapter/SwipeActionAdapter_SwipeActionListenerImplementor")]
		internal sealed class ISwipeActionListenerImplementor : global::Java.Lang.Object, global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener {
			object sender;

			/// <summary>
			/// The Java peer is allocated first and its handle passed to the base constructor, then
			/// FinishCreateInstance runs the Java constructor on it. The sender is stored only
			/// after that, and it is passed unchanged as the first argument to every handler.
			/// </summary>
			public ISwipeActionListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calrario/swipeactionadapter/SwipeActionAdapter_SwipeActionListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public bool HasActions (int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1)
			{
				// Copying the field into a local before the null check means the delegate that is
				// tested is the same one that gets invoked, even if the field is reassigned in
				// between.
				var __h = HasActionsHandler;
				if (__h == null)
					return false;

				// Example: with one subscriber that does nothing, Handled stays true and Java
				// receives true. With no subscriber at all, the earlier branch returns false.
				var __e = new global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.HasActionsEventArgs (true, p0, p1);
				__h (sender, __e);

				return __e.Handled;
			}

			public void OnSwipe (int[] p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection[] p1)
			{
				var __h = OnSwipeHandler;
				if (__h != null)
					__h (sender, new global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.SwipeEventArgs (p0, p1));
			}

			public void OnSwipeEnded (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				var __h = OnSwipeEndedHandler;
				if (__h != null)
					__h (sender, new global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.SwipeEndedEventArgs (p0, p1, p2));
			}

			public void OnSwipeStarted (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				var __h = OnSwipeStartedHandler;
				if (__h != null)
					__h (sender, new global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.SwipeStartedEventArgs (p0, p1, p2));
			}

			public bool ShouldDismiss (int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1)
			{
				var __h = ShouldDismissHandler;
				if (__h == null)
					return false;

				var __e = new global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ShouldDismissEventArgs (true, p0, p1);
				__h (sender, __e);

				return __e.Handled;
			}

#pragma warning disable 0169
			public global::System.EventHandler<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.HasActionsEventArgs> HasActionsHandler;
			public global::System.EventHandler<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.SwipeEventArgs> OnSwipeHandler;
			public global::System.EventHandler<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.SwipeEndedEventArgs> OnSwipeEndedHandler;
			public global::System.EventHandler<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.SwipeStartedEventArgs> OnSwipeStartedHandler;
			public global::System.EventHandler<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ShouldDismissEventArgs> ShouldDismissHandler;
#pragma warning restore 0169

			internal static bool __IsEmpty (global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListenerImplementor value)
			{
				// True only when every delegate field is null, so a single remaining subscription
				// to any of the five callbacks makes it false.
				return value.HasActionsHandler == null && value.OnSwipeHandler == null && value.OnSwipeEndedHandler == null && value.OnSwipeStartedHandler == null && value.ShouldDismissHandler == null;
			}
		}
	}
}
