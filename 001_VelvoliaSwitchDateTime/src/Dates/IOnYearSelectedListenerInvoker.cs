/*
 * Wraps a Java object that implements the year-selected listener so that managed code can call it,
 * and also routes Java calls on managed implementations back into C#. Construction checks the Java
 * type of the handle and keeps the runtime class as a global reference. OnYearSelected looks up
 * the Java method on that class once, then forwards the view handle and the year. Dispose releases
 * the class reference before disposing the base object.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Velvolia.SwitchDateTime.Dates {
	[global::Android.Runtime.Register ("com/velvolia/switchdatetime/date/OnYearSelectedListener", DoNotGenerateAcw=true)]
	internal class IOnYearSelectedListenerInvoker : global::Java.Lang.Object, IOnYearSelectedListener {
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public static new IOnYearSelectedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnYearSelectedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs inside the base-constructor argument, so a handle of the wrong Java
			// type throws InvalidCastException before any peer state is set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.velvolia.switchdatetime.date.OnYearSelectedListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip DeleteGlobalRef instead of deleting
			// the same reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/velvolia/switchdatetime/date/OnYearSelectedListener", typeof (IOnYearSelectedListenerInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public IOnYearSelectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one for later calls and the local one is
			// deleted.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onYearSelected_Landroid_view_View_I;
#pragma warning disable 0169
		static Delegate GetOnYearSelected_Landroid_view_View_IHandler ()
		{
			if (cb_onYearSelected_Landroid_view_View_I == null)
				cb_onYearSelected_Landroid_view_View_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnYearSelected_Landroid_view_View_I);
			return cb_onYearSelected_Landroid_view_View_I;
		}

		static void n_OnYearSelected_Landroid_view_View_I (IntPtr jnienv, IntPtr native__this, IntPtr native_view, int year)
		{
			// Java keeps ownership of the references it passes in, so both the target and the view
			// are resolved with DoNotTransfer.
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.IOnYearSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnYearSelected (view, year);
		}
#pragma warning restore 0169

		IntPtr id_onYearSelected_Landroid_view_View_I;
		public unsafe void OnYearSelected (global::Android.Views.View? view, int year)
		{
			// The method ID is resolved once per instance against class_ref and then reused. A
			// null view is sent as a zero handle.
			if (id_onYearSelected_Landroid_view_View_I == IntPtr.Zero)
				id_onYearSelected_Landroid_view_View_I = JNIEnv.GetMethodID (class_ref, "onYearSelected", "(Landroid/view/View;I)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JValue (year);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onYearSelected_Landroid_view_View_I, __args);
		}

	}
}
#pragma warning restore 1591
