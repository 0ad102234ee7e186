/*
 * Lets .NET code and Java code exchange a time-selection callback that carries an hour and a
 * minute as two ints. IOnTimeSelectedListener declares the callback.
 * IOnTimeSelectedListenerInvoker wraps a Java object that implements the Java interface, so that
 * managed calls reach it through JNI. IOnTimeSelectedListenerImplementor is a managed object with
 * a Java peer, and it turns each Java callback into a raise of its Handler delegate with
 * TimeSelectedEventArgs. When Java calls a managed implementation, the call enters through
 * n_OnTimeSelected_II, which finds the managed object and forwards both values.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;

namespace Velvolia.SwitchDateTime.Times
{
    public partial class SwitchTimePicker
    {

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/interface[@name='SwitchTimePicker.OnTimeSelectedListener']"
        [Register("com/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener", "", "Velvolia.SwitchDateTime.Times.SwitchTimePicker/IOnTimeSelectedListenerInvoker")]
        public partial interface IOnTimeSelectedListener : IJavaObject, IDisposable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/interface[@name='SwitchTimePicker.OnTimeSelectedListener']/method[@name='onTimeSelected' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
            [Register("onTimeSelected", "(II)V", "GetOnTimeSelected_IIHandler:Velvolia.SwitchDateTime.Times.SwitchTimePicker/IOnTimeSelectedListenerInvoker, AndroidSwitchDateTimePicker")]
            void OnTimeSelected(int hourOfDay, int minute);

        }

        /// <summary>
        /// Wraps a Java object whose only known type is the listener interface. The interface's
        /// Register attribute names this type, so the runtime uses it when a Java listener reaches
        /// managed code.
        /// </summary>
        [global::Android.Runtime.Register("com/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener", DoNotGenerateAcw=true)]
        internal class IOnTimeSelectedListenerInvoker : global::Java.Lang.Object, IOnTimeSelectedListener
        {

            /// <summary>
            /// Holds the JNI peer data for the Java interface type. It is declared with new so that
            /// it hides the base class member of the same name.
            /// </summary>
            internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener", typeof (IOnTimeSelectedListenerInvoker));

                    /// <summary>
                    /// Global reference to the runtime class of the wrapped object, not to the
                    /// interface. The constructor sets it, Dispose releases it, and OnTimeSelected
                    /// looks up its method ID on this class.
                    /// </summary>
                    IntPtr class_ref;
            
            /// <summary>
            /// Class handle of the interface itself, which Validate uses for the instance check.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members;
                }
            }

            /// <summary>
            /// Returns the wrapped object's own class rather than the interface class.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get {
                    return class_ref;
                }
            }

            protected override global::System.Type ThresholdType {
                get {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Returns a managed wrapper for a raw handle. The transfer argument decides whether
            /// the wrapper takes ownership of that reference.
            /// </summary>
            public static IOnTimeSelectedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnTimeSelectedListener> (handle, transfer);
            }

                    /// <summary>
                    /// Runs inside the base constructor call, so a handle whose object does not
                    /// implement the interface throws InvalidCastException before any wrapper state
                    /// exists.
                    /// </summary>
                    static IntPtr Validate (IntPtr handle)
                    {
                        if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                            throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                    JNIEnv.GetClassNameFromInstance (handle), "com.velvolia.switchdatetime.time.SwitchTimePicker.OnTimeSelectedListener"));
                        return handle;
                    }

            /// <summary>
            /// Deletes the global class reference and then zeroes it, so a repeated Dispose skips
            /// the delete instead of freeing the reference twice.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

                    /// <summary>
                    /// GetObjectClass returns a local reference that is valid only within the
                    /// current native frame. The constructor promotes it to a global reference for
                    /// later calls and then deletes the local one.
                    /// </summary>
                    public IOnTimeSelectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
                    {
                        IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                        this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                        JNIEnv.DeleteLocalRef (local_ref);
                    }

            /// <summary>
            /// Cached native-callback delegate, created on first request and reused afterwards.
            /// </summary>
            static Delegate cb_onTimeSelected_II;
#pragma warning disable 0169
            /// <summary>
            /// The interface method's Register attribute names this method. It is called when
            /// native methods are bound for a managed implementation, and the null check ensures
            /// the delegate is built once.
            /// </summary>
            static Delegate GetOnTimeSelected_IIHandler ()
            {
                if (cb_onTimeSelected_II == null)
                    cb_onTimeSelected_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnTimeSelected_II);
                return cb_onTimeSelected_II;
            }

            /// <summary>
            /// Entry point for Java calls. It resolves the managed object behind native__this
            /// without taking ownership of the caller's reference, then passes hour and minute
            /// through unchanged.
            /// </summary>
            static void n_OnTimeSelected_II (IntPtr jnienv, IntPtr native__this, int hourOfDay, int minute)
            {
                global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnTimeSelected (hourOfDay, minute);
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID, looked up lazily on class_ref at the first call and reused afterwards.
            /// </summary>
            IntPtr id_onTimeSelected_II;
            public unsafe void OnTimeSelected (int hourOfDay, int minute)
            {
                if (id_onTimeSelected_II == IntPtr.Zero)
                    id_onTimeSelected_II = JNIEnv.GetMethodID (class_ref, "onTimeSelected", "(II)V");
                // The argument order must match the (II)V signature. For example,
                // OnTimeSelected(14, 30) places 14 in slot 0 and 30 in slot 1.
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (hourOfDay);
                __args [1] = new JValue (minute);
                JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onTimeSelected_II, __args);
            }

        }
        [global::Android.Runtime.Register ("mono/com/velvolia/switchdatetime/time/SwitchTimePicker_OnTimeSelectedListenerImplementor")]
        internal sealed partial class IOnTimeSelectedListenerImplementor : global::Java.Lang.Object, IOnTimeSelectedListener
        {

            /// <summary>
            /// Object reported as the sender on every Handler call. SwitchTimePicker passes itself
            /// here.
            /// </summary>
            object sender;

            /// <summary>
            /// Creates the Java counterpart in two steps. StartCreateInstance allocates the object
            /// and returns a local reference, which the base takes over through TransferLocalRef.
            /// </summary>
            public IOnTimeSelectedListenerImplementor (object sender) : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/velvolia/switchdatetime/time/SwitchTimePicker_OnTimeSelectedListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
            {
                // Runs the Java no-argument constructor on the handle that is now bound to this
                // object.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
                this.sender = sender;
            }

            #pragma warning disable 0169, 0649
            /// <summary>
            /// Multicast delegate that SwitchTimePicker's TimeSet event adds handlers to and
            /// removes them from.
            /// </summary>
            public global::System.EventHandler<Velvolia.SwitchDateTime.Times.SwitchTimePicker.TimeSelectedEventArgs> Handler;
            #pragma warning restore 0169, 0649

            /// <summary>
            /// Copies Handler to a local first, so a removal between the null check and the call
            /// cannot turn it null. When no handler is attached, nothing happens. Each call creates
            /// a fresh TimeSelectedEventArgs.
            /// </summary>
            public void OnTimeSelected (int hourOfDay, int minute)
            {
                var __h = Handler;
                if (__h != null)
                    __h (sender, new Velvolia.SwitchDateTime.Times.SwitchTimePicker.TimeSelectedEventArgs (hourOfDay, minute));
            }

            /// <summary>
            /// TimeSet's remove accessor uses this test to detect that the last handler is gone,
            /// and then it clears the Java listener.
            /// </summary>
            internal static bool __IsEmpty (IOnTimeSelectedListenerImplementor value)
            {
                return value.Handler == null;
            }
        }

    }
}
