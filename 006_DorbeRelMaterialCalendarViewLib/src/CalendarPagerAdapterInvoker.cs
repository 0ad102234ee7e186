/*
 * Lets managed code call an existing Java CalendarPagerAdapter object through JNI: the handle
 * constructor wraps that Java instance, and isInstanceOfView is forwarded by its JNI name and
 * signature through the peer-member table that all instances share.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace DorbeRel.MaterialCalendarViewLib {
	[Register ("com/dorberel/materialcalendarview/CalendarPagerAdapter", DoNotGenerateAcw=true)]
	internal class CalendarPagerAdapterInvoker : CalendarPagerAdapter
	{
		/// <summary>
		/// Static, so every invoker resolves its Java methods against the one class named here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/dorberel/materialcalendarview/CalendarPagerAdapter", typeof (CalendarPagerAdapterInvoker));

		public CalendarPagerAdapterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("isInstanceOfView", "(Ljava/lang/Object;)Z", "GetIsInstanceOfView_Ljava_lang_Object_Handler")]
		protected override unsafe bool IsInstanceOfView (Java.Lang.Object @object)
		{
			const string __id = "isInstanceOfView.(Ljava/lang/Object;)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is sent as a zero handle, which the Java side receives as null.
			__args [0] = new JniArgumentValue ((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

	}
}
