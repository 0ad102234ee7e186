/*
 * Wraps a Java calendar view group. It offers a constructor that creates the Java object from
 * managed code and a property that reads the selected date. Construction runs in order: start
 * creating the Java instance, attach its handle to this wrapper, then finish creation.
 * `SelectedDate` calls Java getSelectedDate each time it is read.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DorbeRel.MaterialCalendarViewLib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='MaterialCalendarView']"
	[global::Android.Runtime.Register ("com/dorberel/materialcalendarview/MaterialCalendarView", DoNotGenerateAcw=true)]
	public partial class MaterialCalendarView : global::Android.Views.ViewGroup
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorberel/materialcalendarview/MaterialCalendarView", typeof (MaterialCalendarView));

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
		/// Wraps an existing Java object instead of creating one.
		/// </summary>
		protected MaterialCalendarView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='MaterialCalendarView']/constructor[@name='MaterialCalendarView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MaterialCalendarView (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";

			// If a handle is already set at this point, a Java object is already bound to this
			// wrapper, so no second one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent as a null Java reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// This passes the runtime type rather than MaterialCalendarView, so subclasses are
			// taken into account when the instance is created.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle is attached before FinishCreateInstance, so the wrapper is already bound
			// while creation completes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='MaterialCalendarView']/method[@name='getSelectedDate' and count(parameter)=0]"
		public virtual unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarDay? SelectedDate {
			[Register ("getSelectedDate", "()Lcom/dorberel/materialcalendarview/CalendarDay;", "")]
			get {
				// getSelectedDate takes no arguments, so no argument buffer is passed.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSelectedDate.()Lcom/dorberel/materialcalendarview/CalendarDay;", this, null);
				return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
