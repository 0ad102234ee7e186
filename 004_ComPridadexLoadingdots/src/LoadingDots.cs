/*
 * Exposes a Java LinearLayout subclass that draws a row of animated dots to .NET code through JNI.
 * Each managed property or method forwards to the Java member with the same registered name
 * through the shared _members table, so all state lives in the Java object and none is cached on
 * the managed side. Calls also run the other way: each overridable member has a static handler
 * getter that lazily builds a delegate, and the n_ method behind it finds the managed peer for a
 * Java this-pointer and calls the managed member, so a C# subclass override runs when Java calls
 * that member. Every call needs a valid Handle, so a constructor must finish first, or the object
 * must come in through the handle-wrapping constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;

namespace Com.Pridadex.Loadingdots
{
    /// <summary>
    /// Managed peer for the Java class at the registered JNI path. DoNotGenerateAcw marks that the
    /// Java class already exists, so no Java callable wrapper is produced for this exact type.
    /// </summary>
    [Register ("com/pridadex/loadingdots/LoadingDots", DoNotGenerateAcw = true)]
    public class LoadingDots : LinearLayout
    {
        /// <summary>
        /// The four constants copy Java static values under their registered Java names. Because
        /// they are C# const, callers bake them in at compile time rather than reading them from
        /// Java at run time.
        /// </summary>
        [Register ("DEFAULT_DOTS_COUNT")]
        public const int DefaultDotsCount = 3;

        [Register ("DEFAULT_JUMP_DURATION")]
        public const int DefaultJumpDuration = 400;

        [Register ("DEFAULT_LOOP_DURATION")]
        public const int DefaultLoopDuration = 600;

        [Register ("DEFAULT_LOOP_START_DELAY")]
        public const int DefaultLoopStartDelay = 100;

        /// <summary>
        /// _members holds the JNI class reference and caches method IDs keyed by "name.signature"
        /// strings. Every constructor, property and method below goes through it, so those keys
        /// must match the Java signatures exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/pridadex/loadingdots/LoadingDots", typeof (LoadingDots));

        /// <summary>
        /// Delegate cache for the callbacks Java uses to reach managed overrides, one for each
        /// overridable getter, setter or method. Each starts null and its handler getter fills it
        /// on the first request. Static fields keep the delegates reachable for as long as native
        /// code may invoke them.
        /// </summary>
        static Delegate cb_getAutoPlay;
        static Delegate cb_setAutoPlay_Z;
        static Delegate cb_getDotsColor;
        static Delegate cb_setDotsColor_I;
        static Delegate cb_getDotsCount;
        static Delegate cb_setDotsCount_I;
        static Delegate cb_getDotsSize;
        static Delegate cb_setDotsSize_I;
        static Delegate cb_getDotsSpace;
        static Delegate cb_setDotsSpace_I;
        static Delegate cb_getJumpDuration;
        static Delegate cb_getJumpHeight;
        static Delegate cb_setJumpHeight_I;
        static Delegate cb_getLoopDuration;
        static Delegate cb_setLoopDuration_I;
        static Delegate cb_getLoopStartDelay;
        static Delegate cb_setLoopStartDelay_I;
        static Delegate cb_setDotsColorRes_I;
        static Delegate cb_setDotsSizeRes_I;
        static Delegate cb_setDotsSpaceRes_I;
        static Delegate cb_setJumpDuraiton_I;
        static Delegate cb_setJumpHeightRes_I;

        /// <summary>
        /// Raw JNI handle of the Java class, for code in this assembly that needs a jclass directly
        /// rather than the member table.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, such as one created by
        /// layout inflation. transfer says whether this peer takes over the given JNI reference or
        /// leaves it with the caller.
        /// </summary>
        protected LoadingDots (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe LoadingDots (Context context)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI constructor signature: one Context argument, void return. The same string keys
            // the cached constructor ID in both create calls.
            const string __id = "(Landroid/content/Context;)V";

            // A nonzero Handle means the Java object was created first and this managed peer is
            // being attached to it. Creating a second Java instance would orphan one of them, so
            // the constructor returns without doing anything.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Arguments go in a stack buffer that lives only for this call. A null context is
                // passed as a null JNI reference instead of failing on the managed side.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                // StartCreateInstance creates the Java object. Passing GetType() lets a managed
                // subclass be created as its own Java wrapper class rather than as this base
                // class.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                // SetHandle sits between the two create calls, so the peer already owns the handle
                // when FinishCreateInstance runs. TransferLocalRef hands the local reference over
                // to this object.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // KeepAlive stops the managed context from being collected while the JNI calls
                // above still use its raw handle.
                GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Same creation sequence as the one-argument constructor, with the XML attribute set
        /// added; this is the form Android layout inflation calls.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe LoadingDots (Context context, IAttributeSet attrs)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";

            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                // attrs may be null, in which case it is passed as a null reference, just like
                // context.
                __args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : attrs.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (attrs);
            }
        }

        /// <summary>
        /// Adds a default style attribute to the two-argument form.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe LoadingDots (Context context, IAttributeSet attrs, int defStyleAttr)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";

            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                __args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : attrs.Handle);
                __args [2] = new JniArgumentValue (defStyleAttr);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Only the two object arguments need KeepAlive; defStyleAttr is a plain int copied
                // into the buffer.
                GC.KeepAlive (context);
                GC.KeepAlive (attrs);
            }
        }

        /// <summary>
        /// Fullest form, with both a style attribute and a style resource, following the
        /// four-argument Android View constructor.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;II)V", "")]
        public unsafe LoadingDots (Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;II)V";

            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [4];
                __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
                __args [1] = new JniArgumentValue (attrs == null ? IntPtr.Zero : attrs.Handle);
                __args [2] = new JniArgumentValue (defStyleAttr);
                __args [3] = new JniArgumentValue (defStyleRes);
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                GC.KeepAlive (context);
                GC.KeepAlive (attrs);
            }
        }

        /// <summary>
        /// Connector named in the getAutoPlay Register attribute. When a managed subclass overrides
        /// AutoPlay, the runtime calls this to get the delegate that Java invokes.
        /// </summary>
        static Delegate GetGetAutoPlayHandler ()
        {
            if (cb_getAutoPlay == null)
                cb_getAutoPlay = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetAutoPlay));
            return cb_getAutoPlay;
        }

        /// <summary>
        /// Entry point from Java. It maps the raw this-pointer to its managed peer without taking
        /// ownership of the reference, then reads AutoPlay, which may be a subclass override.
        /// </summary>
        static bool n_GetAutoPlay (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.AutoPlay;
        }

        static Delegate GetSetAutoPlay_ZHandler ()
        {
            if (cb_setAutoPlay_Z == null)
                cb_setAutoPlay_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetAutoPlay_Z));
            return cb_setAutoPlay_Z;
        }

        static void n_SetAutoPlay_Z (IntPtr jnienv, IntPtr native__this, bool autoPlay)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AutoPlay = autoPlay;
        }

        /// <summary>
        /// AutoPlay lives in the Java object, so every read or write crosses JNI.
        /// </summary>
        public virtual unsafe bool AutoPlay {
            [Register ("getAutoPlay", "()Z", "GetGetAutoPlayHandler")]
            get {
                // InvokeVirtual uses normal Java dispatch when the instance is exactly this type.
                // For a managed subclass it calls this class's getAutoPlay nonvirtually, so an
                // override that calls base.AutoPlay does not loop back into itself.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getAutoPlay.()Z", this, null);
            }
            [Register ("setAutoPlay", "(Z)V", "GetSetAutoPlay_ZHandler")]
            set {
                // The bool is packed as a JNI boolean to match the Z in "(Z)V".
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setAutoPlay.(Z)V", this, __args);
            }
        }

        static Delegate GetGetDotsColorHandler ()
        {
            // Built once on first request and reused for every later registration.
            if (cb_getDotsColor == null)
                cb_getDotsColor = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDotsColor));
            return cb_getDotsColor;
        }

        static int n_GetDotsColor (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DotsColor;
        }

        static Delegate GetSetDotsColor_IHandler ()
        {
            if (cb_setDotsColor_I == null)
                cb_setDotsColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDotsColor_I));
            return cb_setDotsColor_I;
        }

        /// <summary>
        /// Java passes the color as a raw int, and it is handed to the managed setter unchanged,
        /// with no conversion to a .NET color type.
        /// </summary>
        static void n_SetDotsColor_I (IntPtr jnienv, IntPtr native__this, int color)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DotsColor = color;
        }

        /// <summary>
        /// DotsColor reads and writes a plain int. SetDotsColorRes further down is a separate Java
        /// method with its own int argument.
        /// </summary>
        public virtual unsafe int DotsColor {
            [Register ("getDotsColor", "()I", "GetGetDotsColorHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getDotsColor.()I", this, null);
            }
            [Register ("setDotsColor", "(I)V", "GetSetDotsColor_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDotsColor.(I)V", this, __args);
            }
        }

        static Delegate GetGetDotsCountHandler ()
        {
            // Same lazy pattern as the other connectors: a null check, then create and store.
            if (cb_getDotsCount == null)
                cb_getDotsCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDotsCount));
            return cb_getDotsCount;
        }

        static int n_GetDotsCount (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DotsCount;
        }

        static Delegate GetSetDotsCount_IHandler ()
        {
            if (cb_setDotsCount_I == null)
                cb_setDotsCount_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDotsCount_I));
            return cb_setDotsCount_I;
        }

        /// <summary>
        /// Routes a Java setDotsCount call into the managed setter so that a subclass override sees
        /// the count.
        /// </summary>
        static void n_SetDotsCount_I (IntPtr jnienv, IntPtr native__this, int count)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DotsCount = count;
        }

        /// <summary>
        /// No range check is done on the managed side, so the Java setter alone decides what
        /// happens with zero, negative or very large counts.
        /// </summary>
        public virtual unsafe int DotsCount {
            [Register ("getDotsCount", "()I", "GetGetDotsCountHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getDotsCount.()I", this, null);
            }
            [Register ("setDotsCount", "(I)V", "GetSetDotsCount_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDotsCount.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for the getDotsSize override path; its delegate type takes two pointers and
        /// returns an int, matching "()I".
        /// </summary>
        static Delegate GetGetDotsSizeHandler ()
        {
            if (cb_getDotsSize == null)
                cb_getDotsSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDotsSize));
            return cb_getDotsSize;
        }

        static int n_GetDotsSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DotsSize;
        }

        static Delegate GetSetDotsSize_IHandler ()
        {
            if (cb_setDotsSize_I == null)
                cb_setDotsSize_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDotsSize_I));
            return cb_setDotsSize_I;
        }

        /// <summary>
        /// The size int passes through exactly as Java sent it.
        /// </summary>
        static void n_SetDotsSize_I (IntPtr jnienv, IntPtr native__this, int size)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DotsSize = size;
        }

        /// <summary>
        /// Like DotsCount, DotsSize is validated only by the Java side, if at all.
        /// </summary>
        public virtual unsafe int DotsSize {
            [Register ("getDotsSize", "()I", "GetGetDotsSizeHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getDotsSize.()I", this, null);
            }
            [Register ("setDotsSize", "(I)V", "GetSetDotsSize_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDotsSize.(I)V", this, __args);
            }
        }

        static Delegate GetGetDotsSpaceHandler ()
        {
            // Created once, then reused.
            if (cb_getDotsSpace == null)
                cb_getDotsSpace = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDotsSpace));
            return cb_getDotsSpace;
        }

        static int n_GetDotsSpace (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DotsSpace;
        }

        static Delegate GetSetDotsSpace_IHandler ()
        {
            if (cb_setDotsSpace_I == null)
                cb_setDotsSpace_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDotsSpace_I));
            return cb_setDotsSpace_I;
        }

        /// <summary>
        /// Java-to-managed path for setDotsSpace; the peer lookup leaves the caller's reference
        /// untouched.
        /// </summary>
        static void n_SetDotsSpace_I (IntPtr jnienv, IntPtr native__this, int space)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DotsSpace = space;
        }

        /// <summary>
        /// DotsSpace forwards both accessors to the Java getDotsSpace and setDotsSpace.
        /// </summary>
        public virtual unsafe int DotsSpace {
            [Register ("getDotsSpace", "()I", "GetGetDotsSpaceHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getDotsSpace.()I", this, null);
            }
            [Register ("setDotsSpace", "(I)V", "GetSetDotsSpace_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDotsSpace.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Only a getter connector exists for JumpDuration, because the property has no setter.
        /// </summary>
        static Delegate GetGetJumpDurationHandler ()
        {
            if (cb_getJumpDuration == null)
                cb_getJumpDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetJumpDuration));
            return cb_getJumpDuration;
        }

        /// <summary>
        /// Reads the managed JumpDuration, which a subclass may override, and returns it to Java.
        /// </summary>
        static int n_GetJumpDuration (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.JumpDuration;
        }

        /// <summary>
        /// JumpDuration is read-only on the managed side. The int-taking Java method
        /// setJumpDuraiton is bound further down as a plain method, not as a setter here.
        /// </summary>
        public virtual unsafe int JumpDuration {
            [Register ("getJumpDuration", "()I", "GetGetJumpDurationHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getJumpDuration.()I", this, null);
            }
        }

        static Delegate GetGetJumpHeightHandler ()
        {
            // Built once on the first override registration.
            if (cb_getJumpHeight == null)
                cb_getJumpHeight = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetJumpHeight));
            return cb_getJumpHeight;
        }

        static int n_GetJumpHeight (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.JumpHeight;
        }

        static Delegate GetSetJumpHeight_IHandler ()
        {
            if (cb_setJumpHeight_I == null)
                cb_setJumpHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetJumpHeight_I));
            return cb_setJumpHeight_I;
        }

        /// <summary>
        /// Forwards Java's setJumpHeight into the managed setter so that an override takes part.
        /// </summary>
        static void n_SetJumpHeight_I (IntPtr jnienv, IntPtr native__this, int height)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.JumpHeight = height;
        }

        /// <summary>
        /// JumpHeight is a plain int in both directions. SetJumpHeightRes is a separate Java method
        /// that takes its own int.
        /// </summary>
        public virtual unsafe int JumpHeight {
            [Register ("getJumpHeight", "()I", "GetGetJumpHeightHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getJumpHeight.()I", this, null);
            }
            [Register ("setJumpHeight", "(I)V", "GetSetJumpHeight_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setJumpHeight.(I)V", this, __args);
            }
        }

        static Delegate GetGetLoopDurationHandler ()
        {
            // Lazily created and then reused.
            if (cb_getLoopDuration == null)
                cb_getLoopDuration = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLoopDuration));
            return cb_getLoopDuration;
        }

        static int n_GetLoopDuration (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LoopDuration;
        }

        static Delegate GetSetLoopDuration_IHandler ()
        {
            if (cb_setLoopDuration_I == null)
                cb_setLoopDuration_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLoopDuration_I));
            return cb_setLoopDuration_I;
        }

        /// <summary>
        /// Routes a Java setLoopDuration call to the managed setter.
        /// </summary>
        static void n_SetLoopDuration_I (IntPtr jnienv, IntPtr native__this, int duration)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LoopDuration = duration;
        }

        /// <summary>
        /// LoopDuration forwards to the Java getter and setter; no value is kept on the managed
        /// side, so a read after a write returns whatever Java stored.
        /// </summary>
        public virtual unsafe int LoopDuration {
            [Register ("getLoopDuration", "()I", "GetGetLoopDurationHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getLoopDuration.()I", this, null);
            }
            [Register ("setLoopDuration", "(I)V", "GetSetLoopDuration_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setLoopDuration.(I)V", this, __args);
            }
        }

        static Delegate GetGetLoopStartDelayHandler ()
        {
            // Created on first request, like every other connector in this class.
            if (cb_getLoopStartDelay == null)
                cb_getLoopStartDelay = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetLoopStartDelay));
            return cb_getLoopStartDelay;
        }

        static int n_GetLoopStartDelay (IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.LoopStartDelay;
        }

        static Delegate GetSetLoopStartDelay_IHandler ()
        {
            if (cb_setLoopStartDelay_I == null)
                cb_setLoopStartDelay_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetLoopStartDelay_I));
            return cb_setLoopStartDelay_I;
        }

        /// <summary>
        /// Java-to-managed path for setLoopStartDelay.
        /// </summary>
        static void n_SetLoopStartDelay_I (IntPtr jnienv, IntPtr native__this, int startDelay)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.LoopStartDelay = startDelay;
        }

        /// <summary>
        /// LoopStartDelay is a plain int read and written across JNI with no managed-side checks.
        /// </summary>
        public virtual unsafe int LoopStartDelay {
            [Register ("getLoopStartDelay", "()I", "GetGetLoopStartDelayHandler")]
            get {
                return _members.InstanceMethods.InvokeVirtualInt32Method ("getLoopStartDelay.()I", this, null);
            }
            [Register ("setLoopStartDelay", "(I)V", "GetSetLoopStartDelay_IHandler")]
            set {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setLoopStartDelay.(I)V", this, __args);
            }
        }

        /// <summary>
        /// Connector for the only overridable path into SetDotsColorRes from Java.
        /// </summary>
        static Delegate GetSetDotsColorRes_IHandler ()
        {
            if (cb_setDotsColorRes_I == null)
                cb_setDotsColorRes_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDotsColorRes_I));
            return cb_setDotsColorRes_I;
        }

        /// <summary>
        /// Calls the managed method, so a subclass override runs even when Java code makes the
        /// call.
        /// </summary>
        static void n_SetDotsColorRes_I (IntPtr jnienv, IntPtr native__this, int colorRes)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDotsColorRes (colorRes);
        }

        /// <summary>
        /// Bound as a method rather than a property because the Java class exposes only this setter
        /// under this name. It is virtual and has a connector, so managed overrides are reached
        /// from Java as well.
        /// </summary>
        [Register ("setDotsColorRes", "(I)V", "GetSetDotsColorRes_IHandler")]
        public virtual unsafe void SetDotsColorRes (int colorRes)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (colorRes);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setDotsColorRes.(I)V", this, __args);
        }

        static Delegate GetSetDotsSizeRes_IHandler ()
        {
            if (cb_setDotsSizeRes_I == null)
                cb_setDotsSizeRes_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDotsSizeRes_I));
            return cb_setDotsSizeRes_I;
        }

        /// <summary>
        /// Java-to-managed bridge for setDotsSizeRes.
        /// </summary>
        static void n_SetDotsSizeRes_I (IntPtr jnienv, IntPtr native__this, int sizeRes)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDotsSizeRes (sizeRes);
        }

        /// <summary>
        /// Forwards sizeRes unchanged to the Java setDotsSizeRes; the same
        /// virtual-versus-nonvirtual rule as the properties applies.
        /// </summary>
        [Register ("setDotsSizeRes", "(I)V", "GetSetDotsSizeRes_IHandler")]
        public virtual unsafe void SetDotsSizeRes (int sizeRes)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (sizeRes);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setDotsSizeRes.(I)V", this, __args);
        }

        static Delegate GetSetDotsSpaceRes_IHandler ()
        {
            if (cb_setDotsSpaceRes_I == null)
                cb_setDotsSpaceRes_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDotsSpaceRes_I));
            return cb_setDotsSpaceRes_I;
        }

        /// <summary>
        /// Java-to-managed bridge for setDotsSpaceRes.
        /// </summary>
        static void n_SetDotsSpaceRes_I (IntPtr jnienv, IntPtr native__this, int spaceRes)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetDotsSpaceRes (spaceRes);
        }

        /// <summary>
        /// Setter-only Java method, bound as a plain virtual method in the same way as
        /// SetDotsColorRes.
        /// </summary>
        [Register ("setDotsSpaceRes", "(I)V", "GetSetDotsSpaceRes_IHandler")]
        public virtual unsafe void SetDotsSpaceRes (int spaceRes)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (spaceRes);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setDotsSpaceRes.(I)V", this, __args);
        }

        /// <summary>
        /// Connector for the Java method setJumpDuraiton; the name must match the Register
        /// attribute exactly, or lookup fails.
        /// </summary>
        static Delegate GetSetJumpDuraiton_IHandler ()
        {
            if (cb_setJumpDuraiton_I == null)
                cb_setJumpDuraiton_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetJumpDuraiton_I));
            return cb_setJumpDuraiton_I;
        }

        static void n_SetJumpDuraiton_I (IntPtr jnienv, IntPtr native__this, int jumpDuration)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the managed SetJumpDuraiton so that overrides see calls that start in
            // Java.
            __this.SetJumpDuraiton (jumpDuration);
        }

        /// <summary>
        /// The only bound way to pass a jump duration to Java. The "setJumpDuraiton.(I)V" key must
        /// keep this exact spelling to resolve the Java method.
        /// </summary>
        [Register ("setJumpDuraiton", "(I)V", "GetSetJumpDuraiton_IHandler")]
        public virtual unsafe void SetJumpDuraiton (int jumpDuration)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (jumpDuration);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setJumpDuraiton.(I)V", this, __args);
        }

        static Delegate GetSetJumpHeightRes_IHandler ()
        {
            if (cb_setJumpHeightRes_I == null)
                cb_setJumpHeightRes_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetJumpHeightRes_I));
            return cb_setJumpHeightRes_I;
        }

        /// <summary>
        /// Java-to-managed bridge for setJumpHeightRes.
        /// </summary>
        static void n_SetJumpHeightRes_I (IntPtr jnienv, IntPtr native__this, int heightRes)
        {
            var __this = Java.Lang.Object.GetObject<LoadingDots> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetJumpHeightRes (heightRes);
        }

        /// <summary>
        /// Setter-only Java method that takes an int, bound as a virtual method with a connector.
        /// </summary>
        [Register ("setJumpHeightRes", "(I)V", "GetSetJumpHeightRes_IHandler")]
        public virtual unsafe void SetJumpHeightRes (int heightRes)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (heightRes);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setJumpHeightRes.(I)V", this, __args);
        }

        /// <summary>
        /// StartAnimation has an empty connector and is not virtual, so managed subclasses cannot
        /// override it. InvokeNonvirtual calls this class's startAnimation directly and skips any
        /// Java subclass override.
        /// </summary>
        [Register ("startAnimation", "()V", "")]
        public unsafe void StartAnimation ()
        {
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("startAnimation.()V", this, null);
        }

        /// <summary>
        /// Bound like StartAnimation. The two share no managed state, so call order and repeated
        /// calls are handled entirely by the Java object.
        /// </summary>
        [Register ("stopAnimation", "()V", "")]
        public unsafe void StopAnimation ()
        {
            _members.InstanceMethods.InvokeNonvirtualVoidMethod ("stopAnimation.()V", this, null);
        }
    }
}
