/*
 * Holds the arguments of the five listener callbacks as EventArgs objects, so the implementor
 * elsewhere in this class can raise them through standard EventHandler delegates.
 * HasActionsEventArgs and ShouldDismissEventArgs carry a settable Handled flag, which the raising
 * code reads back as the callback's boolean answer. The other three only hold the callback
 * arguments and expose them read-only.
 */
using System;
using Android.Runtime;

namespace Com.Calrario.Swipeactionadapter
{
	// event args

	public partial class SwipeActionAdapter {
		public class HasActionsEventArgs : global::System.EventArgs {
			public HasActionsEventArgs (bool handled, int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1)
			{
				// Handled starts at whatever value the raiser passes in. The implementor passes
				// true, so a subscriber that leaves it alone answers yes.
				this.handled = handled;
				this.p0 = p0;
				this.p1 = p1;
			}

			bool handled;
			/// <summary>
			/// Handled is the only writable member. A subscriber sets it to change the boolean that
			/// goes back to the Java caller.
			/// </summary>
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			global::Com.Calrario.Swipeactionadapter.SwipeDirection p1;
			public global::Com.Calrario.Swipeactionadapter.SwipeDirection P1 {
				get { return p1; }
			}
		}
	}

	public partial class SwipeActionAdapter {
		public class SwipeEventArgs : global::System.EventArgs {
			public SwipeEventArgs (int[] p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection[] p1)
			{
				// The arrays are stored by reference, not copied. Writes a subscriber makes to
				// their elements are seen by anyone else holding the same arrays.
				this.p0 = p0;
				this.p1 = p1;
			}

			int[] p0;
			public int[] P0 {
				get { return p0; }
			}

			global::Com.Calrario.Swipeactionadapter.SwipeDirection[] p1;
			public global::Com.Calrario.Swipeactionadapter.SwipeDirection[] P1 {
				get { return p1; }
			}
		}
	}

	public partial class SwipeActionAdapter {
		public class SwipeEndedEventArgs : global::System.EventArgs {
			public SwipeEndedEventArgs (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			global::Android.Widget.ListView p0;
			public global::Android.Widget.ListView P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}

			global::Com.Calrario.Swipeactionadapter.SwipeDirection p2;
			public global::Com.Calrario.Swipeactionadapter.SwipeDirection P2 {
				get { return p2; }
			}
		}
	}

	public partial class SwipeActionAdapter {
		public class SwipeStartedEventArgs : global::System.EventArgs {
			public SwipeStartedEventArgs (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			global::Android.Widget.ListView p0;
			public global::Android.Widget.ListView P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}

			global::Com.Calrario.Swipeactionadapter.SwipeDirection p2;
			public global::Com.Calrario.Swipeactionadapter.SwipeDirection P2 {
				get { return p2; }
			}
		}
	}

	public partial class SwipeActionAdapter {
		public class ShouldDismissEventArgs : global::System.EventArgs {
			/// <summary>
			/// Same shape as HasActionsEventArgs. Handled again doubles as the return value of the
			/// callback that raised it.
			/// </summary>
			public ShouldDismissEventArgs (bool handled, int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1)
			{
				this.handled = handled;
				this.p0 = p0;
				this.p1 = p1;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { handled = value; }
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			global::Com.Calrario.Swipeactionadapter.SwipeDirection p1;
			public global::Com.Calrario.Swipeactionadapter.SwipeDirection P1 {
				get { return p1; }
			}
		}
	}

}
