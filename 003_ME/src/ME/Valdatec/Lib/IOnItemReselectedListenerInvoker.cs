/*
 * Lets managed code hold and call a Java object that implements
 * me.valdatec.lib.OnItemReselectedListener through JNI. Wrapping a handle first checks its Java
 * type, then keeps a global reference to the object's class, which Dispose releases.
 * OnItemReselect forwards a position to the Java onItemReselect(int). In the other direction,
 * n_OnItemReselect_I, handed out as a cached delegate, routes a call from Java to the managed
 * listener for that handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ME.Valdatec.Lib {
	[global::Android.Runtime.Register ("me/valdatec/lib/OnItemReselectedListener", DoNotGenerateAcw=true)]
	internal partial class IOnItemReselectedListenerInvoker : global::Java.Lang.Object, IOnItemReselectedListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("me/valdatec/lib/OnItemReselectedListener", typeof (IOnItemReselectedListenerInvoker));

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
			// The threshold class here is this object's own runtime class (class_ref), so it reads
			// zero after Dispose.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static IOnItemReselectedListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnItemReselectedListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Validate runs before the base constructor. A handle whose object does not implement
			// the Java interface therefore throws InvalidCastException, and no wrapper is built.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'me.valdatec.lib.OnItemReselectedListener'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnItemReselectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one and deleted right away. That
			// way class_ref stays usable on later calls and no local reference is left behind.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onItemReselect_I;
#pragma warning disable 0169
		static Delegate GetOnItemReselect_IHandler ()
		{
			if (cb_onItemReselect_I == null)
				cb_onItemReselect_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnItemReselect_I);
			return cb_onItemReselect_I;
		}

		static void n_OnItemReselect_I (IntPtr jnienv, IntPtr native__this, int pos)
		{
			// DoNotTransfer means the Java caller keeps ownership of native__this.
			var __this = global::Java.Lang.Object.GetObject<global::ME.Valdatec.Lib.IOnItemReselectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnItemReselect (pos);
		}
#pragma warning restore 0169

		IntPtr id_onItemReselect_I;
		public unsafe void OnItemReselect (int pos)
		{
			// The method ID is looked up once per instance against class_ref and then cached.
			// "(I)V" means one int argument and no return value.
			if (id_onItemReselect_I == IntPtr.Zero)
				id_onItemReselect_I = JNIEnv.GetMethodID (class_ref, "onItemReselect", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (pos);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onItemReselect_I, __args);
		}
	}
}
