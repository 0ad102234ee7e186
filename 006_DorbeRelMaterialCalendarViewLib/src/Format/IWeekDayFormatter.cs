/*
 * Declares the managed form of a Java week-day formatter, which maps an int day-of-week value to a
 * character sequence. Implementations must be Java peers, as the interface extends IJavaObject and
 * IJavaPeerable.
 */
using System;
using Android.Runtime;

namespace DorbeRel.MaterialCalendarViewLib.Format
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dorberel.materialcalendarview.format']/interface[@name='WeekDayFormatter']"
	[Register ("com/dorberel/materialcalendarview/format/WeekDayFormatter", "", "")]
	public partial interface IWeekDayFormatter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		[Register ("format", "(I)Ljava/lang/CharSequence;", "")]
		global::Java.Lang.ICharSequence Format (int dayOfWeek);
	}
}
