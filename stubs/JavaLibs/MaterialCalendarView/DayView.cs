// Replacement of the Java class com.dorberel.materialcalendarview.DayView: one day of a calendar page, a
// checkable text view (its managed peer is the binding's stand-in CheckedTextView) showing its day.
using Android.Widget;
using Java.Interop;

namespace com.dorberel.materialcalendarview
{
	[JavaClass ("com/dorberel/materialcalendarview/DayView")]
	public partial class DayView : JavaObject
	{
		public CalendarDay Date { get; private set; }

		internal CheckedTextView Cell => PeerAs<CheckedTextView> ();

		internal static DayView Create (CalendarPagerView page, CalendarDay date)
		{
			var d = new DayView { Date = date };
			d.Cell.InitFromJava (page.Page.Context);
			return d;
		}

		[JavaMember ("getDate.()Lcom/dorberel/materialcalendarview/CalendarDay;")]
		CalendarDay GetDate () => Date;
	}
}
