/*
 * Declares the managed form of a Java day formatter, which maps a CalendarDay to a string.
 * Implementations must be Java peers, since the interface extends IJavaObject and IJavaPeerable.
 */
using System;
using Android.Runtime;

namespace DorbeRel.MaterialCalendarViewLib.Format
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.dorberel.materialcalendarview.format']/interface[@name='DayFormatter']"
	[Register ("com/dorberel/materialcalendarview/format/DayFormatter", "", "")]
	public partial interface IDayFormatter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		[Register ("format", "(Lcom/dorberel/materialcalendarview/CalendarDay;)Ljava/lang/String;", "")]
		string Format (global::DorbeRel.MaterialCalendarViewLib.CalendarDay day);
	}
}
