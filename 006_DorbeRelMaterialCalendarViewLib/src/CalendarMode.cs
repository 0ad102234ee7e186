/*
 * Wraps a Java enum with two constants, exposed as the static properties `Months` and `Weeks`.
 * Each property reads the matching Java static field through `_members` and wraps it as a managed
 * object. `ValueOf` and `Values` call the enum's static methods, and `ValueOf` converts the
 * managed string to a Java string for the call.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace DorbeRel.MaterialCalendarViewLib
{
    [global::Android.Runtime.Register ("com/dorberel/materialcalendarview/CalendarMode", DoNotGenerateAcw=true)]
    public sealed class CalendarMode : global::Java.Lang.Enum {
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorberel/materialcalendarview/CalendarMode", typeof (CalendarMode));

        /// <summary>
        /// Every read performs a JNI field lookup and wraps the result; the value is not stored on
        /// the managed side.
        /// </summary>
        [global::Android.Runtime.Register ("MONTHS")]
        public static global::DorbeRel.MaterialCalendarViewLib.CalendarMode Months {
            get {
                return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarMode> (_members.StaticFields.GetObjectValue ("MONTHS.Lcom/dorberel/materialcalendarview/CalendarMode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("WEEKS")]
        public static global::DorbeRel.MaterialCalendarViewLib.CalendarMode Weeks {
            get {
                return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarMode> (_members.StaticFields.GetObjectValue ("WEEKS.Lcom/dorberel/materialcalendarview/CalendarMode;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the bound Java class handle and managed type, taken from the same `_members`
        /// table.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping enum references returned from Java; `transfer` controls ownership of
        /// that reference.
        /// </summary>
        internal CalendarMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/dorberel/materialcalendarview/CalendarMode;", "")]
        public static unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarMode ValueOf (string name)
        {
            const string __id = "valueOf.(Ljava/lang/String;)Lcom/dorberel/materialcalendarview/CalendarMode;";
            // Creates a Java string holding a local reference. That reference must be released
            // after the call.
            var native_name = JNIEnv.NewString (name);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Runs even if the call throws, so the local reference to the name string is
                // always freed.
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        [global::Android.Runtime.Register ("values", "()[Lcom/dorberel/materialcalendarview/CalendarMode;", "")]
        public static unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarMode[] Values ()
        {
            const string __id = "values.()[Lcom/dorberel/materialcalendarview/CalendarMode;";
            try {
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // Converts the returned Java array into a managed array of wrappers;
                // `TransferLocalRef` hands the array reference to the conversion so it is freed
                // there.
                return (global::DorbeRel.MaterialCalendarViewLib.CalendarMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::DorbeRel.MaterialCalendarViewLib.CalendarMode));
            } finally {
            }
        }

    }
}
