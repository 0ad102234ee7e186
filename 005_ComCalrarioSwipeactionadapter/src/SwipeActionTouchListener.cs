/*
 * Exposes a Java touch listener for swipe actions on a ListView to .NET through JNI. Managed calls
 * on SwipeActionTouchListener are forwarded to the Java object by "name.signature" strings. Java
 * calls back into managed overrides through static n_ methods, which the runtime finds by the
 * handler names in the Register attributes. The nested IActionCallbacks interface lets a managed
 * object receive swipe events, and IActionCallbacksInvoker wraps a Java object that implements
 * that interface so managed code can call it. Each marshal delegate is built lazily and cached in
 * a static field, while each invoker caches its JNI method IDs per instance against the class
 * reference it captures when constructed.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Calrario.Swipeactionadapter {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']"
	[global::Android.Runtime.Register ("com/calrario/swipeactionadapter/SwipeActionTouchListener", DoNotGenerateAcw=true)]
	public class SwipeActionTouchListener : global::Java.Lang.Object, global::Android.Views.View.IOnTouchListener {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/interface[@name='ActionCallbacks']"
		[Register ("com/calrario/swipeactionadapter/SwipeActionTouchListener$ActionCallbacks", "", "Com.Calrario.Swipeactionadapter.SwipeActionTouchListener/IActionCallbacksInvoker")]
		public interface IActionCallbacks : IJavaObject, IDisposable {

			/// <summary>
			/// Java signature takes an int and a SwipeDirection and returns boolean; the connector
			/// string names the invoker's static handler getter and the assembly
			/// SwipeActionsHelper, which is how the runtime locates the marshal delegate when Java
			/// calls a managed implementation.
			/// </summary>
			[Register ("hasActions", "(ILcom/calrario/swipeactionadapter/SwipeDirection;)Z", "GetHasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionTouchListener/IActionCallbacksInvoker, SwipeActionsHelper")]
			bool HasActions (int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1);

			/// <summary>
			/// The two arrays are marshalled as copies in both directions: after the call the
			/// invoker writes element changes back, so edits made by either side to the array
			/// contents reach the caller.
			/// </summary>
			[Register ("onAction", "(Landroid/widget/ListView;[I[Lcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionTouchListener/IActionCallbacksInvoker, SwipeActionsHelper")]
			void OnAction (global::Android.Widget.ListView p0, int[] p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection[] p2);

			/// <summary>
			/// Unlike OnSwipeStarted and OnSwipeEnded this one returns a boolean to Java,
			/// marshalled through the PPLIL_Z delegate shape rather than PPLIL_V.
			/// </summary>
			[Register ("onPreAction", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)Z", "GetOnPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionTouchListener/IActionCallbacksInvoker, SwipeActionsHelper")]
			bool OnPreAction (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2);

			/// <summary>
			/// Same parameter shape as OnSwipeStarted and OnPreAction (list, int position argument,
			/// direction), but with no return value.
			/// </summary>
			[Register ("onSwipeEnded", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionTouchListener/IActionCallbacksInvoker, SwipeActionsHelper")]
			void OnSwipeEnded (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2);

			/// <summary>
			/// Shares the void, list-int-direction signature with OnSwipeEnded, so both use the
			/// same _JniMarshal_PPLIL_V delegate type.
			/// </summary>
			[Register ("onSwipeStarted", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionTouchListener/IActionCallbacksInvoker, SwipeActionsHelper")]
			void OnSwipeStarted (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2);

		}

		/// <summary>
		/// DoNotGenerateAcw means no Java wrapper class is produced for this type; it only wraps
		/// Java objects that already implement ActionCallbacks, and it is the type named in the
		/// interface's Register attribute for that purpose.
		/// </summary>
		[Register ("com/calrario/swipeactionadapter/SwipeActionTouchListener$ActionCallbacks", DoNotGenerateAcw=true)]
		internal class IActionCallbacksInvoker : global::Java.Lang.Object, IActionCallbacks {
			/// <summary>
			/// Keyed to the interface name, so its peer type handle is the ActionCallbacks
			/// interface class, which Validate uses for the instanceof check.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/swipeactionadapter/SwipeActionTouchListener$ActionCallbacks", typeof (IActionCallbacksInvoker));

			/// <summary>
			/// Global reference to the wrapped object's concrete runtime class, not the interface;
			/// every method ID below is resolved against it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the interface class itself, looked up through _members; static, so shared
			/// by all invokers.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Ties this wrapper's JNI member lookups to the interface's peer members.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class captured in the constructor rather than the interface
			/// class held by _members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type recorded in _members, which is IActionCallbacksInvoker.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the managed peer for the handle, reusing an existing one where the runtime
			/// has it; transfer says whether the peer takes over the caller's reference.
			/// </summary>
			public static IActionCallbacks? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IActionCallbacks> (handle, transfer);
			}

			/// <summary>
			/// Called from the constructor initializer, so it runs before the base constructor and
			/// an object that does not implement ActionCallbacks is rejected before any wrapper is
			/// bound to it; the exception names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.calrario.swipeactionadapter.SwipeActionTouchListener.ActionCallbacks"));
				return handle;
			}

			/// <summary>
			/// Zeroing class_ref after deleting it means a second Dispose skips the delete instead
			/// of freeing the same global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that is only valid in the current JNI
			/// frame, so it is promoted to a global reference for the life of this object and the
			/// local one is freed at once to keep the local reference table small.
			/// </summary>
			public IActionCallbacksInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached marshal delegate, shared by all instances and null until the runtime first
			/// asks for the handler.
			/// </summary>
			static Delegate? cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on IActionCallbacks.HasActions; builds the delegate
			/// once and returns the same instance afterwards.
			/// </summary>
			static Delegate GetHasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_HasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			/// <summary>
			/// Entry point when Java calls hasActions on a managed implementation: looks up the
			/// managed peer for this without taking ownership of the handle, wraps the direction,
			/// calls the interface method and hands its bool back to Java.
			/// </summary>
			static bool n_HasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Calrario.Swipeactionadapter.SwipeDirection? p1 = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p1, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.HasActions (p0, p1);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID, zero until the first HasActions call resolves it against
			/// class_ref.
			/// </summary>
			IntPtr id_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			/// <summary>
			/// Direction of call is managed to Java: the method ID is resolved on first use, the
			/// two arguments are packed into JValues and the Java boolean result is returned
			/// unchanged.
			/// </summary>
			public unsafe bool HasActions (int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1)
			{
				if (id_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "hasActions", "(ILcom/calrario/swipeactionadapter/SwipeDirection;)Z");
				// Argument block lives on the stack only for this call, so nothing is allocated on
				// the heap per invocation.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_, __args);
				return __ret;
			}

			/// <summary>
			/// Marshal delegate for onAction, created on first request and reused.
			/// </summary>
			static Delegate? cb_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			/// <summary>
			/// Uses the PPLLL_V delegate shape because all three Java arguments (list and both
			/// arrays) arrive as object handles.
			/// </summary>
			static Delegate GetOnAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			/// <summary>
			/// Java-to-managed path for onAction: each Java array is copied into a new managed
			/// array before the call, and afterwards any non-null managed array is copied back into
			/// the Java array so changes made by the managed handler are seen by the Java caller.
			/// </summary>
			static void n_OnAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Widget.ListView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_p0, JniHandleOwnership.DoNotTransfer);
				// GetArray yields a managed copy of the int array, not a view, which is why the
				// copy back below is needed.
				int[]? p1 = (int[]?) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof(int));
				global::Com.Calrario.Swipeactionadapter.SwipeDirection[]? p2 = (global::Com.Calrario.Swipeactionadapter.SwipeDirection[]?) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof(global::Com.Calrario.Swipeactionadapter.SwipeDirection));
				__this.OnAction (p0, p1, p2);
				// A null Java array yields a null managed array and is skipped here, as there is
				// nothing to write back.
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
				if (p2 != null)
					JNIEnv.CopyArray<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (p2, native_p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID for onAction, filled on first use.
			/// </summary>
			IntPtr id_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_;
			/// <summary>
			/// Managed-to-Java path: the managed arrays are copied into fresh Java arrays, the Java
			/// method runs, then element changes are copied back into the managed arrays before the
			/// Java arrays are freed.
			/// </summary>
			public unsafe void OnAction (global::Android.Widget.ListView p0, int[] p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection[] p2)
			{
				if (id_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "onAction", "(Landroid/widget/ListView;[I[Lcom/calrario/swipeactionadapter/SwipeDirection;)V");
				// Both native arrays are new local references owned by this call.
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				IntPtr native_p2 = JNIEnv.NewArray<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (p2);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_, __args);
				// The copy back has to come before DeleteLocalRef, since the handle is invalid
				// once the local reference is deleted.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				if (p2 != null) {
					JNIEnv.CopyArray<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
			}

			/// <summary>
			/// Cached marshal delegate for onPreAction, created on first request.
			/// </summary>
			static Delegate? cb_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in the Register attribute of IActionCallbacks.OnPreAction.
			/// </summary>
			static Delegate GetOnPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_Z) n_OnPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			/// <summary>
			/// Java-to-managed path for onPreAction: borrows the list and direction handles without
			/// taking ownership and returns the managed bool to Java.
			/// </summary>
			static bool n_OnPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Widget.ListView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Calrario.Swipeactionadapter.SwipeDirection? p2 = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p2, JniHandleOwnership.DoNotTransfer);
				bool __ret = __this.OnPreAction (p0, p1, p2);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID for onPreAction, zero until first use.
			/// </summary>
			IntPtr id_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			/// <summary>
			/// Calls the Java onPreAction with three JValue arguments and returns its boolean
			/// result.
			/// </summary>
			public unsafe bool OnPreAction (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				if (id_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "onPreAction", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)Z");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_, __args);
				return __ret;
			}

			/// <summary>
			/// Cached marshal delegate for onSwipeEnded.
			/// </summary>
			static Delegate? cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in the Register attribute of IActionCallbacks.OnSwipeEnded.
			/// </summary>
			static Delegate GetOnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			/// <summary>
			/// Java-to-managed path for onSwipeEnded; the list and direction are wrapped with
			/// DoNotTransfer, so Java keeps ownership of its references.
			/// </summary>
			static void n_OnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Widget.ListView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Calrario.Swipeactionadapter.SwipeDirection? p2 = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnSwipeEnded (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID for onSwipeEnded, resolved on first call.
			/// </summary>
			IntPtr id_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			/// <summary>
			/// Calls the Java onSwipeEnded with three JValue arguments; there is no result to
			/// return.
			/// </summary>
			public unsafe void OnSwipeEnded (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				if (id_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "onSwipeEnded", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_, __args);
			}

			/// <summary>
			/// Cached marshal delegate for onSwipeStarted.
			/// </summary>
			static Delegate? cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter named in the Register attribute of IActionCallbacks.OnSwipeStarted.
			/// </summary>
			static Delegate GetOnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			/// <summary>
			/// Java-to-managed path for onSwipeStarted, borrowing the list and direction handles as
			/// in the other callbacks.
			/// </summary>
			static void n_OnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Widget.ListView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Calrario.Swipeactionadapter.SwipeDirection? p2 = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnSwipeStarted (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID for onSwipeStarted, resolved on first call.
			/// </summary>
			IntPtr id_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			/// <summary>
			/// Calls the Java onSwipeStarted with three JValue arguments; there is no result to
			/// return.
			/// </summary>
			public unsafe void OnSwipeStarted (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				if (id_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "onSwipeStarted", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_, __args);
			}
		}

		/// <summary>
		/// Peer members for the listener class; every InstanceMethods call below looks up the Java
		/// method through it by its "name.signature" string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/swipeactionadapter/SwipeActionTouchListener", typeof (SwipeActionTouchListener));
		/// <summary>
		/// Hides the inherited class_ref with the handle of this listener's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Always the declared Java class, in contrast to the invoker, which uses the object's
		/// concrete class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java listener; transfer says whether this peer
		/// takes over the given reference.
		/// </summary>
		protected SwipeActionTouchListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/constructor[@name='SwipeActionTouchListener' and count(parameter)=2 and parameter[1][@type='android.widget.ListView'] and parameter[2][@type='com.calrario.swipeactionadapter.SwipeActionTouchListener.ActionCallbacks']]"
		[Register (".ctor", "(Landroid/widget/ListView;Lcom/calrario/swipeactionadapter/SwipeActionTouchListener$ActionCallbacks;)V", "")]
		public unsafe SwipeActionTouchListener (global::Android.Widget.ListView listView, global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks callbacks) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object was already created and bound, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split in two with SetHandle between the calls, so this managed peer
			// already owns the returned local reference when FinishCreateInstance runs.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null listView or callbacks argument is sent as a zero handle, which Java
				// receives as null.
				__args [0] = new JniArgumentValue ((listView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listView).Handle);
				__args [1] = new JniArgumentValue ((callbacks == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callbacks).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/widget/ListView;Lcom/calrario/swipeactionadapter/SwipeActionTouchListener$ActionCallbacks;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/widget/ListView;Lcom/calrario/swipeactionadapter/SwipeActionTouchListener$ActionCallbacks;)V", this, __args);
			} finally {
				// Keeps both managed wrappers reachable until the Java constructor has returned,
				// since only their raw handles were passed across.
				GC.KeepAlive (listView);
				GC.KeepAlive (callbacks);
			}
		}

		/// <summary>
		/// Cached marshal delegate for makeScrollListener, created on first request.
		/// </summary>
		static Delegate? cb_makeScrollListener;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of MakeScrollListener.
		/// </summary>
		static Delegate GetMakeScrollListenerHandler ()
		{
			if (cb_makeScrollListener == null)
				cb_makeScrollListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_MakeScrollListener);
			return cb_makeScrollListener;
		}

		/// <summary>
		/// Java-to-managed path: calls the managed MakeScrollListener and returns a new local
		/// handle for its result to the Java caller.
		/// </summary>
		static IntPtr n_MakeScrollListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MakeScrollListener ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/method[@name='makeScrollListener' and count(parameter)=0]"
		[Register ("makeScrollListener", "()Landroid/widget/AbsListView$OnScrollListener;", "GetMakeScrollListenerHandler")]
		public virtual unsafe global::Android.Widget.AbsListView.IOnScrollListener MakeScrollListener ()
		{
			// Invokes the Java method and wraps the returned scroll listener, taking over the
			// local reference; the finally block is empty because no arguments need to be kept
			// alive.
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("makeScrollListener.()Landroid/widget/AbsListView$OnScrollListener;", this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Widget.AbsListView.IOnScrollListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;

			} finally {
			}
		}

		/// <summary>
		/// Cached marshal delegate for onTouch, created on first request.
		/// </summary>
		static Delegate? cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of OnTouch.
		/// </summary>
		static Delegate GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ == null)
				cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_);
			return cb_onTouch_Landroid_view_View_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Java-to-managed path for onTouch: the view and event are borrowed with DoNotTransfer,
		/// and the managed result is handed back as the listener's answer to the touch.
		/// </summary>
		static bool n_OnTouch_Landroid_view_View_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_motionEvent)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.MotionEvent? motionEvent = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_motionEvent, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTouch (view, motionEvent);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/method[@name='onTouch' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.view.MotionEvent']]"
		[Register ("onTouch", "(Landroid/view/View;Landroid/view/MotionEvent;)Z", "GetOnTouch_Landroid_view_View_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTouch (global::Android.Views.View? view, global::Android.Views.MotionEvent? motionEvent)
		{
			// Null view or motion event is sent as a zero handle; KeepAlive in finally holds both
			// wrappers until the Java call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((motionEvent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) motionEvent).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("onTouch.(Landroid/view/View;Landroid/view/MotionEvent;)Z", this, __args);
				return __rm;
			} finally {
				GC.KeepAlive (view);
				GC.KeepAlive (motionEvent);
			}
		}

		/// <summary>
		/// Cached marshal delegate for setDimBackgrounds.
		/// </summary>
		static Delegate? cb_setDimBackgrounds_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of SetDimBackgrounds.
		/// </summary>
		static Delegate GetSetDimBackgrounds_ZHandler ()
		{
			if (cb_setDimBackgrounds_Z == null)
				cb_setDimBackgrounds_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDimBackgrounds_Z);
			return cb_setDimBackgrounds_Z;
		}

		/// <summary>
		/// Java-to-managed path that forwards the flag to the managed SetDimBackgrounds.
		/// </summary>
		static void n_SetDimBackgrounds_Z (IntPtr jnienv, IntPtr native__this, bool dimBackgrounds)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDimBackgrounds (dimBackgrounds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/method[@name='setDimBackgrounds' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDimBackgrounds", "(Z)V", "GetSetDimBackgrounds_ZHandler")]
		protected virtual unsafe void SetDimBackgrounds (bool dimBackgrounds)
		{
			// Passes the flag as the single JNI boolean argument to the Java setDimBackgrounds.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (dimBackgrounds);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDimBackgrounds.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached marshal delegate for setEnabled.
		/// </summary>
		static Delegate? cb_setEnabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of SetEnabled.
		/// </summary>
		static Delegate GetSetEnabled_ZHandler ()
		{
			if (cb_setEnabled_Z == null)
				cb_setEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetEnabled_Z);
			return cb_setEnabled_Z;
		}

		/// <summary>
		/// Java-to-managed path that forwards the flag to the managed SetEnabled.
		/// </summary>
		static void n_SetEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler")]
		public virtual unsafe void SetEnabled (bool enabled)
		{
			// SetEnabled is public, unlike the other setters here, which are protected; it passes
			// the flag unchanged to the Java setEnabled.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (enabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEnabled.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached marshal delegate for setFadeOut.
		/// </summary>
		static Delegate? cb_setFadeOut_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of SetFadeOut.
		/// </summary>
		static Delegate GetSetFadeOut_ZHandler ()
		{
			if (cb_setFadeOut_Z == null)
				cb_setFadeOut_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFadeOut_Z);
			return cb_setFadeOut_Z;
		}

		/// <summary>
		/// Java-to-managed path that forwards the flag to the managed SetFadeOut.
		/// </summary>
		static void n_SetFadeOut_Z (IntPtr jnienv, IntPtr native__this, bool fadeOut)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFadeOut (fadeOut);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/method[@name='setFadeOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFadeOut", "(Z)V", "GetSetFadeOut_ZHandler")]
		protected virtual unsafe void SetFadeOut (bool fadeOut)
		{
			// Passes the flag as the single JNI boolean argument to the Java setFadeOut.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fadeOut);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFadeOut.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached marshal delegate for setFarSwipeFraction, using the float-argument PPF_V shape.
		/// </summary>
		static Delegate? cb_setFarSwipeFraction_F;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of SetFarSwipeFraction.
		/// </summary>
		static Delegate GetSetFarSwipeFraction_FHandler ()
		{
			if (cb_setFarSwipeFraction_F == null)
				cb_setFarSwipeFraction_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetFarSwipeFraction_F);
			return cb_setFarSwipeFraction_F;
		}

		/// <summary>
		/// Java-to-managed path that forwards the float to the managed SetFarSwipeFraction.
		/// </summary>
		static void n_SetFarSwipeFraction_F (IntPtr jnienv, IntPtr native__this, float farSwipeFraction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFarSwipeFraction (farSwipeFraction);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/method[@name='setFarSwipeFraction' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setFarSwipeFraction", "(F)V", "GetSetFarSwipeFraction_FHandler")]
		protected virtual unsafe void SetFarSwipeFraction (float farSwipeFraction)
		{
			// The float is sent unchanged as a JNI float; no range check happens on the managed
			// side.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (farSwipeFraction);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFarSwipeFraction.(F)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached marshal delegate for setFixedBackgrounds.
		/// </summary>
		static Delegate? cb_setFixedBackgrounds_Z;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of SetFixedBackgrounds.
		/// </summary>
		static Delegate GetSetFixedBackgrounds_ZHandler ()
		{
			if (cb_setFixedBackgrounds_Z == null)
				cb_setFixedBackgrounds_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFixedBackgrounds_Z);
			return cb_setFixedBackgrounds_Z;
		}

		/// <summary>
		/// Java-to-managed path that forwards the flag to the managed SetFixedBackgrounds.
		/// </summary>
		static void n_SetFixedBackgrounds_Z (IntPtr jnienv, IntPtr native__this, bool fixedBackgrounds)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetFixedBackgrounds (fixedBackgrounds);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/method[@name='setFixedBackgrounds' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFixedBackgrounds", "(Z)V", "GetSetFixedBackgrounds_ZHandler")]
		protected virtual unsafe void SetFixedBackgrounds (bool fixedBackgrounds)
		{
			// Passes the flag as the single JNI boolean argument to the Java setFixedBackgrounds.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fixedBackgrounds);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFixedBackgrounds.(Z)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached marshal delegate for setNormalSwipeFraction, using the float-argument PPF_V
		/// shape.
		/// </summary>
		static Delegate? cb_setNormalSwipeFraction_F;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute of SetNormalSwipeFraction.
		/// </summary>
		static Delegate GetSetNormalSwipeFraction_FHandler ()
		{
			if (cb_setNormalSwipeFraction_F == null)
				cb_setNormalSwipeFraction_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetNormalSwipeFraction_F);
			return cb_setNormalSwipeFraction_F;
		}

		/// <summary>
		/// Java-to-managed path that forwards the float to the managed SetNormalSwipeFraction.
		/// </summary>
		static void n_SetNormalSwipeFraction_F (IntPtr jnienv, IntPtr native__this, float normalSwipeFraction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetNormalSwipeFraction (normalSwipeFraction);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionTouchListener']/method[@name='setNormalSwipeFraction' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setNormalSwipeFraction", "(F)V", "GetSetNormalSwipeFraction_FHandler")]
		protected virtual unsafe void SetNormalSwipeFraction (float normalSwipeFraction)
		{
			// The float is sent unchanged as a JNI float; any limits on it are left to the Java
			// method.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (normalSwipeFraction);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNormalSwipeFraction.(F)V", this, __args);
			} finally {
			}
		}

	}
}
