/*
 * Binds the Java two-button click-listener interface and gives it two managed bridges. The invoker
 * wraps a Java object that implements the interface so managed code can call it: each method ID is
 * looked up on first use against the object's runtime class, and the call then goes through JNI.
 * The static n_ methods run in the other direction: Java calls them through registered delegates,
 * and they find the managed peer and forward the Date. The implementor is a Java-visible object
 * that turns both callbacks into .NET events raised with a stored sender; the dialog's event
 * accessors create it.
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
		/// The third Register argument names the invoker type, which the runtime uses to wrap a
		/// Java object of otherwise unknown class as this interface.
		/// </summary>
		[Register ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonClickListener", "", "Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment/IOnButtonClickListenerInvoker")]
		public interface IOnButtonClickListener : IJavaObject, IDisposable {
			
			/// <summary>
			/// The handler string names the static method, and its assembly, that supplies the
			/// native callback delegate when a managed class implements this method.
			/// </summary>
			[Register ("onNegativeButtonClick", "(Ljava/util/Date;)V", "GetOnNegativeButtonClick_Ljava_util_Date_Handler:Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment/IOnButtonClickListenerInvoker, AndroidSwitchDateTimePicker")]
			void OnNegativeButtonClick (global::Java.Util.Date date);

			[Register ("onPositiveButtonClick", "(Ljava/util/Date;)V", "GetOnPositiveButtonClick_Ljava_util_Date_Handler:Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment/IOnButtonClickListenerInvoker, AndroidSwitchDateTimePicker")]
			void OnPositiveButtonClick (global::Java.Util.Date date);
		}

		[global::Android.Runtime.Register ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonClickListener", DoNotGenerateAcw=true)]
		internal class IOnButtonClickListenerInvoker : global::Java.Lang.Object, IOnButtonClickListener {

			/// <summary>
			/// Global reference to the wrapped object's actual Java class, owned by this invoker
			/// and released in Dispose; method IDs are resolved against it.
			/// </summary>
			nint class_ref;

			/// <summary>
			/// Handle of the interface class itself, used by Validate to check incoming objects.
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

			static readonly JniPeerMembers _members = new JniPeerMembers ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonClickListener", typeof (IOnButtonClickListenerInvoker));

			public static new IOnButtonClickListener GetObject (global::System.IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, so an object that does not implement the
			/// Java interface is rejected with InvalidCastException before any wrapper holds its
			/// handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.velvolia.switchdatetime.SwitchDateTimeDialogFragment.OnButtonClickListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference and zeroes it, so a repeated Dispose does not delete it
			/// twice; the base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnButtonClickListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that would not outlive the current JNI
				// frame, so it is promoted to a global one and the local copy freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached callback delegate, built the first time the runtime asks for it and reused
			/// afterwards.
			/// </summary>
			static Delegate cb_onNegativeButtonClick_Ljava_util_Date_;
#pragma warning disable 0169
			static Delegate GetOnNegativeButtonClick_Ljava_util_Date_Handler ()
			{
				if (cb_onNegativeButtonClick_Ljava_util_Date_ == null)
					cb_onNegativeButtonClick_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNegativeButtonClick_Ljava_util_Date_);
				return cb_onNegativeButtonClick_Ljava_util_Date_;
			}

			/// <summary>
			/// Called from Java when a managed implementation's onNegativeButtonClick runs;
			/// DoNotTransfer leaves both references owned by the calling JNI frame.
			/// </summary>
			static void n_OnNegativeButtonClick_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
			{
				global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
				__this.OnNegativeButtonClick (date);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker; zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onNegativeButtonClick_Ljava_util_Date_;
			public unsafe void OnNegativeButtonClick (global::Java.Util.Date date)
			{
				if (id_onNegativeButtonClick_Ljava_util_Date_ == IntPtr.Zero)
					id_onNegativeButtonClick_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "onNegativeButtonClick", "(Ljava/util/Date;)V");
				JValue* __args = stackalloc JValue [1];
				// A null date reaches Java as a null reference instead of causing a failure here.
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
				// Same bridge as for the negative button: it resolves the peer and date without
				// taking ownership, then calls the managed method.
				global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
				__this.OnPositiveButtonClick (date);
			}
#pragma warning restore 0169

			/// <summary>
			/// Looked up lazily against class_ref, like the negative-button ID.
			/// </summary>
			IntPtr id_onPositiveButtonClick_Ljava_util_Date_;
			public unsafe void OnPositiveButtonClick (global::Java.Util.Date date)
			{
				if (id_onPositiveButtonClick_Ljava_util_Date_ == IntPtr.Zero)
					id_onPositiveButtonClick_Ljava_util_Date_ = JNIEnv.GetMethodID (class_ref, "onPositiveButtonClick", "(Ljava/util/Date;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (date == null ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
				// Calls the Java object's own onPositiveButtonClick, so the Java implementation
				// decides what the press does.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPositiveButtonClick_Ljava_util_Date_, __args);
			}

		}

		/// <summary>
		/// Registered under its own Java class name so an instance can be handed to Java as a real
		/// listener object.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/velvolia/switchdatetime/SwitchDateTimeDialogFragment_OnButtonClickListenerImplementor")]
		internal sealed class IOnButtonClickListenerImplementor
			: global::Java.Lang.Object, global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener
		{

			/// <summary>
			/// Object passed as the sender of every event raised here; the dialog passes itself
			/// when it creates the implementor.
			/// </summary>
			object sender;
			public global::System.EventHandler<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.NegativeButtonClickEventArgs> OnNegativeButtonClickHandler;
			public global::System.EventHandler<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.PositiveButtonClickEventArgs> OnPositiveButtonClickHandler;

			/// <summary>
			/// StartCreateInstance gives the base constructor a handle for the new Java peer, and
			/// FinishCreateInstance then completes its no-argument Java construction on that
			/// handle.
			/// </summary>
			public IOnButtonClickListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/velvolia/switchdatetime/SwitchDateTimeDialogFragment_OnButtonClickListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnNegativeButtonClick (global::Java.Util.Date date)
			{
				// Copies the handler to a local before the null check, so a handler removed
				// between the check and the call cannot cause a null invocation.
				var __h = OnNegativeButtonClickHandler;
				if (__h != null)
					__h (sender, new global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.NegativeButtonClickEventArgs (date));
			}

			public void OnPositiveButtonClick (global::Java.Util.Date date)
			{
				var __h = OnPositiveButtonClickHandler;
				// With no positive handler attached, the press is dropped silently.
				if (__h != null)
					__h (sender, new global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.PositiveButtonClickEventArgs (date));
			}

			/// <summary>
			/// Used by the dialog's event remove accessors: once both handlers are gone, the
			/// listener is cleared from the dialog.
			/// </summary>
			internal static bool __IsEmpty (IOnButtonClickListenerImplementor value)
			{
				return value.OnNegativeButtonClickHandler == null && value.OnPositiveButtonClickHandler == null;
			}
		}
	}
}
