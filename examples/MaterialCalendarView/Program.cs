// Binding 006 on the stand-in device: a week page of a calendar, limited to a range of days, picking a day
// by a tap; plus CalendarDay values and the CalendarMode constants.
using Android.App;
using Android.Views;
using DorbeRel.MaterialCalendarViewLib;

Device.Ui (() => {
	var today = CalendarDay.Today ();
	Console.WriteLine ($"today {today.Date}; modes: {CalendarMode.Values ().Length}, \"WEEKS\" is Weeks: {CalendarMode.ValueOf ("WEEKS") == CalendarMode.Weeks}");

	var calendar = new MaterialCalendarView (Application.Context);
	var week = new WeekView (calendar, CalendarDay.From (2024, 0, 17), 2, true);
	week.SetMinimumDate (CalendarDay.From (2024, 0, 16));
	week.SetMaximumDate (CalendarDay.From (2024, 0, 19));
	var days = Enumerable.Range (0, week.ChildCount).Select (week.GetChildAt).OfType<DayView> ().ToList ();
	Print (week, days);

	Console.WriteLine ($"tap {days [3].Text}: {days [3].PerformClick ()}; tap {days [6].Text}: {days [6].PerformClick ()}");
	var picked = calendar.SelectedDate;
	Console.WriteLine ($"selected {picked.Year}-{picked.Month + 1:00}-{picked.Day:00}, before max: {picked.IsBefore (CalendarDay.From (2024, 0, 19))}");
	Print (week, days);
});

static void Print (ViewGroup week, List<DayView> days)
{
	var labels = Enumerable.Range (0, week.ChildCount).Select (week.GetChildAt).OfType<Android.Widget.TextView> ().Except (days);
	Console.WriteLine (string.Join (" ", labels.Select (l => l.Text.PadLeft (4))));
	Console.WriteLine (string.Join (" ", days.Select (d => ((d.Checked ? "*" : "") + d.Text + (d.Enabled ? "" : "-")).PadLeft (4))));
}
