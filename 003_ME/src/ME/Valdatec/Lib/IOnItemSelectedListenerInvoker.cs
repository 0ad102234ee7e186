/*
 * Wraps a Java object implementing me.valdatec.lib.OnItemSelectedListener so managed code can call
 * its onItemSelect(int), which returns a boolean. The constructor validates the handle's Java type
 * and keeps a global reference to the object's class, which Dispose frees. OnItemSelect finds the
 * method ID on that class once and calls it. n_OnItemSelect_I, handed out through a cached
 * delegate, carries calls from Java to the managed listener and passes its boolean back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ME.Valdatec.Lib {
	[global::Android.Runtime.Register ("me/valdatec/lib/OnItemSelectedListener", DoNotGenerateAcw=true)]
	internal partial class IOnItemSelectedListenerInvoker : global::Java.Lang.Object, IOnItemSelectedListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("me/valdatec/lib/OnItemSelectedListener", typeof (IOnItemSelectedListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IOnItemSelectedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnItemSelectedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The check is made against the interface class from _members, while later calls use
			// the object's own class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'me.valdatec.lib.OnItemSelectedListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The global class reference is deleted and then zeroed, so a second Dispose does not
			// delete it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnItemSelectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onItemSelect_I;
#pragma warning disable 0169
		static Delegate GetOnItemSelect_IHandler ()
		{
			if (cb_onItemSelect_I == null)
				cb_onItemSelect_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_OnItemSelect_I);
			return cb_onItemSelect_I;
		}

		static bool n_OnItemSelect_I (IntPtr jnienv, IntPtr native__this, int pos)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ME.Valdatec.Lib.IOnItemSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The listener's boolean result is returned to the Java caller unchanged.
			return __this.OnItemSelect (pos);
		}
#pragma warning restore 0169

		IntPtr id_onItemSelect_I;
		public unsafe bool OnItemSelect (int pos)
		{
			if (id_onItemSelect_I == IntPtr.Zero)
				id_onItemSelect_I = JNIEnv.GetMethodID (class_ref, "onItemSelect", "(I)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (pos);
			// CallBooleanMethod matches "(I)Z": one int argument and a boolean result.
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onItemSelect_I, __args);
		}
	}
}
