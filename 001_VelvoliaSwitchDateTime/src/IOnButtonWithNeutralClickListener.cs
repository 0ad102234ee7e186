/*
 * Binds the Java three-button listener interface, which extends the two-button one with a neutral
 * callback, and supplies its invoker. The invoker wraps a Java object that implements the
 * interface. Managed calls to any of its three methods look up the Java method ID on first use,
 * against the object's runtime class, and call it through JNI. In the other direction, the static
 * n_ methods receive Java calls meant for a managed implementation, find the managed peer and
 * forward the Date.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Util;

namespace Velvolia.SwitchDateTime
{
	public partial class SwitchDateTimeDialogFragment
	{
		/// <summary>
		/// Because it extends IOnButtonClickListener, an implementation can also be passed to the
		/// dialog's SetOnButtonClickListener.
		/// </summary>
		[Register ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonWithNeutralClickListener", "", "Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment/IOnButtonWithNeutralClickListenerInvoker")]
		public interface IOnButtonWithNeutralClickListener : IJavaObject, IDisposable, SwitchDateTimeDialogFragment.IOnButtonClickListener {
			
			/// <summary>
			/// The named handler lives in this file's invoker, which is the class that registers
			/// the neutral callback.
			/// </summary>
			[Register ("onNeutralButtonClick", "(Ljava/util/Date;)V", "GetOnNeutralButtonClick_Ljava_util_Date_Handler:Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment/IOnButtonWithNeutralClickListenerInvoker, AndroidSwitchDateTimePicker")]
			void OnNeutralButtonClick (global::Java.Util.Date date);
		}

		[global::Android.Runtime.Register ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonWithNeutralClickListener", DoNotGenerateAcw=true)]
		internal class IOnButtonWithNeutralClickListenerInvoker : global::Java.Lang.Object, IOnButtonWithNeutralClickListener {

			/// <summary>
			/// Owned global reference to the wrapped object's runtime class; every method ID in
			/// this invoker is resolved against it, and Dispose releases it.
			/// </summary>
			nint class_ref;

			/// <summary>
			/// Handle of the three-button interface class, against which Validate checks objects.
			/// </summary>
			static nint java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override nint ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			static readonly JniPeerMembers _members = new JniPeerMembers ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonWithNeutralClickListener", typeof (IOnButtonWithNeutralClickListenerInvoker));

			public static new IOnButtonWithNeutralClickListener GetObject (global::System.IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonWithNeutralClickListener> (handle, transfer);
			}

			/// <summary>
			/// Checks against the three-button interface, so an object that only implements the
			/// two-button listener is rejected with InvalidCastException.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.velvolia.switchdatetime.SwitchDateTimeDialogFragment.OnButtonWithNeutralClickListener"));
				return handle;
			}

			/// <summary>
			/// Zeroing the field after deletion keeps a second Dispose from deleting the global
			/// reference again before the base releases the object.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnButtonWithNeutralClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class reference is made global because the local one from GetObjectClass
				// would become invalid after the current JNI frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Built on the first request and reused, so the runtime always gets the same callback
			/// delegate.
			/// </summary>
			static Delegate cb_onNeutralButtonClick_Ljava_util_Date_;
#pragma warning disable 0169
			static Delegate GetOnNeutralButtonClick_Ljava_util_Date_Handler ()
			{
				if (cb_onNeutralButtonClick_Ljava_util_Date_ == null)
					cb_onNeutralButtonClick_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNeutralButtonClick_Ljava_util_Date_);
				return cb_onNeutralButtonClick_Ljava_util_Date_;
			}

			/// <summary>
			/// Java calls this for a managed implementation's onNeutralButtonClick; the peer is
			/// cast to the three-button interface, so only such implementations can be reached this
			/// way.
			/// </summary>
			static void n_OnNeutralButtonClick_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
			{
				global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonWithNeutralClickListener __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonWithNeutralClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
				__this.OnNeutralButtonClick (date);
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first OnNeutralButtonClick call resolves it.
			/// </summary>
			IntPtr id_onNeutralButtonClick_Ljava_util_Date_;
			public unsafe void OnNeutralButtonClick (global::Java.Util.Date date)
			{
				if (id_onNeutralButtonClick_Ljava_util_Date_ == IntPtr.Zero)
					id_onNeutralButtonClick_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "onNeutralButtonClick", "(Ljava/util/Date;)V");
				JValue* __args = stackalloc JValue [1];
				// A null date is sent as a null Java reference.
				__args [0] = new JValue (date == null ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onNeutralButtonClick_Ljava_util_Date_, __args);
			}

			/// <summary>
			/// The inherited callbacks get their own delegates and method IDs in this invoker,
			/// separate from the two-button invoker's, because the bridges here resolve the peer as
			/// the three-button interface.
			/// </summary>
			static Delegate cb_onNegativeButtonClick_Ljava_util_Date_;
#pragma warning disable 0169
			static Delegate GetOnNegativeButtonClick_Ljava_util_Date_Handler ()
			{
				if (cb_onNegativeButtonClick_Ljava_util_Date_ == null)
					cb_onNegativeButtonClick_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNegativeButtonClick_Ljava_util_Date_);
				return cb_onNegativeButtonClick_Ljava_util_Date_;
			}

			static void n_OnNegativeButtonClick_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
			{
				// Resolves peer and date without taking ownership; the references stay with the
				// calling JNI frame.
				global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonWithNeutralClickListener __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonWithNeutralClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
				__this.OnNegativeButtonClick (date);
			}
#pragma warning restore 0169

			IntPtr id_onNegativeButtonClick_Ljava_util_Date_;
			/// <summary>
			/// Forwards to the Java object's onNegativeButtonClick through the ID cached on first
			/// use.
			/// </summary>
			public unsafe void OnNegativeButtonClick (global::Java.Util.Date date)
			{
				if (id_onNegativeButtonClick_Ljava_util_Date_ == IntPtr.Zero)
					id_onNegativeButtonClick_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "onNegativeButtonClick", "(Ljava/util/Date;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (date == null ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onNegativeButtonClick_Ljava_util_Date_, __args);
			}

			static Delegate cb_onPositiveButtonClick_Ljava_util_Date_;
#pragma warning disable 0169
			static Delegate GetOnPositiveButtonClick_Ljava_util_Date_Handler ()
			{
				if (cb_onPositiveButtonClick_Ljava_util_Date_ == null)
					cb_onPositiveButtonClick_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPositiveButtonClick_Ljava_util_Date_);
				return cb_onPositiveButtonClick_Ljava_util_Date_;
			}

			static void n_OnPositiveButtonClick_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
			{
				// Mirrors the negative-button bridge for the positive button.
				global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonWithNeutralClickListener __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonWithNeutralClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
				__this.OnPositiveButtonClick (date);
			}
#pragma warning restore 0169

			IntPtr id_onPositiveButtonClick_Ljava_util_Date_;
			/// <summary>
			/// Looked up lazily against the runtime class, then reused for later presses.
			/// </summary>
			public unsafe void OnPositiveButtonClick (global::Java.Util.Date date)
			{
				if (id_onPositiveButtonClick_Ljava_util_Date_ == IntPtr.Zero)
					id_onPositiveButtonClick_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "onPositiveButtonClick", "(Ljava/util/Date;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (date == null ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPositiveButtonClick_Ljava_util_Date_, __args);
			}

		}
	}
}
