/*
 * Binds a Java radial picker layout, a FrameLayout subclass, and its value-selected listener
 * interface to managed code through JNI. Calls cross in two directions. When Java calls
 * onValueSelected on a managed listener, the handler factory named in the Register attribute
 * supplies a cached delegate, and its static callback finds the managed peer and forwards the
 * call. When managed code holds a Java listener, the invoker checks the handle and caches a global
 * class reference. It then calls the Java method through a lazily looked-up method ID. The layout
 * class itself only exposes its peer members and a handle-wrapping constructor.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Velvolia.SwitchDateTime.Times
{

    // Metadata.xml XPath class reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='RadialPickerLayout']"
    [Register("com/velvolia/switchdatetime/time/RadialPickerLayout", DoNotGenerateAcw = true)]
    public partial class RadialPickerLayout : global::Android.Widget.FrameLayout
    {

        // Metadata.xml XPath interface reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/interface[@name='RadialPickerLayout.OnValueSelectedListener']"
        [Register("com/velvolia/switchdatetime/time/RadialPickerLayout$OnValueSelectedListener", "", "Velvolia.SwitchDateTime.Times.RadialPickerLayout/IOnValueSelectedListenerInvoker")]
        public partial interface IOnValueSelectedListener : IJavaObject, IDisposable
        {

            // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/interface[@name='RadialPickerLayout.OnValueSelectedListener']/method[@name='onValueSelected' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
            [Register("onValueSelected", "(IIZ)V", "GetOnValueSelected_IIZHandler:Velvolia.SwitchDateTime.Times.RadialPickerLayout/IOnValueSelectedListenerInvoker, AndroidSwitchDateTimePicker")]
            void OnValueSelected(int pickerIndex, int newValue, bool autoAdvance);

        }

        /// <summary>
        /// Wraps a Java object that implements the listener so that managed code can call it
        /// through the interface.
        /// </summary>
        [global::Android.Runtime.Register("com/velvolia/switchdatetime/time/RadialPickerLayout$OnValueSelectedListener", DoNotGenerateAcw=true)]
        internal class IOnValueSelectedListenerInvoker : global::Java.Lang.Object, IOnValueSelectedListener
        {

            internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/velvolia/switchdatetime/time/RadialPickerLayout$OnValueSelectedListener", typeof (IOnValueSelectedListenerInvoker));

            /// <summary>
            /// Global reference to the wrapped object's own runtime class. The constructor takes it
            /// and Dispose releases it, and both ThresholdClass and the method-ID lookup depend on
            /// it.
            /// </summary>
            IntPtr class_ref;

            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            public static new IOnValueSelectedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<IOnValueSelectedListener> (handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor call, before the handle is stored, so a handle
            /// whose object does not implement the interface throws InvalidCastException instead of
            /// becoming a peer.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.velvolia.switchdatetime.time.RadialPickerLayout.OnValueSelectedListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the class reference and then zeroes it, so a second Dispose skips the
            /// delete, before the base releases the object handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            public IOnValueSelectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference that would not outlive the current JNI
                // frame, so it is promoted to a global one and the local copy is deleted right
                // away.
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                this.class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate cb_onValueSelected_IIZ;
#pragma warning disable 0169
            /// <summary>
            /// The runtime calls this handler factory to obtain the native callback; the delegate
            /// is built on first use and reused after that.
            /// </summary>
            static Delegate GetOnValueSelected_IIZHandler ()
            {
                if (cb_onValueSelected_IIZ == null)
                    cb_onValueSelected_IIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, bool>) n_OnValueSelected_IIZ);
                return cb_onValueSelected_IIZ;
            }

            /// <summary>
            /// Entry point for calls arriving from Java. It resolves the managed object behind
            /// native__this without taking ownership of that reference, then passes the three
            /// arguments through unchanged.
            /// </summary>
            static void n_OnValueSelected_IIZ (IntPtr jnienv, IntPtr native__this, int pickerIndex, int newValue, bool autoAdvance)
            {
                global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Times.RadialPickerLayout.IOnValueSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnValueSelected (pickerIndex, newValue, autoAdvance);
            }
#pragma warning restore 0169

            IntPtr id_onValueSelected_IIZ;
            public unsafe void OnValueSelected (int pickerIndex, int newValue, bool autoAdvance)
            {
                // The method ID is looked up against class_ref on the first call and cached per
                // instance, so later calls skip the lookup.
                if (id_onValueSelected_IIZ == IntPtr.Zero)
                    id_onValueSelected_IIZ = JNIEnv.GetMethodID (class_ref, "onValueSelected", "(IIZ)V");
                // The arguments are filled in the order of the (IIZ)V signature, two ints and then
                // a boolean, and must stay in that order.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (pickerIndex);
                __args [1] = new JValue (newValue);
                __args [2] = new JValue (autoAdvance);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onValueSelected_IIZ, __args);
            }

        }

        /// <summary>
        /// Peer members for the layout's Java class; the overrides below use them to tell the
        /// runtime which Java type and managed type belong to this peer.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/velvolia/switchdatetime/time/RadialPickerLayout", typeof(RadialPickerLayout));

        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java instance; transfer tells the peer whether it takes over the given
        /// reference.
        /// </summary>
        protected RadialPickerLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
