#pragma warning disable 1591

namespace Velvolia.SwitchDateTime.Dates {
	// This is an implementation of Java interface: com.velvolia.switchdatetime.date.OnYearSelectedListener
	// The implementation can be used by passing an instance of this class to methods that accept
	// Velvolia.SwitchDateTime.Dates.IOnYearSelectedListener
	//
	// Example:
	// <code>
	// // In an activity class
	// public IOnYearSelectedListener MyOnYearSelectedListener =
	//   new YearSelectedListener (actionOnYearSelected: (view, year) => {
	//   } // add other Java interface methods here
	// );
	// </code>
	public sealed class YearSelectedListener : global::Java.Lang.Object, global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListener {
		/// <summary>
		/// Null is allowed; the callback then does nothing.
		/// </summary>
		readonly global::System.Action<global::Android.Views.View?, int>? _actionOnYearSelected;
		public YearSelectedListener (global::System.Action<global::Android.Views.View?, int>? actionOnYearSelected)
		{
			_actionOnYearSelected = actionOnYearSelected;
		}

		public void OnYearSelected (global::Android.Views.View? view, int year)
		{
			// The null check lets a listener built without an action ignore selections instead of
			// throwing.
			_actionOnYearSelected? .Invoke (view, year);
		}
	}
}
#pragma warning restore 1591
