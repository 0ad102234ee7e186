/*
 * Wraps a Java checked-text-view day cell and exposes its date. Each read of `Date` calls Java
 * getDate virtually and wraps the returned local reference as a CalendarDay. The result is
 * nullable.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DorbeRel.MaterialCalendarViewLib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='DayView']"
	[global::Android.Runtime.Register ("com/dorberel/materialcalendarview/DayView", DoNotGenerateAcw=true)]
	public partial class DayView : global::Android.Widget.CheckedTextView
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorberel/materialcalendarview/DayView", typeof (DayView));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; no creating constructor is declared.
		/// </summary>
		protected DayView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='DayView']/method[@name='getDate' and count(parameter)=0]"
		public virtual unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarDay? Date {
			[Register ("getDate", "()Lcom/dorberel/materialcalendarview/CalendarDay;", "")]
			get {
				// getDate takes no arguments, so no argument buffer is passed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDate.()Lcom/dorberel/materialcalendarview/CalendarDay;", this, null);
				// The wrapper takes over the local reference, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
