// Replacement of the Java class com.dorberel.materialcalendarview.WeekView: a calendar page of one week, seven
// day views from the first day of the week that holds its first day.
using System.Collections.Generic;
using Java.Interop;
using Calendar = Java.Util.Calendar;
using CalendarField = Java.Util.CalendarField;

namespace com.dorberel.materialcalendarview
{
	[JavaClass ("com/dorberel/materialcalendarview/WeekView")]
	public partial class WeekView : CalendarPagerView
	{
		bool showWeekDays;

		[JavaMember ("<init>.(Lcom/dorberel/materialcalendarview/MaterialCalendarView;Lcom/dorberel/materialcalendarview/CalendarDay;IZ)V")]
		void Init (MaterialCalendarView view, CalendarDay firstViewDay, int firstDayOfWeek, bool showWeekDays)
		{
			this.showWeekDays = showWeekDays;
			InitPage (view, firstViewDay, firstDayOfWeek, showWeekDays);
		}

		protected override void BuildDayViews (ICollection<DayView> views, Calendar calendar)
		{
			for (int i = 0; i < 7; i++) {
				AddDayView (views, CalendarDay.From (calendar));
				calendar.Add (CalendarField.DayOfMonth, 1);
			}
		}

		protected override int GetRows () => showWeekDays ? 2 : 1;

		/// <summary>Every day of the week belongs to the page (a month page would leave out other months' days).</summary>
		protected override bool IsDayEnabled (CalendarDay day) => true;
	}
}
