/*
 * Wraps a Java calendar-day object so managed code can use it through JNI. Every member forwards
 * to the Java side through the shared `_members` table, which looks up constructors, methods and
 * fields by name and JNI signature. Constructors create the Java object and attach its handle to
 * this wrapper. Getters and instance methods call the Java method on that handle and wrap any
 * returned reference as a managed object that takes ownership of the local reference. Static
 * factories (`From`, `Today`) return wrapped instances, and the `IParcelable` members
 * (`WriteToParcel`, the `Parcel` constructor and `Creator`) let instances be written to and
 * restored from a `Parcel`.
 */
using System;
using Android.Runtime;
using Android.OS;
using Java.Interop;
using Java.Util;
namespace DorbeRel.MaterialCalendarViewLib
{
    /// <summary>
    /// Binds this managed type to the named Java class. `DoNotGenerateAcw` means no Java-side
    /// wrapper class is emitted for it, so it only wraps the existing Java class.
    /// </summary>
    [global::Android.Runtime.Register ("com/dorberel/materialcalendarview/CalendarDay", DoNotGenerateAcw=true)]
    public sealed class CalendarDay : global::Java.Lang.Object, global::Android.OS.IParcelable {
        /// <summary>
        /// Single lookup table, keyed by the Java class name, that every constructor, method and
        /// static-field access in this type goes through. The string keys passed to it must match
        /// the Java names and signatures exactly, or the lookup fails at run time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorberel/materialcalendarview/CalendarDay", typeof (CalendarDay));

        /// <summary>
        /// Exposes the Java static `CREATOR` field that Android uses to rebuild instances from a
        /// `Parcel`.
        /// </summary>
        [global::Android.Runtime.Register ("CREATOR")]
        public static global::Android.OS.IParcelableCreator Creator {
            get {
                // Reads the static field on every access and wraps the returned local reference.
                // `TransferLocalRef` hands that reference to the wrapper, so it must not be freed
                // here as well.
                return global::Java.Lang.Object.GetObject<global::Android.OS.IParcelableCreator> (_members.StaticFields.GetObjectValue ("CREATOR.Landroid/os/Parcelable$Creator;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI handle of the Java class, taken from the same `_members` table.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the base class this type's member table, so inherited calls resolve against the
        /// right Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the Java class handle and managed type that this wrapper binds, for use by the
        /// base object's dispatch logic.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference without creating a new Java object. `transfer` says
        /// whether the wrapper takes over that reference; the `GetObject` calls in this type use
        /// this path.
        /// </summary>
        internal CalendarDay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        [global::System.Obsolete ("deprecated")]
        public unsafe CalendarDay () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // `Handle` is already set when the Java object exists before this managed wrapper is
            // constructed. In that case, creating a second Java object is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // Allocates the Java object first, then attaches its handle, then runs the Java
            // constructor. The handle must be set before `FinishCreateInstance`, because that call
            // runs the constructor on this wrapper.
            var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        [global::Android.Runtime.Register (".ctor", "(Ljava/util/Calendar;)V", "")]
        [global::System.Obsolete ("deprecated")]
        public unsafe CalendarDay (global::Java.Util.Calendar calendar) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null `calendar` is passed as a JNI null reference (`IntPtr.Zero`); how it is
            // handled is up to the Java constructor.
            __args [0] = new JniArgumentValue ((calendar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) calendar).Handle);
            var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Calendar;)V", GetType (), __args);
            SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Calendar;)V", this, __args);
        }

        [global::Android.Runtime.Register (".ctor", "(III)V", "")]
        [global::System.Obsolete ("deprecated")]
        public unsafe CalendarDay (int year, int month, int day) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // The year, month and day are passed unchanged as Java ints; the managed side does no
            // range checking.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (year);
            __args [1] = new JniArgumentValue (month);
            __args [2] = new JniArgumentValue (day);
            var __id = _members.InstanceMethods.StartCreateInstance ("(III)V", GetType (), __args);
            SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(III)V", this, __args);
        }

        [global::Android.Runtime.Register (".ctor", "(Landroid/os/Parcel;)V", "")]
        public unsafe CalendarDay (global::Android.OS.Parcel source) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Restores an instance from a `Parcel` and is the counterpart of `WriteToParcel`. The
            // data must be read in the order it was written.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
            var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/os/Parcel;)V", GetType (), __args);
            SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/os/Parcel;)V", this, __args);
        }

        public unsafe global::Java.Util.Calendar Calendar {
            [global::Android.Runtime.Register ("getCalendar", "()Ljava/util/Calendar;", "GetGetCalendarHandler")]
            get {
                // Each access makes a JNI call; nothing is cached on the managed side.
                const string __id = "getCalendar.()Ljava/util/Calendar;";
                try {
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                    // A null Java result yields null here; otherwise the returned local reference
                    // is owned by the resulting wrapper.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public unsafe global::Java.Util.Date Date {
            [global::Android.Runtime.Register ("getDate", "()Ljava/util/Date;", "GetGetDateHandler")]
            get {
                const string __id = "getDate.()Ljava/util/Date;";
                try {
                    var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                    // Same pattern as `Calendar`: one JNI call per access, with the returned
                    // `Date` reference wrapped and owned by the result.
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        public unsafe int Day {
            [global::Android.Runtime.Register ("getDay", "()I", "GetGetDayHandler")]
            get {
                const string __id = "getDay.()I";
                try {
                    // Primitive ints come back directly from JNI, so there is no wrapping or
                    // reference ownership to manage. `Month` and `Year` below work the same way.
                    return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                } finally {
                }
            }
        }

        public unsafe int Month {
            [global::Android.Runtime.Register ("getMonth", "()I", "GetGetMonthHandler")]
            get {
                const string __id = "getMonth.()I";
                try {
                    return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                } finally {
                }
            }
        }

        public unsafe int Year {
            [global::Android.Runtime.Register ("getYear", "()I", "GetGetYearHandler")]
            get {
                const string __id = "getYear.()I";
                try {
                    return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                } finally {
                }
            }
        }

        [global::Android.Runtime.Register ("copyTo", "(Ljava/util/Calendar;)V", "")]
        public unsafe void CopyTo (global::Java.Util.Calendar calendar)
        {
            // Fills the caller's `Calendar` rather than returning a new one, so the caller keeps
            // ownership of the object being written to.
            const string __id = "copyTo.(Ljava/util/Calendar;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((calendar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) calendar).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("describeContents", "()I", "")]
        public unsafe int DescribeContents ()
        {
            // Part of `IParcelable`; the returned value comes straight from the Java
            // implementation.
            const string __id = "describeContents.()I";
            try {
                return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("from", "(III)Lcom/dorberel/materialcalendarview/CalendarDay;", "")]
        public static unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarDay From (int year, int month, int day)
        {
            // Static factories are invoked on the class through `StaticMethods`, with no instance
            // handle. Every `From` overload and `Today` return a wrapper over the Java result.
            const string __id = "from.(III)Lcom/dorberel/materialcalendarview/CalendarDay;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (year);
                __args [1] = new JniArgumentValue (month);
                __args [2] = new JniArgumentValue (day);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("from", "(Ljava/util/Calendar;)Lcom/dorberel/materialcalendarview/CalendarDay;", "")]
        public static unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarDay From (global::Java.Util.Calendar calendar)
        {
            const string __id = "from.(Ljava/util/Calendar;)Lcom/dorberel/materialcalendarview/CalendarDay;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null `calendar` is forwarded as a JNI null; the result depends on the Java
                // `from` implementation.
                __args [0] = new JniArgumentValue ((calendar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) calendar).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("from", "(J)Lcom/dorberel/materialcalendarview/CalendarDay;", "")]
        public static unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarDay From (long date)
        {
            const string __id = "from.(J)Lcom/dorberel/materialcalendarview/CalendarDay;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The `long` is passed as a Java long (`J` in the signature) without conversion.
                __args [0] = new JniArgumentValue (date);
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
                return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("isAfter", "(Lcom/dorberel/materialcalendarview/CalendarDay;)Z", "")]
        public unsafe bool IsAfter (global::DorbeRel.MaterialCalendarViewLib.CalendarDay other)
        {
            const string __id = "isAfter.(Lcom/dorberel/materialcalendarview/CalendarDay;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Compares this day with `other` on the Java side; a null `other` is sent as a JNI
                // null reference.
                __args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("isBefore", "(Lcom/dorberel/materialcalendarview/CalendarDay;)Z", "")]
        public unsafe bool IsBefore (global::DorbeRel.MaterialCalendarViewLib.CalendarDay other)
        {
            const string __id = "isBefore.(Lcom/dorberel/materialcalendarview/CalendarDay;)Z";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("isInRange", "(Lcom/dorberel/materialcalendarview/CalendarDay;Lcom/dorberel/materialcalendarview/CalendarDay;)Z", "")]
        public unsafe bool IsInRange (global::DorbeRel.MaterialCalendarViewLib.CalendarDay minDate, global::DorbeRel.MaterialCalendarViewLib.CalendarDay maxDate)
        {
            const string __id = "isInRange.(Lcom/dorberel/materialcalendarview/CalendarDay;Lcom/dorberel/materialcalendarview/CalendarDay;)Z";
            try {
                // The arguments are passed in the order min, then max, matching the Java
                // signature; swapping them changes the result.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((minDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) minDate).Handle);
                __args [1] = new JniArgumentValue ((maxDate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) maxDate).Handle);
                return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("today", "()Lcom/dorberel/materialcalendarview/CalendarDay;", "")]
        public static unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarDay Today ()
        {
            const string __id = "today.()Lcom/dorberel/materialcalendarview/CalendarDay;";
            try {
                // Takes no arguments, so `null` is passed in place of an argument array.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        [global::Android.Runtime.Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
        public unsafe void WriteToParcel (global::Android.OS.Parcel dest, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
        {
            const string __id = "writeToParcel.(Landroid/os/Parcel;I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((dest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dest).Handle);
                // The flags enum is cast to `int` because the Java signature takes a plain int
                // (`I`).
                __args [1] = new JniArgumentValue ((int) flags);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
            }
        }

    }
}
