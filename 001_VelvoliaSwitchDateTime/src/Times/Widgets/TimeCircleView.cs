/*
 * Lets managed code create and drive an existing Java view class: build it, read and set its two
 * integer colors, initialize it with a context and a 24-hour flag, and draw it. Each public member
 * packs its arguments into JNI values and calls the Java method through the shared _members table,
 * keyed by method name plus JNI signature. The reverse path runs through the static n_ callbacks,
 * which Java reaches when a managed subclass overrides the matching virtual member. Each callback
 * finds the managed peer for the Java object and calls that member. The cb_ fields cache those
 * callback delegates so each is built once.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace Velvolia.SwitchDateTime.Times.Widgets
{
    /// <summary>
    /// Binds the type to that Java class name; DoNotGenerateAcw means no Java wrapper class is
    /// produced for this type, so the named Java class must already exist in the app.
    /// </summary>
    [Register("com/velvolia/switchdatetime/time/widget/TimeCircleView", DoNotGenerateAcw = true)]
    public class TimeCircleView : View
    {
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/velvolia/switchdatetime/time/widget/TimeCircleView", typeof(TimeCircleView));

        /// <summary>
        /// Callback delegates, null until the matching Get...Handler first runs, then reused for
        /// every later registration.
        /// </summary>
        private static Delegate cb_getCenterColor;
        private static Delegate cb_setCenterColor_I;
        private static Delegate cb_getCircleColor;
        private static Delegate cb_setCircleColor_I;
        private static Delegate cb_initialize_Landroid_content_Context_Z;
        private static Delegate cb_onDraw_Landroid_graphics_Canvas_;

        /// <summary>
        /// Handle of the resolved Java class, shared by all instances.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer tells the
        /// wrapper whether it takes over the given reference or leaves it with the caller.
        /// </summary>
        protected TimeCircleView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe TimeCircleView(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            // A handle is already set when the Java object was created first and this managed peer
            // is being attached to it, so no second Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // One argument slot per constructor parameter; a null context reaches Java as a null
            // reference.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // For a managed subclass the Java object is allocated here and its constructor is run
            // by FinishCreateInstance; otherwise it is created outright. SetHandle sits between
            // the two calls so the wrapper owns the local reference, now turned into its own
            // handle, before the constructor step runs.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe TimeCircleView(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // IAttributeSet has no handle of its own, so it is cast to Java.Lang.Object; an
            // implementation that does not derive from it makes the cast throw.
            args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe TimeCircleView(Context context, IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
            args[2] = new JniArgumentValue(defStyleAttr);
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        private static Delegate GetGetCenterColorHandler()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetCenterColor so a managed exception is
            // handled before control returns to Java.
            if (cb_getCenterColor == null)
                cb_getCenterColor = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetCenterColor));
            return cb_getCenterColor;
        }

        private static int n_GetCenterColor(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the Java caller; reading CenterColor
            // then dispatches to the subclass override.
            var view = Java.Lang.Object.GetObject<TimeCircleView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return view.CenterColor;
        }

        private static Delegate GetSetCenterColor_IHandler()
        {
            if (cb_setCenterColor_I == null)
                cb_setCenterColor_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetCenterColor_I));
            return cb_setCenterColor_I;
        }

        private static void n_SetCenterColor_I(IntPtr jnienv, IntPtr native__this, int centerColor)
        {
            var view = Java.Lang.Object.GetObject<TimeCircleView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            view.CenterColor = centerColor;
        }

        /// <summary>
        /// The Register handler names on both accessors link a managed override back to the n_
        /// callbacks, and Java code that calls getCenterColor or setCenterColor then reaches the
        /// override.
        /// </summary>
        public virtual unsafe int CenterColor
        {
            [Register("getCenterColor", "()I", "GetGetCenterColorHandler")]
            get
            {
                const string id = "getCenterColor.()I";
                // A null argument pointer stands for a method that takes no parameters. For an
                // instance of a managed subclass the call is made non-virtually, so a base call
                // from an override reaches the Java method instead of looping back into the
                // override.
                return _members.InstanceMethods.InvokeVirtualInt32Method(id, this, null);
            }
            [Register("setCenterColor", "(I)V", "GetSetCenterColor_IHandler")]
            set
            {
                const string id = "setCenterColor.(I)V";
                // One slot for the single int argument of the (I)V signature.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
            }
        }

        private static Delegate GetGetCircleColorHandler()
        {
            if (cb_getCircleColor == null)
                cb_getCircleColor = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetCircleColor));
            return cb_getCircleColor;
        }

        private static int n_GetCircleColor(IntPtr jnienv, IntPtr native__this)
        {
            var view = Java.Lang.Object.GetObject<TimeCircleView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return view.CircleColor;
        }

        private static Delegate GetSetCircleColor_IHandler()
        {
            if (cb_setCircleColor_I == null)
                cb_setCircleColor_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetCircleColor_I));
            return cb_setCircleColor_I;
        }

        private static void n_SetCircleColor_I(IntPtr jnienv, IntPtr native__this, int circleBackgroundColor)
        {
            var view = Java.Lang.Object.GetObject<TimeCircleView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            view.CircleColor = circleBackgroundColor;
        }

        /// <summary>
        /// Same two-way pattern as CenterColor, bound to getCircleColor and setCircleColor.
        /// </summary>
        public virtual unsafe int CircleColor
        {
            [Register("getCircleColor", "()I", "GetGetCircleColorHandler")]
            get
            {
                const string id = "getCircleColor.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method(id, this, null);
            }
            [Register("setCircleColor", "(I)V", "GetSetCircleColor_IHandler")]
            set
            {
                const string id = "setCircleColor.(I)V";
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
            }
        }

        private static Delegate GetInitialize_Landroid_content_Context_ZHandler()
        {
            if (cb_initialize_Landroid_content_Context_Z == null)
                cb_initialize_Landroid_content_Context_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, bool>(n_Initialize_Landroid_content_Context_Z));
            return cb_initialize_Landroid_content_Context_Z;
        }

        /// <summary>
        /// The context wrapper does not take ownership of the incoming reference; the boolean
        /// arrives already converted.
        /// </summary>
        private static void n_Initialize_Landroid_content_Context_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_context, bool is24HourMode)
        {
            var view = Java.Lang.Object.GetObject<TimeCircleView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var context = Java.Lang.Object.GetObject<Context>(native_context, JniHandleOwnership.DoNotTransfer);
            view.Initialize(context, is24HourMode);
        }

        [Register("initialize", "(Landroid/content/Context;Z)V", "GetInitialize_Landroid_content_Context_ZHandler")]
        public virtual unsafe void Initialize(Context context, bool is24HourMode)
        {
            // In the signature, Z is a JNI boolean and V means no return value, so is24HourMode is
            // sent as a Java boolean and nothing comes back.
            const string id = "initialize.(Landroid/content/Context;Z)V";
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            args[1] = new JniArgumentValue(is24HourMode);
            _members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
        }

        private static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler()
        {
            if (cb_onDraw_Landroid_graphics_Canvas_ == null)
                cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnDraw_Landroid_graphics_Canvas_));
            return cb_onDraw_Landroid_graphics_Canvas_;
        }

        /// <summary>
        /// Reached from Java's draw pass when a managed subclass overrides OnDraw; the canvas
        /// wrapper leaves the reference with the caller.
        /// </summary>
        private static void n_OnDraw_Landroid_graphics_Canvas_(IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
        {
            var view = Java.Lang.Object.GetObject<TimeCircleView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var canvas = Java.Lang.Object.GetObject<Canvas>(native_canvas, JniHandleOwnership.DoNotTransfer);
            view.OnDraw(canvas);
        }

        [Register("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
        public virtual unsafe void OnDraw(Canvas canvas)
        {
            const string id = "onDraw.(Landroid/graphics/Canvas;)V";
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null canvas is passed to Java as a null reference.
            args[0] = new JniArgumentValue(canvas == null ? IntPtr.Zero : canvas.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
        }
    }
}
