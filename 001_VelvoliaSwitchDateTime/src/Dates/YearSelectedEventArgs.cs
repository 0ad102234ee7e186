/*
 * Immutable event data that carries the view and year reported by a year-selected callback, both
 * set once by the constructor.
 */
#pragma warning disable 1591

namespace Velvolia.SwitchDateTime.Dates {
	public class YearSelectedEventArgs : global::System.EventArgs {

		public YearSelectedEventArgs (global::Android.Views.View? view, int year)
		{
			this.view = view;
			this.year = year;
		}

		global::Android.Views.View? view;
		public global::Android.Views.View? View {
			get { return view; }
		}

		int year;
		public int Year {
			get { return year; }
		}
	}
}
#pragma warning restore 1591
