/*
 * Tests the SwitchDateTime dialog fragment and its pickers on the device. Dialog builds a fragment
 * in UTC with a default of 15 June 2024 14:30. Show starts a new AppCompatActivity and shows the
 * fragment in it. The tests drive the dialog by tapping visible texts, then read back the
 * fragment's fields, listeners and events. The fragment's Month is zero-based, while At takes a
 * one-based month.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Java.Util;
using Velvolia.SwitchDateTime;
using Velvolia.SwitchDateTime.Dates.Widgets;
using Velvolia.SwitchDateTime.Times;

namespace Bindings.Tests
{
	[Collection ("Device")]
	public class SwitchDateTimeTests
	{
		/// <summary>
		/// Builds the instant in UTC, matching the fragment's time zone, so the fields read back
		/// unchanged.
		/// </summary>
		static Date At (int year, int month, int day, int hour, int minute)
			=> new Date (new System.DateTimeOffset (year, month, day, hour, minute, 0, System.TimeSpan.Zero).ToUnixTimeMilliseconds ());

		static SwitchDateTimeDialogFragment Dialog (string neutral = null)
		{
			// The four-argument NewInstance adds a neutral button with the given label.
			var d = neutral == null ? SwitchDateTimeDialogFragment.NewInstance ("Meeting", "OK", "Cancel")
				: SwitchDateTimeDialogFragment.NewInstance ("Meeting", "OK", "Cancel", neutral);
			d.SetTimeZone (Java.Util.TimeZone.GetTimeZone ("UTC"));
			d.SetDefaultDateTime (At (2024, 6, 15, 14, 30));
			return d;
		}

		static void Show (SwitchDateTimeDialogFragment dialog)
		{
			Device.Reset ();
			var activity = Device.Start<AppCompatActivity> ();
			Device.Ui (() => dialog.Show (activity.SupportFragmentManager, "datetime"));
			Device.WaitIdle ();
		}

		static void Tap (View root, string text)
		{
			// The predicate matches only a visible TextView with exactly the given text.
			Device.Ui (() => Device.Walk (root, v => v is TextView t && t.Text == text && v.Visibility == ViewStates.Visible).PerformClick ());
			Device.WaitIdle ();
		}

		[Fact]
		public void DefaultDateTimeComesBackOnPositive ()
		{
			Date got = null;
			var dialog = Dialog ();
			// Only the second callback is given, and it stores the date that the OK press
			// delivers.
			dialog.SetOnButtonClickListener (new SwitchDateTimeDialogFragment.ButtonClickListener (null, d => got = d));
			Show (dialog);
			var screen = Device.Screen ();
			Assert.Contains ("-- dialog \"Meeting\" --", screen);
			Assert.Contains ("[Cancel] [OK]", screen);
			// The header shows the default date as month name and day.
			Assert.Contains ("\"June 15\"", screen);
			Device.PressDialogButton ("OK");
			Assert.Equal (At (2024, 6, 15, 14, 30).Time, got.Time);
			Assert.DoesNotContain ("-- dialog", Device.Screen ());
		}

		[Fact]
		public void ChangingYearDateAndTimeThroughTheViewsGivesTheNewValue ()
		{
			Date got = null;
			var dialog = Dialog ();
			dialog.Set24HoursMode (true);
			dialog.PositiveButtonClick += (s, e) => got = e.Date;
			Show (dialog);
			// These taps open the year list and pick 2021, pick day 3, then open the time in
			// 24-hour mode and pick hour 9 and minute 45.
			Device.Tap ("2024");
			Device.Tap ("2021");
			Device.Tap ("3");
			Device.Tap ("14:30");
			Device.Tap ("9:");
			Device.Tap (":45");
			// Month reads 5 because it is zero-based; At's 6 below is June.
			Assert.Equal ((2021, 5, 3, 9, 45), (dialog.Year, dialog.Month, dialog.Day, dialog.HourOfDay, dialog.Minute));
			Device.PressDialogButton ("OK");
			Assert.Equal (At (2021, 6, 3, 9, 45).Time, got.Time);
		}

		[Fact]
		public void NegativeAndNeutralButtonsReachTheirListenersAndEvents ()
		{
			Date neutral = null, negative = null;
			object sender = null;
			var withNeutral = Dialog ("Clear");
			// Only the third callback, the neutral one, is given; the two before it are null.
			withNeutral.SetOnButtonClickListener (new SwitchDateTimeDialogFragment.ButtonWithNeutralClickListener (null, null, d => neutral = d));
			Show (withNeutral);
			Device.PressDialogButton ("Clear");
			Assert.Equal (At (2024, 6, 15, 14, 30).Time, neutral.Time);

			var dialog = Dialog ();
			dialog.NegativeButtonClick += (s, e) => { sender = s; negative = e.Date; };
			Show (dialog);
			Device.PressDialogButton ("Cancel");
			// The event passes the fragment itself as its sender.
			Assert.Same (dialog, sender);
			Assert.Equal (At (2024, 6, 15, 14, 30).Time, negative.Time);
		}

		[Fact]
		public void DateOutsideTheMinimumAndMaximumIsRefused ()
		{
			var dialog = Dialog ();
			dialog.MinimumDateTime = At (2024, 6, 10, 8, 0);
			dialog.MaximumDateTime = At (2024, 12, 31, 23, 59);
			// Year 2025 lies past the maximum and 9 June lies before the minimum, so the fields
			// still read 15 June 2024 (month 5) afterwards.
			dialog.Year = 2025;
			dialog.SetDefaultDateTime (At (2024, 6, 9, 23, 0));
			Assert.Equal ((2024, 5, 15), (dialog.Year, dialog.Month, dialog.Day));
			// Month 6 is July, inside the range, so it is kept.
			dialog.Month = 6;
			Assert.Equal (6, dialog.Month);
			Assert.Equal (At (2024, 6, 10, 8, 0).Time, dialog.MinimumDateTime.Time);

			Show (dialog);
			// The '<' tap shows June. Day 5 there is before the 10 June minimum, so the fields
			// stay at 15 July.
			Device.Tap ("<");
			Device.Tap ("5");
			Assert.Equal ((6, 15), (dialog.Month, dialog.Day));
			// Day 12 in June is within range, so it is selected as month 5, day 12.
			Device.Tap ("12");
			Assert.Equal ((5, 12), (dialog.Month, dialog.Day));
			Device.Tap ("2024");
			// With both the minimum and the maximum in 2024, the year list holds a single item.
			Assert.Contains ("ListPickerYearView (1 items)", Device.Screen ());
		}

		[Fact]
		public void BadMonthAndDayFormatRaisesTheFormatException ()
		{
			var dialog = Dialog ();
			// A pattern that includes a year throws this exception; a day-and-month pattern like
			// dd MMM is accepted and shown in the header.
			Assert.Throws<SwitchDateTimeDialogFragment.SimpleDateMonthAndDayFormatException> (() => dialog.SimpleDateMonthAndDayFormat = new Java.Text.SimpleDateFormat ("yyyy-MM-dd"));
			dialog.SimpleDateMonthAndDayFormat = new Java.Text.SimpleDateFormat ("dd MMM");
			Assert.Equal ("dd MMM", dialog.SimpleDateMonthAndDayFormat.ToPattern ());
			Show (dialog);
			Assert.Contains ("\"15 Jun\"", Device.Screen ());
		}

		[Fact]
		public void SwitchTimePickerReportsTheTimeSelected ()
		{
			(int, int) heard = default, evented = default;
			var context = Application.Context;
			var picker = new SwitchTimePicker (context, new SwitchTimePicker.TimeSelectedListener ((h, m) => heard = (h, m)));
			picker.SetIs24HourMode (true);
			picker.SetStartTime (8, 0);
			var root = new LinearLayout (context);
			// OnCreateView returns the container it was given, and Tap below finds the picker's
			// texts under it.
			Assert.Same (root, picker.OnCreateView (root, null));
			Tap (root, "17:");
			Tap (root, ":25");
			Assert.Equal ((17, 25), heard);
			Assert.Equal ((17, 25), (picker.HourOfDay, picker.Minute));

			picker.TimeSet += (s, e) => evented = (e.HourOfDay, e.Minute);
			// Calling OnValueSelected with the minute index sets minute 5 and raises TimeSet with
			// hour 17 kept.
			picker.OnValueSelected (SwitchTimePicker.MinuteIndex, 5, false);
			Assert.Equal ((17, 5), evented);
		}

		[Fact]
		public void TwelveHourPickerCombinesHourWithAmPm ()
		{
			(int, int) heard = default;
			var context = Application.Context;
			var picker = new SwitchTimePicker (context, new SwitchTimePicker.TimeSelectedListener ((h, m) => heard = (h, m)));
			picker.SetStartTime (15, 10);
			var root = new LinearLayout (context);
			picker.OnCreateView (root, null);
			Assert.False (picker.Is24HourMode ());
			// The start time 15:10 is PM, so picking hour 12 reports 12:10.
			Tap (root, "12:");
			Assert.Equal ((12, 10), heard);
			// Tapping the PM label switches to AM, and 12 AM reports as hour 0.
			Tap (root, "PM");
			Assert.Equal ((0, 10), heard);
		}

		[Fact]
		public void YearListReportsTheYearSelected ()
		{
			int heard = 0;
			View heardView = null;
			var list = new ListPickerYearView (Application.Context);
			list.MinYear = 2000;
			list.MaxYear = 2010;
			list.DatePicker += (s, e) => { heard = e.Year; heardView = e.View; };
			// MinYear 2000 through MaxYear 2010, inclusive, give 11 rows.
			Assert.Equal (11, list.ChildCount);
			// Adapter position 5 is 2000 + 5 = 2005.
			Device.Ui (() => list.FindViewHolderForAdapterPosition (5).ItemView.PerformClick ());
			Assert.Equal (2005, heard);
			Assert.Equal ("2005", ((TextView) heardView).Text);
			Assert.Equal (2005, list.YearSelected);
		}
	}
}
