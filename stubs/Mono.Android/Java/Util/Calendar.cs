// Stand-in for java.util.Calendar (a Gregorian calendar in local time) as Mono.Android exposes it.
using System;
using Android.Runtime;

namespace Java.Util
{
	public enum CalendarField { Era = 0, Year = 1, Month = 2, WeekOfYear = 3, Date = 5, DayOfMonth = 5, DayOfYear = 6, DayOfWeek = 7, HourOfDay = 11, Minute = 12, Second = 13, Millisecond = 14 }

	[Register ("java/util/Calendar", DoNotGenerateAcw = true)]
	public partial class Calendar : Java.Lang.Object
	{
		DateTime value;

		Calendar (DateTime value) { this.value = value; }
		protected Calendar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Calendar Instance => new Calendar (DateTime.Now);

		public Date Time {
			get => new Date (TimeInMillis);
			set => TimeInMillis = value.Time;
		}

		public long TimeInMillis {
			get => new DateTimeOffset (value).ToUnixTimeMilliseconds ();
			set => this.value = DateTimeOffset.FromUnixTimeMilliseconds (value).LocalDateTime;
		}

		/// <summary>Month counts from 0, day of week from Sunday = 1, as in Java.</summary>
		public int Get (CalendarField field) => field switch {
			CalendarField.Era => 1,
			CalendarField.Year => value.Year,
			CalendarField.Month => value.Month - 1,
			CalendarField.WeekOfYear => System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear (value, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
			CalendarField.DayOfMonth => value.Day,
			CalendarField.DayOfYear => value.DayOfYear,
			CalendarField.DayOfWeek => (int) value.DayOfWeek + 1,
			CalendarField.HourOfDay => value.Hour,
			CalendarField.Minute => value.Minute,
			CalendarField.Second => value.Second,
			CalendarField.Millisecond => value.Millisecond,
			_ => throw new ArgumentOutOfRangeException (nameof (field)),
		};

		/// <summary>Sets a field leniently (out-of-range values roll into the next unit).</summary>
		public void Set (CalendarField field, int v) => Add (field, v - Get (field));

		public void Set (int year, int month, int date)
		{
			Set (CalendarField.Year, year);
			Set (CalendarField.Month, month);
			Set (CalendarField.DayOfMonth, date);
		}

		/// <summary>
		/// Years and months go through AddYears/AddMonths, which clamp the day, so Set(Month, v)
		/// clamps too. From 31 January 2024, setting the month to 1 gives 29 February here, where
		/// Java's lenient set rolls to 2 March.
		/// </summary>
		public void Add (CalendarField field, int amount) => value = field switch {
			CalendarField.Year => value.AddYears (amount),
			CalendarField.Month => value.AddMonths (amount),
			CalendarField.WeekOfYear => value.AddDays (7 * amount),
			CalendarField.DayOfMonth or CalendarField.DayOfYear or CalendarField.DayOfWeek => value.AddDays (amount),
			CalendarField.HourOfDay => value.AddHours (amount),
			CalendarField.Minute => value.AddMinutes (amount),
			CalendarField.Second => value.AddSeconds (amount),
			CalendarField.Millisecond => value.AddMilliseconds (amount),
			_ => throw new ArgumentOutOfRangeException (nameof (field)),
		};

		/// <summary>All fields unset: 1 January 1970, 00:00.</summary>
		public void Clear () => value = new DateTime (1970, 1, 1);
	}
}
