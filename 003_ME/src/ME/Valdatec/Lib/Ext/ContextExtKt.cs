/*
 * Exposes one static Java method, d2p, to managed code through JNI. The cached peer members object
 * holds the Java class named in the registration. Every class handle and threshold property reads
 * from it. D2p packs its two arguments into a stack buffer and invokes the static float method by
 * its JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ME.Valdatec.Lib.Ext {
	[global::Android.Runtime.RegisterAttribute ("me/valdatec/lib/ext/ContextExtKt", DoNotGenerateAcw=true)]
	public sealed class ContextExtKt : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes ownership of
		/// the handle.
		/// </summary>
		internal ContextExtKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("me/valdatec/lib/ext/ContextExtKt", typeof (ContextExtKt));

		[global::Android.Runtime.RegisterAttribute ("d2p", "(Landroid/content/Context;F)F", "")]
		public unsafe static float D2p (global::Android.Content.Context? obj, float dp)
		{
			const string __id = "d2p.(Landroid/content/Context;F)F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null context is sent to Java as a null reference (IntPtr.Zero) instead of
				// reading a handle from it.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) obj) == null ? IntPtr.Zero : ((global::Java.Lang.Object?) obj).Handle);
				__args [1] = new JniArgumentValue (dp);
				return _members.StaticMethods.InvokeSingleMethod (__id, __args);
			} finally {
				// Keeps the context wrapper alive until the call returns, so the garbage collector
				// cannot release its Java reference mid-call.
				global::System.GC.KeepAlive (obj);
			}
		}
	}
}
