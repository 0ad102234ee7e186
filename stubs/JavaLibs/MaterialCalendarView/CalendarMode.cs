// Replacement of the Java enum com.dorberel.materialcalendarview.CalendarMode (a calendar shows months or
// weeks), written from the calls binding 006 makes.
using System;
using System.Linq;
using Java.Interop;

namespace com.dorberel.materialcalendarview
{
	[JavaClass ("com/dorberel/materialcalendarview/CalendarMode")]
	public sealed partial class CalendarMode : JavaObject
	{
		[JavaMember ("MONTHS.Lcom/dorberel/materialcalendarview/CalendarMode;")]
		public static readonly CalendarMode MONTHS = new CalendarMode ("MONTHS");

		[JavaMember ("WEEKS.Lcom/dorberel/materialcalendarview/CalendarMode;")]
		public static readonly CalendarMode WEEKS = new CalendarMode ("WEEKS");

		readonly string name;

		CalendarMode (string name)
		{
			this.name = name;
		}

		[JavaMember ("values.()[Lcom/dorberel/materialcalendarview/CalendarMode;")]
		static CalendarMode [] Values () => new [] { MONTHS, WEEKS };

		/// <summary>
		/// A null name ends in ArgumentException here, whereas Java's Enum.valueOf throws
		/// NullPointerException for a null name.
		/// </summary>
		[JavaMember ("valueOf.(Ljava/lang/String;)Lcom/dorberel/materialcalendarview/CalendarMode;")]
		static CalendarMode ValueOf (string name) => Values ().FirstOrDefault (m => m.name == name)
			?? throw new ArgumentException ("No enum constant com.dorberel.materialcalendarview.CalendarMode." + name);

		public override string ToString () => name;
	}
}
