/*
 * Lets managed code drive an existing Java view class. It can create the view and initialize it
 * with resources, two string arrays and two flags. It can also set its numbers color and an
 * animation radius multiplier, fetch two ObjectAnimator objects, and draw the view. Outgoing calls
 * pack their arguments into JNI values and invoke the Java method through _members by a
 * name-and-signature key. Object results come back as managed wrappers that take over the returned
 * local reference. Incoming n_ callbacks serve managed subclasses that override these members:
 * each finds the managed peer and calls it. The string-array callback also copies any element
 * changes back into the Java arrays. The cb_ fields cache the callback delegates.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.Interop;

namespace Velvolia.SwitchDateTime.Times.Widgets
{
    /// <summary>
    /// Binds the type to that Java class name; DoNotGenerateAcw means the named Java class must
    /// already exist, since no wrapper class is produced for this type.
    /// </summary>
    [Register("com/velvolia/switchdatetime/time/widget/TimeRadialNumbersView", DoNotGenerateAcw = true)]
    public class TimeRadialNumbersView : View
    {
        /// <summary>
        /// Caches the Java class and its method IDs; keys join the Java method name and its JNI
        /// signature with a dot.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/velvolia/switchdatetime/time/widget/TimeRadialNumbersView", typeof(TimeRadialNumbersView));

        /// <summary>
        /// Delegates built on first request by the Get...Handler methods and kept for reuse.
        /// </summary>
        private static Delegate cb_getDisappearAnimator;
        private static Delegate cb_getNumbersColor;
        private static Delegate cb_setNumbersColor_I;
        private static Delegate cb_getReappearAnimator;
        private static Delegate cb_initialize_Landroid_content_res_Resources_arrayLjava_lang_String_arrayLjava_lang_String_ZZ;
        private static Delegate cb_onDraw_Landroid_graphics_Canvas_;
        private static Delegate cb_setAnimationRadiusMultiplier_F;

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java object that already exists, for example one returned from a Java call;
        /// transfer decides who owns the reference.
        /// </summary>
        protected TimeRadialNumbersView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe TimeRadialNumbersView(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;)V";
            // A handle is already present when Java constructed the object first and this peer is
            // being attached, so construction stops without creating another Java object.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // For a managed subclass, StartCreateInstance allocates the object under the
            // subclass's own Java class and FinishCreateInstance runs the constructor. SetHandle
            // between them makes this wrapper own the reference first.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe TimeRadialNumbersView(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
            // The cast is needed because IAttributeSet exposes no handle; an implementation not
            // derived from Java.Lang.Object makes it throw.
            args[1] = new JniArgumentValue(attrs == null ? IntPtr.Zero : ((Java.Lang.Object)attrs).Handle);
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe TimeRadialNumbersView(Context context, IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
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

        private static Delegate GetGetDisappearAnimatorHandler()
        {
            // Created once; the wrapper delegate handles managed exceptions before returning to
            // Java.
            if (cb_getDisappearAnimator == null)
                cb_getDisappearAnimator = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetDisappearAnimator));
            return cb_getDisappearAnimator;
        }

        private static IntPtr n_GetDisappearAnimator(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer keeps ownership of the incoming reference with the Java caller.
            var view = Java.Lang.Object.GetObject<TimeRadialNumbersView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java needs a reference it can use after this callback returns, so ToLocalJniHandle
            // hands it a new local reference to the animator from the override.
            return JNIEnv.ToLocalJniHandle(view.DisappearAnimator);
        }

        /// <summary>
        /// Read-only: only a getter is bound, so there is no setter callback for this animator.
        /// </summary>
        public virtual unsafe ObjectAnimator DisappearAnimator
        {
            [Register("getDisappearAnimator", "()Landroid/animation/ObjectAnimator;", "GetGetDisappearAnimatorHandler")]
            get
            {
                const string id = "getDisappearAnimator.()Landroid/animation/ObjectAnimator;";
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
                // TransferLocalRef: the returned wrapper takes over the local reference produced
                // by the call, so no separate delete is needed here.
                return Java.Lang.Object.GetObject<ObjectAnimator>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetGetNumbersColorHandler()
        {
            if (cb_getNumbersColor == null)
                cb_getNumbersColor = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetNumbersColor));
            return cb_getNumbersColor;
        }

        private static int n_GetNumbersColor(IntPtr jnienv, IntPtr native__this)
        {
            var view = Java.Lang.Object.GetObject<TimeRadialNumbersView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return view.NumbersColor;
        }

        private static Delegate GetSetNumbersColor_IHandler()
        {
            if (cb_setNumbersColor_I == null)
                cb_setNumbersColor_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_SetNumbersColor_I));
            return cb_setNumbersColor_I;
        }

        private static void n_SetNumbersColor_I(IntPtr jnienv, IntPtr native__this, int color)
        {
            var view = Java.Lang.Object.GetObject<TimeRadialNumbersView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            view.NumbersColor = color;
        }

        /// <summary>
        /// Color is an int on both sides; the setter sends the value unchanged, with no range check
        /// here.
        /// </summary>
        public virtual unsafe int NumbersColor
        {
            [Register("getNumbersColor", "()I", "GetGetNumbersColorHandler")]
            get
            {
                const string id = "getNumbersColor.()I";
                return _members.InstanceMethods.InvokeVirtualInt32Method(id, this, null);
            }
            [Register("setNumbersColor", "(I)V", "GetSetNumbersColor_IHandler")]
            set
            {
                const string id = "setNumbersColor.(I)V";
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
            }
        }

        private static Delegate GetGetReappearAnimatorHandler()
        {
            if (cb_getReappearAnimator == null)
                cb_getReappearAnimator = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr>(n_GetReappearAnimator));
            return cb_getReappearAnimator;
        }

        private static IntPtr n_GetReappearAnimator(IntPtr jnienv, IntPtr native__this)
        {
            var view = Java.Lang.Object.GetObject<TimeRadialNumbersView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same pattern as the disappear animator: the override's result goes back to Java as a
            // new local reference.
            return JNIEnv.ToLocalJniHandle(view.ReappearAnimator);
        }

        public virtual unsafe ObjectAnimator ReappearAnimator
        {
            [Register("getReappearAnimator", "()Landroid/animation/ObjectAnimator;", "GetGetReappearAnimatorHandler")]
            get
            {
                const string id = "getReappearAnimator.()Landroid/animation/ObjectAnimator;";
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
                return Java.Lang.Object.GetObject<ObjectAnimator>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        private static Delegate GetInitialize_Landroid_content_res_Resources_arrayLjava_lang_String_arrayLjava_lang_String_ZZHandler()
        {
            if (cb_initialize_Landroid_content_res_Resources_arrayLjava_lang_String_arrayLjava_lang_String_ZZ == null)
                cb_initialize_Landroid_content_res_Resources_arrayLjava_lang_String_arrayLjava_lang_String_ZZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>(n_Initialize_Landroid_content_res_Resources_arrayLjava_lang_String_arrayLjava_lang_String_ZZ));
            return cb_initialize_Landroid_content_res_Resources_arrayLjava_lang_String_arrayLjava_lang_String_ZZ;
        }

        private static void n_Initialize_Landroid_content_res_Resources_arrayLjava_lang_String_arrayLjava_lang_String_ZZ(IntPtr jnienv, IntPtr native__this, IntPtr native_res, IntPtr native_texts, IntPtr native_innerTexts, bool is24HourMode, bool disappearsOut)
        {
            var view = Java.Lang.Object.GetObject<TimeRadialNumbersView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var res = Java.Lang.Object.GetObject<Resources>(native_res, JniHandleOwnership.DoNotTransfer);
            // Builds new managed string arrays from the Java String[] references, so an override
            // works on managed copies.
            var texts = (string[])JNIEnv.GetArray(native_texts, JniHandleOwnership.DoNotTransfer, typeof(string));
            var innerTexts = (string[])JNIEnv.GetArray(native_innerTexts, JniHandleOwnership.DoNotTransfer, typeof(string));
            view.Initialize(res, texts, innerTexts, is24HourMode, disappearsOut);
            // After the override returns, its element changes are written back into the Java
            // arrays so the Java caller sees them; a null array has nothing to copy.
            if (texts != null)
                JNIEnv.CopyArray(texts, native_texts);
            if (innerTexts != null)
                JNIEnv.CopyArray(innerTexts, native_innerTexts);
        }

        /// <summary>
        /// The signature reads: Resources, two String arrays ([ marks an array, L...; a class),
        /// then two booleans (Z), returning void (V).
        /// </summary>
        [Register("initialize", "(Landroid/content/res/Resources;[Ljava/lang/String;[Ljava/lang/String;ZZ)V", "GetInitialize_Landroid_content_res_Resources_arrayLjava_lang_String_arrayLjava_lang_String_ZZHandler")]
        public virtual unsafe void Initialize(Resources res, string[] texts, string[] innerTexts, bool is24HourMode, bool disappearsOut)
        {
            const string id = "initialize.(Landroid/content/res/Resources;[Ljava/lang/String;[Ljava/lang/String;ZZ)V";
            // Java cannot read a managed array, so each string array is copied into a new Java
            // String[]. For twelve texts this gives a twelve-element Java array holding the same
            // strings.
            IntPtr nativeTexts = JNIEnv.NewArray(texts);
            IntPtr nativeInnerTexts = JNIEnv.NewArray(innerTexts);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(res == null ? IntPtr.Zero : res.Handle);
                args[1] = new JniArgumentValue(nativeTexts);
                args[2] = new JniArgumentValue(nativeInnerTexts);
                args[3] = new JniArgumentValue(is24HourMode);
                args[4] = new JniArgumentValue(disappearsOut);
                // Any element the Java method replaces changes only the Java array at this point;
                // the finally block brings it back.
                _members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
            }
            finally
            {
                // Runs in finally so the copy-back and cleanup also happen when the Java call
                // throws; the null checks skip both steps for a null argument.
                if (texts != null)
                {
                    // Writes the Java elements back into texts: if Java replaced element 0,
                    // texts[0] now holds the new string.
                    JNIEnv.CopyArray(nativeTexts, texts);
                    // Releases the local reference to the Java array once its contents have been
                    // copied back; the managed array keeps the values.
                    JNIEnv.DeleteLocalRef(nativeTexts);
                }
                if (innerTexts != null)
                {
                    JNIEnv.CopyArray(nativeInnerTexts, innerTexts);
                    JNIEnv.DeleteLocalRef(nativeInnerTexts);
                }
            }
        }

        private static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler()
        {
            if (cb_onDraw_Landroid_graphics_Canvas_ == null)
                cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_OnDraw_Landroid_graphics_Canvas_));
            return cb_onDraw_Landroid_graphics_Canvas_;
        }

        /// <summary>
        /// The canvas wrapper leaves ownership of the reference with the Java caller.
        /// </summary>
        private static void n_OnDraw_Landroid_graphics_Canvas_(IntPtr jnienv, IntPtr native__this, IntPtr native_canvas)
        {
            var view = Java.Lang.Object.GetObject<TimeRadialNumbersView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var canvas = Java.Lang.Object.GetObject<Canvas>(native_canvas, JniHandleOwnership.DoNotTransfer);
            view.OnDraw(canvas);
        }

        [Register("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
        public virtual unsafe void OnDraw(Canvas canvas)
        {
            const string id = "onDraw.(Landroid/graphics/Canvas;)V";
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null canvas reaches Java as a null reference.
            args[0] = new JniArgumentValue(canvas == null ? IntPtr.Zero : canvas.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
        }

        private static Delegate GetSetAnimationRadiusMultiplier_FHandler()
        {
            if (cb_setAnimationRadiusMultiplier_F == null)
                cb_setAnimationRadiusMultiplier_F = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float>(n_SetAnimationRadiusMultiplier_F));
            return cb_setAnimationRadiusMultiplier_F;
        }

        /// <summary>
        /// The float arrives already converted from the Java side and is handed straight to the
        /// override.
        /// </summary>
        private static void n_SetAnimationRadiusMultiplier_F(IntPtr jnienv, IntPtr native__this, float animationRadiusMultiplier)
        {
            var view = Java.Lang.Object.GetObject<TimeRadialNumbersView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            view.SetAnimationRadiusMultiplier(animationRadiusMultiplier);
        }

        /// <summary>
        /// F in the signature is the JNI float; V means nothing is returned.
        /// </summary>
        [Register("setAnimationRadiusMultiplier", "(F)V", "GetSetAnimationRadiusMultiplier_FHandler")]
        public virtual unsafe void SetAnimationRadiusMultiplier(float animationRadiusMultiplier)
        {
            const string id = "setAnimationRadiusMultiplier.(F)V";
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // The multiplier is sent as is; this wrapper neither clamps it nor checks its range.
            args[0] = new JniArgumentValue(animationRadiusMultiplier);
            _members.InstanceMethods.InvokeVirtualVoidMethod(id, this, args);
        }
    }
}
