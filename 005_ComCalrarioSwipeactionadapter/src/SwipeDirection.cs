/*
 * Exposes a Java enum class to managed code. Each of the five static properties reads the matching
 * static field of the Java class through the shared `_members` table and wraps the returned
 * reference as a managed SwipeDirection. `ValueOf` and `Values` call the enum's static methods
 * over JNI in the same way. The type reports its Java class and managed type from that table.
 * Instances are made only from existing Java references, through the internal handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Calrario.Swipeactionadapter {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeDirection']"
	[global::Android.Runtime.Register ("com/calrario/swipeactionadapter/SwipeDirection", DoNotGenerateAcw=true)]
	public sealed partial class SwipeDirection : global::Java.Lang.Enum {
		/// <summary>
		/// The JNI class name given here is what every field lookup and method id below is resolved
		/// against, so it must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/swipeactionadapter/SwipeDirection", typeof (SwipeDirection));

		/// <summary>
		/// Each property does a fresh static-field read on every get; nothing is cached on the
		/// managed side.
		/// </summary>
		[Register ("DIRECTION_FAR_LEFT")]
		public static global::Com.Calrario.Swipeactionadapter.SwipeDirection DirectionFarLeft {
			get { return Field ("DIRECTION_FAR_LEFT"); }
		}

		[Register ("DIRECTION_NORMAL_LEFT")]
		public static global::Com.Calrario.Swipeactionadapter.SwipeDirection DirectionNormalLeft {
			get { return Field ("DIRECTION_NORMAL_LEFT"); }
		}

		[Register ("DIRECTION_NEUTRAL")]
		public static global::Com.Calrario.Swipeactionadapter.SwipeDirection DirectionNeutral {
			get { return Field ("DIRECTION_NEUTRAL"); }
		}

		[Register ("DIRECTION_NORMAL_RIGHT")]
		public static global::Com.Calrario.Swipeactionadapter.SwipeDirection DirectionNormalRight {
			get { return Field ("DIRECTION_NORMAL_RIGHT"); }
		}

		[Register ("DIRECTION_FAR_RIGHT")]
		public static global::Com.Calrario.Swipeactionadapter.SwipeDirection DirectionFarRight {
			get { return Field ("DIRECTION_FAR_RIGHT"); }
		}

		static global::Com.Calrario.Swipeactionadapter.SwipeDirection Field (string name)
		{
			// The key is the field name plus its JNI type, e.g. "DIRECTION_NEUTRAL" becomes
			// "DIRECTION_NEUTRAL.Lcom/calrario/swipeactionadapter/SwipeDirection;".
			// TransferLocalRef hands the local reference to the wrapper, so it must not be deleted
			// here.
			return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (_members.StaticFields.GetObjectValue (name + ".Lcom/calrario/swipeactionadapter/SwipeDirection;").Handle, JniHandleOwnership.TransferLocalRef);
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; `transfer` states who owns `javaReference` afterwards.
		/// </summary>
		internal SwipeDirection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeDirection']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/calrario/swipeactionadapter/SwipeDirection;", "")]
		public static unsafe global::Com.Calrario.Swipeactionadapter.SwipeDirection? ValueOf (string? name)
		{
			// The id joins the Java method name and its JNI signature: one String in, one
			// SwipeDirection out.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/calrario/swipeactionadapter/SwipeDirection;";
			// This creates a Java string local reference from `name`. The finally block deletes it
			// whether the call returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// A one-slot argument buffer on the stack, valid only for the duration of this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Java's enum valueOf matches the constant name exactly, e.g.
				// "DIRECTION_FAR_RIGHT". An unknown name makes the Java side throw, and that
				// reaches the caller as an exception instead of a null result.
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeDirection']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/calrario/swipeactionadapter/SwipeDirection;", "")]
		public static unsafe global::Com.Calrario.Swipeactionadapter.SwipeDirection[]? Values ()
		{
			const string __id = "values.()[Lcom/calrario/swipeactionadapter/SwipeDirection;";
			try {
				// values takes no parameters, so no argument buffer is passed.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// This converts the returned Java array into a managed SwipeDirection array,
				// taking ownership of the array's local reference.
				return (global::Com.Calrario.Swipeactionadapter.SwipeDirection[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Calrario.Swipeactionadapter.SwipeDirection));
			} finally {
			}
		}
	}
}
