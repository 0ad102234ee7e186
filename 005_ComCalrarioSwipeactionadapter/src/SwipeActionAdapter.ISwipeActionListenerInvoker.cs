/*
 * Declares the managed form of the Java listener interface and an invoker that wraps a Java object
 * implementing it. The Register attributes on the interface members give each JNI signature and
 * name a static Get...Handler on the invoker. Each handler builds, once, a delegate around an n_
 * method, which turns a Java call into a call on the managed object found for the Java this. In
 * the other direction, the invoker's instance methods look up the Java method ID on first use and
 * call the wrapped object through JNI. Arrays passed either way are copied back after the call, so
 * in-place edits reach the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Calrario.Swipeactionadapter
{

	public partial class SwipeActionAdapter {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/interface[@name='SwipeActionListener']"
		[Register ("com/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener", "", "Com.Calrario.Swipeactionadapter.SwipeActionAdapter/ISwipeActionListenerInvoker")]
		public interface ISwipeActionListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// Each Register entry pairs the Java method name and JNI signature with a handler
			/// method, given as method name, owning type and assembly, that supplies the native
			/// callback delegate.
			/// </summary>
			[Register ("hasActions", "(ILcom/calrario/swipeactionadapter/SwipeDirection;)Z", "GetHasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionAdapter/ISwipeActionListenerInvoker, SwipeActionsHelper")]
			bool HasActions (int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1);

			[Register ("onSwipe", "([I[Lcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionAdapter/ISwipeActionListenerInvoker, SwipeActionsHelper")]
			void OnSwipe (int[] p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection[] p1);

			[Register ("onSwipeEnded", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionAdapter/ISwipeActionListenerInvoker, SwipeActionsHelper")]
			void OnSwipeEnded (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2);

			[Register ("onSwipeStarted", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionAdapter/ISwipeActionListenerInvoker, SwipeActionsHelper")]
			void OnSwipeStarted (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2);

			[Register ("shouldDismiss", "(ILcom/calrario/swipeactionadapter/SwipeDirection;)Z", "GetShouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler:Com.Calrario.Swipeactionadapter.SwipeActionAdapter/ISwipeActionListenerInvoker, SwipeActionsHelper")]
			bool ShouldDismiss (int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/interface[@name='SwipeActionListener']"
		[Register ("com/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener", DoNotGenerateAcw=true)]
		internal class ISwipeActionListenerInvoker : global::Java.Lang.Object, global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener {
			/// <summary>
			/// _members is shared by every invoker and keyed to the interface name, so
			/// java_class_ref is the interface's class rather than the concrete class of any
			/// wrapped object.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener", typeof (ISwipeActionListenerInvoker));

			static IntPtr java_class_ref {
				// java_class_ref is used only by Validate, to test whether a handle's object
				// implements the interface.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives the base class the shared _members for its member lookups on this
				// instance.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Unlike the static reference, ThresholdClass returns the per-instance class_ref,
				// the runtime class of the wrapped object captured in the constructor.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// ThresholdType is the invoker type itself, taken from _members.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// class_ref is a JNI global reference owned by this instance. It is created in the
			/// constructor and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Goes through Java.Lang.Object.GetObject, which finds the existing managed peer
				// for the handle or creates one, instead of constructing an invoker directly.
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Validate runs before the base constructor stores the handle. An object that does
				// not implement the interface therefore fails with an InvalidCastException naming
				// its actual Java class, and no wrapper is created.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.calrario.swipeactionadapter.SwipeActionAdapter.SwipeActionListener'.");
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is released before base.Dispose. Zeroing the field means a
				// second Dispose call skips the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ISwipeActionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is valid only in the current JNI
				// frame. It is promoted to a global reference so it lasts as long as the instance.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// Freeing the local reference right after promotion keeps the JNI local reference
				// table from growing with each wrapped object.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The delegate is cached in a static field so its marshalling wrapper is built once
			/// and stays reachable while native code may call it.
			/// </summary>
			static Delegate? cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			/// <summary>
			/// Returned to the runtime when it binds the Java hasActions callback. The delegate
			/// type matches n_HasActions: two pointers, an int and a reference in, a boolean out.
			/// </summary>
			static Delegate GetHasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_HasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			/// <summary>
			/// Called from Java with the raw JNI environment and this pointer. The managed listener
			/// is looked up without taking ownership of the handle, because that reference belongs
			/// to the Java caller. The direction is wrapped the same way and is null if Java passed
			/// null.
			/// </summary>
			static bool n_HasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Calrario.Swipeactionadapter.SwipeDirection? p1 = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The ! only silences nullable warnings. A null direction is still passed through
				// to the listener.
				bool __ret = __this.HasActions (p0, p1!);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/interface[@name='SwipeActionListener']/method[@name='hasActions' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.calrario.swipeactionadapter.SwipeDirection']]"
			public unsafe bool HasActions (int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1)
			{
				// Method IDs are resolved lazily against class_ref, the wrapped object's own
				// class, and cached per instance. Zero means the ID has not been looked up yet.
				if (id_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "hasActions", "(ILcom/calrario/swipeactionadapter/SwipeDirection;)Z");
				// Arguments go into a stack-allocated JValue block in declaration order: the int
				// as it is, and the direction as its Java handle, or zero for null.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// CallBooleanMethod dispatches virtually on the Java object, so the Java
				// implementation's hasActions runs and its result is returned unchanged.
				var __ret = JNIEnv.CallBooleanMethod  (Handle, id_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_, __args);
				return __ret;
			}

			/// <summary>
			/// Cached separately from the hasActions delegate. Each interface method has its own
			/// static slot.
			/// </summary>
			static Delegate? cb_onSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			static Delegate GetOnSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_onSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_onSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_onSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			/// <summary>
			/// The Java arrays are read into new managed arrays, the listener is called, and any
			/// changes it made are written back to the Java arrays, so Java sees in-place edits.
			/// Example: if the listener changes p0[0] from 3 to 5, CopyArray stores 5 into the Java
			/// int array before this returns.
			/// </summary>
			static void n_OnSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Passing typeof(int) as the element type makes GetArray produce an int[]. The
				// SwipeDirection type below makes it produce wrapped direction objects.
				int[]? p0 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
				global::Com.Calrario.Swipeactionadapter.SwipeDirection[]? p1 = (global::Com.Calrario.Swipeactionadapter.SwipeDirection[]?) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Calrario.Swipeactionadapter.SwipeDirection));
				__this.OnSwipe (p0!, p1!);
				// A null Java array yields a null managed array, and the copy-back is skipped for
				// it.
				if (p0 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
				if (p1 != null)
					global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			}
#pragma warning restore 0169

			IntPtr id_onSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/interface[@name='SwipeActionListener']/method[@name='onSwipe' and count(parameter)=2 and parameter[1][@type='int[]'] and parameter[2][@type='com.calrario.swipeactionadapter.SwipeDirection[]']]"
			public unsafe void OnSwipe (int[] p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection[] p1)
			{
				if (id_onSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_onSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "onSwipe", "([I[Lcom/calrario/swipeactionadapter/SwipeDirection;)V");
				// NewArray creates Java-side arrays from the managed ones for the call. The
				// copy-back below then brings any edits made by the Java method into the caller's
				// arrays.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				IntPtr native_p1 = JNIEnv.NewArray (p1);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				// The call runs on Handle, the wrapped Java object, using the ID resolved against
				// its class.
				JNIEnv.CallVoidMethod  (Handle, id_onSwipe_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_, __args);
				// Copy-back and deletion of the local reference both happen only for a non-null
				// managed argument.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
				if (p1 != null) {
					// The direction array is handled the same way, writing back any SwipeDirection
					// references the Java method replaced.
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}

			static Delegate? cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			static Delegate GetOnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			static void n_OnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Each object argument is wrapped without taking ownership, and the int position
				// passes through unchanged.
				global::Android.Widget.ListView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Calrario.Swipeactionadapter.SwipeDirection? p2 = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnSwipeEnded (p0!, p1, p2!);
			}
#pragma warning restore 0169

			IntPtr id_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/interface[@name='SwipeActionListener']/method[@name='onSwipeEnded' and count(parameter)=3 and parameter[1][@type='android.widget.ListView'] and parameter[2][@type='int'] and parameter[3][@type='com.calrario.swipeactionadapter.SwipeDirection']]"
			public unsafe void OnSwipeEnded (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				if (id_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "onSwipeEnded", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V");
				JValue* __args = stackalloc JValue [3];
				// A null object argument is sent to Java as a zero handle, which JNI treats as
				// null.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Nothing is copied back here because no array is passed.
				JNIEnv.CallVoidMethod  (Handle, id_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_, __args);
			}

			static Delegate? cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			static Delegate GetOnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			static void n_OnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Mirrors the onSwipeEnded callback path. Only the target method differs.
				global::Android.Widget.ListView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Calrario.Swipeactionadapter.SwipeDirection? p2 = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnSwipeStarted (p0!, p1, p2!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache for the onSwipeStarted method ID, filled on the first call.
			/// </summary>
			IntPtr id_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/interface[@name='SwipeActionListener']/method[@name='onSwipeStarted' and count(parameter)=3 and parameter[1][@type='android.widget.ListView'] and parameter[2][@type='int'] and parameter[3][@type='com.calrario.swipeactionadapter.SwipeDirection']]"
			public unsafe void OnSwipeStarted (global::Android.Widget.ListView p0, int p1, global::Com.Calrario.Swipeactionadapter.SwipeDirection p2)
			{
				if (id_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "onSwipeStarted", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1);
				__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_, __args);
			}

			/// <summary>
			/// shouldDismiss follows the same pattern as hasActions: an int and a direction in, a
			/// boolean returned straight from the call.
			/// </summary>
			static Delegate? cb_shouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
			static Delegate GetShouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
			{
				if (cb_shouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
					cb_shouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_ShouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_);
				return cb_shouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			}

			static bool n_ShouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Calrario.Swipeactionadapter.SwipeDirection? p1 = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_p1, JniHandleOwnership.DoNotTransfer);
				// The listener's boolean answer becomes the return value of the Java shouldDismiss
				// call.
				bool __ret = __this.ShouldDismiss (p0, p1!);
				return __ret;
			}
#pragma warning restore 0169

			IntPtr id_shouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/interface[@name='SwipeActionListener']/method[@name='shouldDismiss' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.calrario.swipeactionadapter.SwipeDirection']]"
			public unsafe bool ShouldDismiss (int p0, global::Com.Calrario.Swipeactionadapter.SwipeDirection p1)
			{
				// As in HasActions, the ID is looked up against class_ref on the first call and
				// reused after that.
				if (id_shouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_ == IntPtr.Zero)
					id_shouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNIEnv.GetMethodID (class_ref, "shouldDismiss", "(ILcom/calrario/swipeactionadapter/SwipeDirection;)Z");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __ret = JNIEnv.CallBooleanMethod  (Handle, id_shouldDismiss_ILcom_calrario_swipeactionadapter_SwipeDirection_, __args);
				return __ret;
			}
		}
	}
}
