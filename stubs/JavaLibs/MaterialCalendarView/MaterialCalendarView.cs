// Replacement of the Java class com.dorberel.materialcalendarview.MaterialCalendarView as far as binding 006
// reaches it: the calendar (a ViewGroup; its managed peer is the binding's stand-in view) holding the
// selected day, which a click on a day of one of its pages sets.
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Java.Interop;

namespace com.dorberel.materialcalendarview
{
	[JavaClass ("com/dorberel/materialcalendarview/MaterialCalendarView")]
	public partial class MaterialCalendarView : JavaObject
	{
		CalendarDay selectedDate;
		internal readonly List<CalendarPagerView> Pages = new List<CalendarPagerView> ();

		internal CalendarDay SelectedDate => selectedDate;

		internal Context Context => PeerAs<ViewGroup> ().Context;

		[JavaMember ("<init>.(Landroid/content/Context;)V")]
		void Init (Context context) => PeerAs<ViewGroup> ().InitFromJava (context);

		[JavaMember ("getSelectedDate.()Lcom/dorberel/materialcalendarview/CalendarDay;")]
		CalendarDay GetSelectedDate () => selectedDate;

		internal void OnDateClicked (CalendarDay day)
		{
			selectedDate = day;
			foreach (var page in Pages)
				page.SetSelectedDate (day);
		}
	}
}
