/*
 * Exposes a Java time-picker class to .NET. Each public member forwards to the Java method named
 * in its Register attribute, through _members.InstanceMethods and a "name.signature" key. Each
 * static n_ method, with its cached delegate, lets Java call back into a managed subclass that
 * overrides the virtual member. Hour and minute cross the boundary as plain ints, and
 * OnValueSelected also receives a picker index and an auto-advance flag from RadialPickerLayout.
 * The TimeSet event builds .NET events on top of setOnTimeSetListener by means of one weakly held
 * IOnTimeSelectedListenerImplementor. TimeSelectedListener lets a lambda serve as the callback
 * instead.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Java.Interop;
using System;

namespace Velvolia.SwitchDateTime.Times
{

    [Register("com/velvolia/switchdatetime/time/SwitchTimePicker", DoNotGenerateAcw = true)]
    public partial class SwitchTimePicker : Java.Lang.Object, RadialPickerLayout.IOnValueSelectedListener
    {

        /// <summary>
        /// Mirrors the Java constant registered under the same name. These ints are exchanged with
        /// Java, so each value must match the Java side.
        /// </summary>
        [Register("AM")]
        public const int Am = 0;

        [Register("PM")]
        public const int Pm = 1;

        /// <summary>
        /// Index constants mirrored from Java. Their values 0 through 3 must stay equal to the Java
        /// fields that carry the registered names.
        /// </summary>
        [Register("HOUR_INDEX")]
        public const int HourIndex = 0;

        [Register("MINUTE_INDEX")]
        public const int MinuteIndex = 1;

        [Register("AMPM_INDEX")]
        public const int AmpmIndex = 2;

        [Register("ENABLE_PICKER_INDEX")]
        public const int EnablePickerIndex = 3;

        /// <summary>
        /// Weak link to the implementor that TimeSet installs. The picker therefore keeps no strong
        /// hold on it, and EventHelper reads and updates this field by reference.
        /// </summary>
        WeakReference weak_implementor_SetOnTimeSetListener;

        /// <summary>
        /// Implements the listener with an Action. Because it derives from Java.Lang.Object, it has
        /// a Java peer and can be passed to the constructors or to SetOnTimeSetListener.
        /// </summary>
        public sealed class TimeSelectedListener : Java.Lang.Object, IOnTimeSelectedListener
        {
            readonly Action<int, int> _actionOnTimeSelected;

            public TimeSelectedListener(Action<int, int> actionOnTimeSelected)
            {
                _actionOnTimeSelected = actionOnTimeSelected;
            }

            public void OnTimeSelected(int hourOfDay, int minute)
            {
                // A null action makes the callback a no-op instead of throwing.
                _actionOnTimeSelected?.Invoke(hourOfDay, minute);
            }
        }

        /// <summary>
        /// JNI peer data for the Java class. Every instance call in this type resolves its method
        /// ID through this object.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/velvolia/switchdatetime/time/SwitchTimePicker", typeof(SwitchTimePicker));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Java.Lang.Object uses this class and the type below when it decides how to dispatch
        /// calls on this object.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java instance that already exists. The transfer argument decides whether this
        /// wrapper owns the reference it receives.
        /// </summary>
        protected SwitchTimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/constructor[@name='SwitchTimePicker' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.velvolia.switchdatetime.time.SwitchTimePicker.OnTimeSelectedListener']]"
        [Register(".ctor", "(Landroid/content/Context;Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;)V", "")]
        public unsafe SwitchTimePicker(Context context, IOnTimeSelectedListener callback) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The base call leaves Handle at zero. A non-zero Handle here means the Java object
            // already exists and this managed object is being attached to it, so a second Java
            // instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // A null context or callback is sent to Java as a null reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((Java.Lang.Object) callback).Handle);
                // GetType() is passed so that, for a managed subclass, the Java instance matches
                // the subclass rather than the base Java class.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;)V", GetType (), __args);
                // Ownership is taken before FinishCreateInstance runs the Java constructor.
                // Callbacks that the constructor makes into overridden members can therefore
                // already find this managed object.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;)V", this, __args);
            } finally {
            }
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/constructor[@name='SwitchTimePicker' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.velvolia.switchdatetime.time.SwitchTimePicker.OnTimeSelectedListener'] and parameter[3][@type='android.os.Bundle']]"
        [Register(".ctor", "(Landroid/content/Context;Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;Landroid/os/Bundle;)V", "")]
        public unsafe SwitchTimePicker(Context context, IOnTimeSelectedListener callback, Bundle savedInstanceState) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Same two-step creation as the two-argument constructor, with savedInstanceState
                // as a third argument. A null Bundle is sent as a null reference.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((Java.Lang.Object) callback).Handle);
                __args [2] = new JniArgumentValue((savedInstanceState == null) ? IntPtr.Zero : ((Java.Lang.Object) savedInstanceState).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;Landroid/os/Bundle;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;Landroid/os/Bundle;)V", this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getHourOfDay on a managed subclass.
        /// </summary>
        static Delegate cb_getHourOfDay;
#pragma warning disable 0169
        /// <summary>
        /// The getter's Register attribute names this method. It is called when native methods are
        /// bound for a managed subclass, and the delegate is built on the first call only.
        /// </summary>
        static Delegate GetGetHourOfDayHandler()
        {
            if (cb_getHourOfDay == null)
                cb_getHourOfDay = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetHourOfDay);
            return cb_getHourOfDay;
        }

        /// <summary>
        /// Java enters here. The method looks up the managed object without taking over the
        /// caller's reference and returns its HourOfDay, which may be an override.
        /// </summary>
        static int n_GetHourOfDay(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).HourOfDay;
        }
#pragma warning restore 0169

        static Delegate cb_setHourOfDay_I;
#pragma warning disable 0169
        static Delegate GetSetHourOfDay_IHandler()
        {
            if (cb_setHourOfDay_I == null)
                cb_setHourOfDay_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetHourOfDay_I);
            return cb_setHourOfDay_I;
        }

        /// <summary>
        /// Forwards the int from Java to the managed setter unchanged.
        /// </summary>
        static void n_SetHourOfDay_I(IntPtr jnienv, IntPtr native__this, int hourOfDay)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).HourOfDay = hourOfDay;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='getHourOfDay' and count(parameter)=0]"
        public virtual unsafe int HourOfDay {
            [Register("getHourOfDay", "()I", "GetGetHourOfDayHandler")]
            get {
            // The key combines the Java method name and the JNI signature, and _members uses it to
            // look up and cache the method ID.
            const string __id = "getHourOfDay.()I";
            
            // Dispatch is virtual when the runtime type equals the declaring type. For a managed
            // subclass the Java method is called non-virtually, so an override that reads the base
            // value cannot loop back into itself.
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            return __rm;
            }

            // The int goes to Java with no range check on this side. For example, 25 is passed as
            // 25.
            [Register ("setHourOfDay", "(I)V", "GetSetHourOfDay_IHandler")]
            set {
                const string __id = "setHourOfDay.(I)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to getMinute on a managed subclass.
        /// </summary>
        static Delegate cb_getMinute;
#pragma warning disable 0169
        static Delegate GetGetMinuteHandler()
        {
            if (cb_getMinute == null)
                cb_getMinute = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>) n_GetMinute);
            return cb_getMinute;
        }

        /// <summary>
        /// Java-side entry point. It reads Minute on the managed object found for native__this.
        /// </summary>
        static int n_GetMinute(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Minute;
        }
#pragma warning restore 0169

        static Delegate cb_setMinute_I;
#pragma warning disable 0169
        static Delegate GetSetMinute_IHandler()
        {
            if (cb_setMinute_I == null)
                cb_setMinute_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetMinute_I);
            return cb_setMinute_I;
        }

        /// <summary>
        /// Forwards the int from Java to the managed Minute setter.
        /// </summary>
        static void n_SetMinute_I(IntPtr jnienv, IntPtr native__this, int minute)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Minute = minute;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='getMinute' and count(parameter)=0]"
        public virtual unsafe int Minute {
            [Register("getMinute", "()I", "GetGetMinuteHandler")]
            get {
            const string __id = "getMinute.()I";
            
            // Uses the same virtual or non-virtual choice as HourOfDay.
            var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
            return __rm;
            }

            [Register ("setMinute", "(I)V", "GetSetMinute_IHandler")]
            set {
                const string __id = "setMinute.(I)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // Sends the int unchanged. The Java side decides what a value outside 0–59
                    // does.
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to clickHour.
        /// </summary>
        static Delegate cb_clickHour;
#pragma warning disable 0169
        static Delegate GetClickHourHandler()
        {
            if (cb_clickHour == null)
                cb_clickHour = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>) n_ClickHour);
            return cb_clickHour;
        }

        /// <summary>
        /// Routes a Java call to clickHour to the managed ClickHour, which may be overridden.
        /// </summary>
        static void n_ClickHour(IntPtr jnienv, IntPtr native__this)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ClickHour();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='clickHour' and count(parameter)=0]"
        [Register("clickHour", "()V", "GetClickHourHandler")]
        public virtual unsafe void ClickHour()
        {
            const string __id = "clickHour.()V";
            
            // The method takes no parameters, so null is passed as the argument pointer.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Cached delegate for Java calls to is24HourMode.
        /// </summary>
        static Delegate cb_is24HourMode;
#pragma warning disable 0169
        static Delegate GetIs24HourModeHandler()
        {
            if (cb_is24HourMode == null)
                cb_is24HourMode = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>) n_Is24HourMode);
            return cb_is24HourMode;
        }

        /// <summary>
        /// Returns the managed result, which the runtime hands back to Java as a JNI boolean.
        /// </summary>
        static bool n_Is24HourMode(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Is24HourMode();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='is24HourMode' and count(parameter)=0]"
        [Register("is24HourMode", "()Z", "GetIs24HourModeHandler")]
        public virtual unsafe bool Is24HourMode()
        {
            const string __id = "is24HourMode.()Z";
            
            // Reads the Java boolean (Z in the signature) as a bool.
            var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        /// <summary>
        /// Cached delegate for Java calls to onCreateView.
        /// </summary>
        static Delegate cb_onCreateView_Landroid_view_View_Landroid_os_Bundle_;
#pragma warning disable 0169
        static Delegate GetOnCreateView_Landroid_view_View_Landroid_os_Bundle_Handler()
        {
            if (cb_onCreateView_Landroid_view_View_Landroid_os_Bundle_ == null)
                cb_onCreateView_Landroid_view_View_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnCreateView_Landroid_view_View_Landroid_os_Bundle_);
            return cb_onCreateView_Landroid_view_View_Landroid_os_Bundle_;
        }

        /// <summary>
        /// Wraps the incoming view and bundle without taking ownership, calls the managed
        /// OnCreateView, and returns its result to Java as a new local reference.
        /// </summary>
        static IntPtr n_OnCreateView_Landroid_view_View_Landroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_savedInstanceState)
        {
            SwitchTimePicker __this = GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View view = GetObject<global::Android.Views.View>(native_view, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle savedInstanceState = GetObject<global::Android.OS.Bundle>(native_savedInstanceState, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.OnCreateView(view, savedInstanceState));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='onCreateView' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.os.Bundle']]"
        [Register("onCreateView", "(Landroid/view/View;Landroid/os/Bundle;)Landroid/view/View;", "GetOnCreateView_Landroid_view_View_Landroid_os_Bundle_Handler")]
        public virtual unsafe global::Android.Views.View OnCreateView(global::Android.Views.View view, global::Android.OS.Bundle savedInstanceState)
        {
            const string __id = "onCreateView.(Landroid/view/View;Landroid/os/Bundle;)Landroid/view/View;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null view or bundle is sent as a null reference.
                __args [0] = new JniArgumentValue((view == null) ? IntPtr.Zero : ((Java.Lang.Object) view).Handle);
                __args [1] = new JniArgumentValue((savedInstanceState == null) ? IntPtr.Zero : ((Java.Lang.Object) savedInstanceState).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                // The wrapper takes over the local reference that Java returned. A null Java
                // result yields null here.
                return GetObject<global::Android.Views.View>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to onSaveInstanceState.
        /// </summary>
        static Delegate cb_onSaveInstanceState_Landroid_os_Bundle_;
#pragma warning disable 0169
        static Delegate GetOnSaveInstanceState_Landroid_os_Bundle_Handler()
        {
            if (cb_onSaveInstanceState_Landroid_os_Bundle_ == null)
                cb_onSaveInstanceState_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_OnSaveInstanceState_Landroid_os_Bundle_);
            return cb_onSaveInstanceState_Landroid_os_Bundle_;
        }

        /// <summary>
        /// Wraps the outgoing Bundle without taking ownership and forwards it to the managed
        /// OnSaveInstanceState, which may write into it.
        /// </summary>
        static void n_OnSaveInstanceState_Landroid_os_Bundle_(IntPtr jnienv, IntPtr native__this, IntPtr native_outState)
        {
            SwitchTimePicker __this = GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.Bundle outState = GetObject<global::Android.OS.Bundle>(native_outState, JniHandleOwnership.DoNotTransfer);
            __this.OnSaveInstanceState(outState);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='onSaveInstanceState' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
        [Register("onSaveInstanceState", "(Landroid/os/Bundle;)V", "GetOnSaveInstanceState_Landroid_os_Bundle_Handler")]
        public virtual unsafe void OnSaveInstanceState(global::Android.OS.Bundle outState)
        {
            const string __id = "onSaveInstanceState.(Landroid/os/Bundle;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The bundle's handle is passed as it is. A null bundle becomes a null reference.
                __args [0] = new JniArgumentValue((outState == null) ? IntPtr.Zero : ((Java.Lang.Object) outState).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate through which Java reaches the RadialPickerLayout listener method of a
        /// managed subclass.
        /// </summary>
        static Delegate cb_onValueSelected_IIZ;
#pragma warning disable 0169
        static Delegate GetOnValueSelected_IIZHandler()
        {
            if (cb_onValueSelected_IIZ == null)
                cb_onValueSelected_IIZ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int, bool>) n_OnValueSelected_IIZ);
            return cb_onValueSelected_IIZ;
        }

        /// <summary>
        /// Forwards all three values from Java to the managed OnValueSelected in the same order.
        /// </summary>
        static void n_OnValueSelected_IIZ(IntPtr jnienv, IntPtr native__this, int pickerIndex, int newValue, bool autoAdvance)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnValueSelected(pickerIndex, newValue, autoAdvance);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='onValueSelected' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='boolean']]"
        [Register("onValueSelected", "(IIZ)V", "GetOnValueSelected_IIZHandler")]
        public virtual unsafe void OnValueSelected(int pickerIndex, int newValue, bool autoAdvance)
        {
            // Signature (IIZ)V: two ints followed by a boolean. The three slots below must keep
            // that order.
            const string __id = "onValueSelected.(IIZ)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (pickerIndex);
                __args [1] = new JniArgumentValue (newValue);
                __args [2] = new JniArgumentValue (autoAdvance);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to setFirstViewShow.
        /// </summary>
        static Delegate cb_setFirstViewShow_I;
#pragma warning disable 0169
        static Delegate GetSetFirstViewShow_IHandler()
        {
            if (cb_setFirstViewShow_I == null)
                cb_setFirstViewShow_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>) n_SetFirstViewShow_I);
            return cb_setFirstViewShow_I;
        }

        /// <summary>
        /// Passes the view index from Java to the managed override unchanged.
        /// </summary>
        static void n_SetFirstViewShow_I(IntPtr jnienv, IntPtr native__this, int viewIndex)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetFirstViewShow(viewIndex);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='setFirstViewShow' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("setFirstViewShow", "(I)V", "GetSetFirstViewShow_IHandler")]
        public virtual unsafe void SetFirstViewShow(int viewIndex)
        {
            const string __id = "setFirstViewShow.(I)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The index reaches Java as it is, with no range check here.
                __args [0] = new JniArgumentValue (viewIndex);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to setHighlightAMPMSelection.
        /// </summary>
        static Delegate cb_setHighlightAMPMSelection_Z;
#pragma warning disable 0169
        static Delegate GetSetHighlightAMPMSelection_ZHandler()
        {
            if (cb_setHighlightAMPMSelection_Z == null)
                cb_setHighlightAMPMSelection_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>) n_SetHighlightAMPMSelection_Z);
            return cb_setHighlightAMPMSelection_Z;
        }

        /// <summary>
        /// Forwards the flag from Java to the managed SetHighlightAMPMSelection.
        /// </summary>
        static void n_SetHighlightAMPMSelection_Z(IntPtr jnienv, IntPtr native__this, bool highlightSelection)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetHighlightAMPMSelection(highlightSelection);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='setHighlightAMPMSelection' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setHighlightAMPMSelection", "(Z)V", "GetSetHighlightAMPMSelection_ZHandler")]
        public virtual unsafe void SetHighlightAMPMSelection(bool highlightSelection)
        {
            const string __id = "setHighlightAMPMSelection.(Z)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // The bool is marshaled as a JNI boolean, Z in the signature.
                __args [0] = new JniArgumentValue (highlightSelection);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to setIs24HourMode.
        /// </summary>
        static Delegate cb_setIs24HourMode_Z;
#pragma warning disable 0169
        static Delegate GetSetIs24HourMode_ZHandler()
        {
            if (cb_setIs24HourMode_Z == null)
                cb_setIs24HourMode_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>) n_SetIs24HourMode_Z);
            return cb_setIs24HourMode_Z;
        }

        /// <summary>
        /// Forwards the flag from Java to the managed SetIs24HourMode.
        /// </summary>
        static void n_SetIs24HourMode_Z(IntPtr jnienv, IntPtr native__this, bool is24HourMode)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetIs24HourMode(is24HourMode);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='setIs24HourMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setIs24HourMode", "(Z)V", "GetSetIs24HourMode_ZHandler")]
        public virtual unsafe void SetIs24HourMode(bool is24HourMode)
        {
            const string __id = "setIs24HourMode.(Z)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (is24HourMode);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to setOnClickTimeListener.
        /// </summary>
        static Delegate cb_setOnClickTimeListener_Landroid_view_View_OnClickListener_;
#pragma warning disable 0169
        static Delegate GetSetOnClickTimeListener_Landroid_view_View_OnClickListener_Handler()
        {
            if (cb_setOnClickTimeListener_Landroid_view_View_OnClickListener_ == null)
                cb_setOnClickTimeListener_Landroid_view_View_OnClickListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetOnClickTimeListener_Landroid_view_View_OnClickListener_);
            return cb_setOnClickTimeListener_Landroid_view_View_OnClickListener_;
        }

        /// <summary>
        /// Converts the Java listener handle to a managed View.IOnClickListener wrapper, borrowing
        /// the reference without taking ownership.
        /// </summary>
        static void n_SetOnClickTimeListener_Landroid_view_View_OnClickListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_onClickListener)
        {
            SwitchTimePicker __this = GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Android.Views.View.IOnClickListener onClickListener = GetObject<global::Android.Views.View.IOnClickListener>(native_onClickListener, JniHandleOwnership.DoNotTransfer);
            __this.SetOnClickTimeListener(onClickListener);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='setOnClickTimeListener' and count(parameter)=1 and parameter[1][@type='android.view.View.OnClickListener']]"
        [Register("setOnClickTimeListener", "(Landroid/view/View$OnClickListener;)V", "GetSetOnClickTimeListener_Landroid_view_View_OnClickListener_Handler")]
        public virtual unsafe void SetOnClickTimeListener(global::Android.Views.View.IOnClickListener onClickListener)
        {
            const string __id = "setOnClickTimeListener.(Landroid/view/View$OnClickListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null listener is sent as a null reference.
                __args [0] = new JniArgumentValue((onClickListener == null) ? IntPtr.Zero : ((Java.Lang.Object) onClickListener).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to setOnTimeSetListener.
        /// </summary>
        static Delegate cb_setOnTimeSetListener_Lcom_velvolia_switchdatetime_time_SwitchTimePicker_OnTimeSelectedListener_;
#pragma warning disable 0169
        static Delegate GetSetOnTimeSetListener_Lcom_velvolia_switchdatetime_time_SwitchTimePicker_OnTimeSelectedListener_Handler()
        {
            if (cb_setOnTimeSetListener_Lcom_velvolia_switchdatetime_time_SwitchTimePicker_OnTimeSelectedListener_ == null)
                cb_setOnTimeSetListener_Lcom_velvolia_switchdatetime_time_SwitchTimePicker_OnTimeSelectedListener_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTimeSetListener_Lcom_velvolia_switchdatetime_time_SwitchTimePicker_OnTimeSelectedListener_);
            return cb_setOnTimeSetListener_Lcom_velvolia_switchdatetime_time_SwitchTimePicker_OnTimeSelectedListener_;
        }

        /// <summary>
        /// A Java listener with no managed peer is wrapped as IOnTimeSelectedListenerInvoker, the
        /// type named in the interface's Register attribute.
        /// </summary>
        static void n_SetOnTimeSetListener_Lcom_velvolia_switchdatetime_time_SwitchTimePicker_OnTimeSelectedListener_(IntPtr jnienv, IntPtr native__this, IntPtr native__callback)
        {
            SwitchTimePicker __this = GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListener callback = GetObject<global::Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListener>(native__callback, JniHandleOwnership.DoNotTransfer);
            __this.SetOnTimeSetListener(callback);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='setOnTimeSetListener' and count(parameter)=1 and parameter[1][@type='com.velvolia.switchdatetime.time.SwitchTimePicker.OnTimeSelectedListener']]"
        [Register("setOnTimeSetListener", "(Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;)V", "GetSetOnTimeSetListener_Lcom_velvolia_switchdatetime_time_SwitchTimePicker_OnTimeSelectedListener_Handler")]
        public virtual unsafe void SetOnTimeSetListener(global::Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListener callback)
        {
            // The TimeSet event also goes through this method: it installs the implementor here
            // and passes null when the last handler is removed.
            const string __id = "setOnTimeSetListener.(Lcom/velvolia/switchdatetime/time/SwitchTimePicker$OnTimeSelectedListener;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue((callback == null) ? IntPtr.Zero : ((Java.Lang.Object) callback).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to setStartTime.
        /// </summary>
        static Delegate cb_setStartTime_II;
#pragma warning disable 0169
        static Delegate GetSetStartTime_IIHandler()
        {
            if (cb_setStartTime_II == null)
                cb_setStartTime_II = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int, int>) n_SetStartTime_II);
            return cb_setStartTime_II;
        }

        /// <summary>
        /// Passes hour and minute from Java to the managed SetStartTime in that order.
        /// </summary>
        static void n_SetStartTime_II(IntPtr jnienv, IntPtr native__this, int hourOfDay, int minute)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetStartTime(hourOfDay, minute);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='setStartTime' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register("setStartTime", "(II)V", "GetSetStartTime_IIHandler")]
        public virtual unsafe void SetStartTime(int hourOfDay, int minute)
        {
            const string __id = "setStartTime.(II)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // Hour goes in slot 0 and minute in slot 1, matching (II)V. For example,
                // SetStartTime(9, 5) sends 9 and then 5.
                __args [0] = new JniArgumentValue (hourOfDay);
                __args [1] = new JniArgumentValue (minute);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java calls to setVibrate.
        /// </summary>
        static Delegate cb_setVibrate_Z;
#pragma warning disable 0169
        static Delegate GetSetVibrate_ZHandler()
        {
            if (cb_setVibrate_Z == null)
                cb_setVibrate_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>) n_SetVibrate_Z);
            return cb_setVibrate_Z;
        }

        /// <summary>
        /// Forwards the flag from Java to the managed SetVibrate.
        /// </summary>
        static void n_SetVibrate_Z(IntPtr jnienv, IntPtr native__this, bool vibrate)
        {
            GetObject<SwitchTimePicker>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetVibrate(vibrate);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.time']/class[@name='SwitchTimePicker']/method[@name='setVibrate' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setVibrate", "(Z)V", "GetSetVibrate_ZHandler")]
        public virtual unsafe void SetVibrate(bool vibrate)
        {
            const string __id = "setVibrate.(Z)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (vibrate);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
            }
        }

        /// <summary>
        /// EventHelper reuses the implementor held in the weak reference or creates one with
        /// __CreateIOnTimeSelectedListenerImplementor. It hands that implementor to
        /// SetOnTimeSetListener, and then appends value to the implementor's Handler.
        /// </summary>
        public event EventHandler<TimeSelectedEventArgs> TimeSet {
            add {
                global::Java.Interop.EventHelper.AddEventHandler<global::Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListener, global::Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListenerImplementor>(
                        ref weak_implementor_SetOnTimeSetListener,
                        __CreateIOnTimeSelectedListenerImplementor,
                        SetOnTimeSetListener,
                        __h => __h.Handler += value);
            }
            // EventHelper removes value from Handler. When __IsEmpty reports that no handlers
            // remain, it calls SetOnTimeSetListener(null) to detach the Java listener.
            remove {
                global::Java.Interop.EventHelper.RemoveEventHandler<global::Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListener, global::Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListenerImplementor>(
                        ref weak_implementor_SetOnTimeSetListener,
                        global::Velvolia.SwitchDateTime.Times.SwitchTimePicker.IOnTimeSelectedListenerImplementor.__IsEmpty,
                        __v => SetOnTimeSetListener (null),
                        __h => __h.Handler -= value);
            }
        }

        /// <summary>
        /// Passes this picker as the sender, so every TimeSet handler receives the picker that
        /// raised it.
        /// </summary>
        private IOnTimeSelectedListenerImplementor __CreateIOnTimeSelectedListenerImplementor()
        {
            return new IOnTimeSelectedListenerImplementor(this);
        }

        /// <summary>
        /// Carries the hour and minute exactly as Java reported them. The values are fixed at
        /// construction and exposed only through getters.
        /// </summary>
        public class TimeSelectedEventArgs : EventArgs
        {
            int hourOfDay;
            int minute;
            public TimeSelectedEventArgs(int hourOfDay, int minute)
            {
                this.hourOfDay = hourOfDay;
                this.minute = minute;
            }

            public int HourOfDay {
                get { return hourOfDay; }
            }


            public int Minute {
                get { return minute; }
            }
        }
    }
}
