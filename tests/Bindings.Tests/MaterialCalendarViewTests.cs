/*
 * Tests the MaterialCalendarView binding: building and comparing CalendarDay values, laying out
 * and enabling WeekView days, selecting by click, and the CalendarMode enum. CalendarDay months
 * are zero-based as in java.util.Calendar, so the Ymd strings show January as 0. Week builds a
 * calendar and its week view on the UI thread. Days picks the DayView cells out of a week's
 * children.
 */
using System;
using System.Linq;
using Android.App;
using Android.Views;
using DorbeRel.MaterialCalendarViewLib;
using Calendar = Java.Util.Calendar;
using CalendarField = Java.Util.CalendarField;

namespace Bindings.Tests
{
	[Collection ("Device")]
	public class MaterialCalendarViewTests
	{
		/// <summary>
		/// Passed as the week's first day; 2 is Calendar.MONDAY in java.util.Calendar.
		/// </summary>
		const int Monday = 2;

		static (MaterialCalendarView, WeekView) Week (CalendarDay firstViewDay, bool showWeekDays = false)
			=> Device.Ui (() => {
				var calendar = new MaterialCalendarView (Application.Context);
				return (calendar, new WeekView (calendar, firstViewDay, Monday, showWeekDays));
			});

		/// <summary>
		/// Keeps only DayView children, so a labelled week still yields just its 7 day cells.
		/// </summary>
		static DayView [] Days (WeekView week) => Enumerable.Range (0, week.ChildCount).Select (week.GetChildAt).OfType<DayView> ().ToArray ();

		/// <summary>
		/// Prints the fields as stored, so the month stays zero-based: 29 February 2024 prints as
		/// 2024-1-29.
		/// </summary>
		static string Ymd (CalendarDay d) => $"{d.Year}-{d.Month}-{d.Day}";

		[Fact]
		public void CalendarDayComesFromFieldsDatesAndCalendarsAndGivesThemBack ()
		{
			var day = CalendarDay.From (2024, 1, 29);
			Assert.Equal ("2024-1-29", Ymd (day));
			// From (2024, 1, 29) is 29 February, because month 1 is February. A DateTime of
			// unspecified kind takes the local offset, so this is local midnight of that day.
			var midnight = new DateTimeOffset (new DateTime (2024, 2, 29)).ToUnixTimeMilliseconds ();
			Assert.Equal (midnight, day.Date.Time);
			Assert.Equal ((2024, 1, 29), (day.Calendar.Get (CalendarField.Year), day.Calendar.Get (CalendarField.Month), day.Calendar.Get (CalendarField.DayOfMonth)));
			// Thirteen hours after local midnight is still the same local day, so it maps back to
			// 29 February.
			Assert.Equal ("2024-1-29", Ymd (CalendarDay.From (midnight + 13 * 3600_000)));
			Assert.Equal ("2024-1-29", Ymd (CalendarDay.From (day.Calendar)));
			var copy = Calendar.Instance;
			day.CopyTo (copy);
			Assert.Equal (midnight, copy.TimeInMillis);
			var today = DateTime.Today;
			// DateTime months run 1 to 12, so one is subtracted to match CalendarDay's zero-based
			// month.
			Assert.Equal ($"{today.Year}-{today.Month - 1}-{today.Day}", Ymd (CalendarDay.Today ()));
		}

		[Fact]
		public void CalendarDaysCompareAndFallInRangesWithTheirBoundsIncluded ()
		{
			// Month 0 is January and month 1 is February.
			CalendarDay jan31 = CalendarDay.From (2024, 0, 31), feb1 = CalendarDay.From (2024, 1, 1), feb2 = CalendarDay.From (2024, 1, 2);
			Assert.True (jan31.IsBefore (feb1));
			Assert.False (feb1.IsBefore (feb1));
			Assert.True (feb2.IsAfter (jan31));
			Assert.False (jan31.IsAfter (feb1));
			Assert.True (feb1.IsInRange (jan31, feb2));
			Assert.True (feb1.IsInRange (feb1, feb1));
			// A null bound is open on that side. So feb1..null excludes jan31, null..feb1 excludes
			// feb2, and null..null includes any day.
			Assert.False (jan31.IsInRange (feb1, null));
			Assert.False (feb2.IsInRange (null, feb1));
			Assert.True (feb2.IsInRange (null, null));
		}

		[Fact]
		public void WeekViewBuildsSevenDaysFromTheFirstDayOfItsWeek ()
		{
			// 17 January 2024 is a Wednesday; with Monday first, its week runs 15 to 21 January.
			var (_, week) = Week (CalendarDay.From (2024, 0, 17));
			Assert.Equal (new [] { "2024-0-15", "2024-0-16", "2024-0-17", "2024-0-18", "2024-0-19", "2024-0-20", "2024-0-21" }, Days (week).Select (d => Ymd (d.Date)));
			Assert.Equal ("15", Days (week) [0].Text);
			// 31 January 2024 is a Wednesday, so its Monday week ends on Sunday 4 February. The
			// week-day labels bring the child count to 14.
			var (_, labelled) = Week (CalendarDay.From (2024, 0, 31), showWeekDays: true);
			Assert.Equal (14, labelled.ChildCount);
			Assert.Equal ("2024-1-4", Ymd (Days (labelled) [6].Date));
		}

		[Fact]
		public void WeekViewEnablesTheDaysWithinTheMinimumAndMaximum ()
		{
			var (_, week) = Week (CalendarDay.From (2024, 0, 15));
			Assert.All (Days (week), d => Assert.True (d.Enabled));
			Device.Ui (() => {
				week.SetMinimumDate (CalendarDay.From (2024, 0, 16));
				week.SetMaximumDate (CalendarDay.From (2024, 0, 19));
			});
			// The minimum of 16 January and the maximum of 19 January are both inclusive, so of 15
			// to 21 January only 16 to 19 stay enabled.
			Assert.Equal (new [] { false, true, true, true, true, false, false }, Days (week).Select (d => d.Enabled));
		}

		[Fact]
		public void ClickOnADayReachesTheCalendarsSelection ()
		{
			var (calendar, week) = Week (CalendarDay.From (2024, 0, 15));
			Assert.Null (calendar.SelectedDate);
			Device.Ui (() => week.SetMaximumDate (CalendarDay.From (2024, 0, 18)));
			var days = Days (week);
			// PerformClick reports whether a click handler ran; days[2] is 17 January.
			Assert.True (Device.Ui (() => days [2].PerformClick ()));
			Assert.Equal ("2024-0-17", Ymd (calendar.SelectedDate));
			Assert.Equal (new [] { false, false, true, false, false, false, false }, days.Select (d => d.Checked));
			// days[5] is 20 January, past the 18 January maximum, so its click reports false.
			Assert.False (Device.Ui (() => days [5].PerformClick ()));
			// With selection turned off, clicking 15 January leaves the selection on 17 January.
			Device.Ui (() => { week.SetSelectionEnabled (false); days [0].PerformClick (); });
			Assert.Equal ("2024-0-17", Ymd (calendar.SelectedDate));
		}

		[Fact]
		public void CalendarModeHasMonthsAndWeeks ()
		{
			// Values gives the constants in declaration order and ValueOf matches the Java
			// constant name. An unknown name throws ArgumentException.
			Assert.Equal (new [] { CalendarMode.Months, CalendarMode.Weeks }, CalendarMode.Values ());
			Assert.NotSame (CalendarMode.Months, CalendarMode.Weeks);
			Assert.Same (CalendarMode.Weeks, CalendarMode.ValueOf ("WEEKS"));
			Assert.Throws<ArgumentException> (() => CalendarMode.ValueOf ("DAYS"));
		}
	}
}
