// Replacement of the Java class com.dorberel.materialcalendarview.CalendarDay (a year, month and day), written
// from the calls binding 006 makes. Months count from 0 as in java.util.Calendar; a day is a local date.
using System;
using Android.OS;
using Java.Interop;
using Calendar = Java.Util.Calendar;
using CalendarField = Java.Util.CalendarField;

namespace com.dorberel.materialcalendarview
{
	[JavaClass ("com/dorberel/materialcalendarview/CalendarDay", "android/os/Parcelable")]
	public partial class CalendarDay : JavaObject
	{
		/// <summary>
		/// This Creator declares neither createFromParcel nor newArray, which Android's
		/// Parcelable.Creator requires. The Parcel constructor reads year, month and day in the
		/// order WriteToParcel writes them.
		/// </summary>
		[JavaMember ("CREATOR.Landroid/os/Parcelable$Creator;")]
		static readonly Creator CREATOR = new Creator ();

		int year, month, day;

		public int Day => day;
		internal DateTime Local => new DateTime (year, month + 1, day);

		[JavaMember ("<init>.()V")]
		void Init () => Init (DateTime.Today);

		[JavaMember ("<init>.(Ljava/util/Calendar;)V")]
		void Init (Calendar calendar) => Init (calendar.Get (CalendarField.Year), calendar.Get (CalendarField.Month), calendar.Get (CalendarField.DayOfMonth));

		[JavaMember ("<init>.(III)V")]
		void Init (int year, int month, int day)
		{
			this.year = year;
			this.month = month;
			this.day = day;
		}

		[JavaMember ("<init>.(Landroid/os/Parcel;)V")]
		void Init (Parcel source) => Init (source.ReadInt (), source.ReadInt (), source.ReadInt ());

		void Init (DateTime date) => Init (date.Year, date.Month - 1, date.Day);

		[JavaMember ("from.(III)Lcom/dorberel/materialcalendarview/CalendarDay;")]
		public static CalendarDay From (int year, int month, int day)
		{
			var d = new CalendarDay ();
			d.Init (year, month, day);
			return d;
		}

		[JavaMember ("from.(Ljava/util/Calendar;)Lcom/dorberel/materialcalendarview/CalendarDay;")]
		public static CalendarDay From (Calendar calendar)
		{
			if (calendar == null)
				return null;
			var d = new CalendarDay ();
			d.Init (calendar);
			return d;
		}

		/// <summary>The local day of a time in milliseconds since 1970-01-01 UTC.</summary>
		[JavaMember ("from.(J)Lcom/dorberel/materialcalendarview/CalendarDay;")]
		static CalendarDay From (long millis)
		{
			var d = new CalendarDay ();
			d.Init (DateTimeOffset.FromUnixTimeMilliseconds (millis).LocalDateTime);
			return d;
		}

		[JavaMember ("today.()Lcom/dorberel/materialcalendarview/CalendarDay;")]
		static CalendarDay Today ()
		{
			var d = new CalendarDay ();
			d.Init ();
			return d;
		}

		[JavaMember ("getYear.()I")]
		int GetYear () => year;

		[JavaMember ("getMonth.()I")]
		int GetMonth () => month;

		[JavaMember ("getDay.()I")]
		int GetDay () => day;

		[JavaMember ("getDate.()Ljava/util/Date;")]
		Java.Util.Date GetDate () => new Java.Util.Date (new DateTimeOffset (Local).ToUnixTimeMilliseconds ());

		[JavaMember ("getCalendar.()Ljava/util/Calendar;")]
		public Calendar GetCalendar ()
		{
			var c = Calendar.Instance;
			CopyTo (c);
			return c;
		}

		[JavaMember ("copyTo.(Ljava/util/Calendar;)V")]
		void CopyTo (Calendar calendar)
		{
			calendar.Clear ();
			calendar.Set (year, month, day);
		}

		int Key => (year * 12 + month) * 31 + day;

		[JavaMember ("isBefore.(Lcom/dorberel/materialcalendarview/CalendarDay;)Z")]
		public bool IsBefore (CalendarDay other) => Key < other.Key;

		[JavaMember ("isAfter.(Lcom/dorberel/materialcalendarview/CalendarDay;)Z")]
		public bool IsAfter (CalendarDay other) => Key > other.Key;

		/// <summary>Within the bounds, both included; a null bound is open.</summary>
		[JavaMember ("isInRange.(Lcom/dorberel/materialcalendarview/CalendarDay;Lcom/dorberel/materialcalendarview/CalendarDay;)Z")]
		public bool IsInRange (CalendarDay minDate, CalendarDay maxDate) => !(minDate != null && minDate.IsAfter (this)) && !(maxDate != null && maxDate.IsBefore (this));

		[JavaMember ("describeContents.()I")]
		int DescribeContents () => 0;

		[JavaMember ("writeToParcel.(Landroid/os/Parcel;I)V")]
		void WriteToParcel (Parcel dest, int flags)
		{
			dest.WriteInt (year);
			dest.WriteInt (month);
			dest.WriteInt (day);
		}

		public override bool Equals (object obj) => obj is CalendarDay d && d.Key == Key;
		public override int GetHashCode () => Key;
		public override string ToString () => $"CalendarDay{{{year}-{month}-{day}}}";

		[JavaClass ("com/dorberel/materialcalendarview/CalendarDay$1", "android/os/Parcelable$Creator")]
		public partial class Creator : JavaObject
		{
		}
	}
}
