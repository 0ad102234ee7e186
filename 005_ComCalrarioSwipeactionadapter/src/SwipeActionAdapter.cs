/*
 * Wraps the Java SwipeActionAdapter, a DecoratorAdapter that also takes the touch listener's
 * action callbacks, as a managed class. Every public member forwards to the Java method of the
 * same name through _members, passing object arguments as Java handles (zero for null) and turning
 * returned handles back into managed objects. For each virtual method, a static Get...Handler
 * builds a delegate around an n_ method once, so Java calls reach any managed override. The
 * setters return whatever adapter the Java method returns, so calls can be chained on that result.
 * Two protected properties read and write Java fields directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Calrario.Swipeactionadapter
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']"
	[global::Android.Runtime.Register ("com/calrario/swipeactionadapter/SwipeActionAdapter", DoNotGenerateAcw=true)]
	public partial class SwipeActionAdapter : global::Com.Calrario.Swipeactionadapter.DecoratorAdapter, global::Com.Calrario.Swipeactionadapter.SwipeActionTouchListener.IActionCallbacks {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/field[@name='mBackgroundResIds']"
		[Register ("mBackgroundResIds")]
		protected global::System.Collections.IDictionary? MBackgroundResIds {
			// Each read fetches the Java HashMap field and wraps it in a JavaDictionary that takes
			// over the local reference. A new wrapper is created on every read.
			get {
				// The field ID string joins the Java field name with its JNI type,
				// java.util.HashMap.
				const string __id = "mBackgroundResIds.Ljava/util/HashMap;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "mBackgroundResIds.Ljava/util/HashMap;";
				// The dictionary is turned into a Java map reference for the store. That temporary
				// local reference is deleted in finally, whether or not SetValue throws.
				IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/field[@name='mSwipeActionListener']"
		[Register ("mSwipeActionListener")]
		protected global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener MSwipeActionListener {
			// Reads mSwipeActionListener straight from the Java field. The managed peer is found
			// or created for the handle, and the result is null when the field is null, despite
			// the non-nullable type.
			get {
				const string __id = "mSwipeActionListener.Lcom/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "mSwipeActionListener.Lcom/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener;";
				// Writes the field directly, so unlike SetSwipeActionListener it runs no Java
				// method. The local reference is released in finally.
				IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Every method and field lookup in this class goes through this one static, keyed to the
		/// Java class name by name and JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/swipeactionadapter/SwipeActionAdapter", typeof (SwipeActionAdapter));

		/// <summary>
		/// The new modifier hides the base adapter's class_ref, so code in this type gets the
		/// SwipeActionAdapter class.
		/// </summary>
		internal static new IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared _members, so base-class calls on this instance resolve against
			// the SwipeActionAdapter class.
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType mark this binding's own Java class and managed type
			// for the base Java.Lang.Object, as opposed to those of a managed subclass.
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object. It only passes the handle and
		/// ownership to the base and creates nothing.
		/// </summary>
		protected SwipeActionAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/constructor[@name='SwipeActionAdapter' and count(parameter)=1 and parameter[1][@type='android.widget.BaseAdapter']]"
		[Register (".ctor", "(Landroid/widget/BaseAdapter;)V", "")]
		public unsafe SwipeActionAdapter (global::Android.Widget.BaseAdapter? baseAdapter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given a zero handle. If Handle is already non-zero by this
			// point, the Java object already exists, and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((baseAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseAdapter).Handle);
				// StartCreateInstance allocates the Java object for this.GetType(), which may be a
				// managed subclass. SetHandle binds it before FinishCreateInstance runs the Java
				// constructor with the wrapped BaseAdapter, so callbacks made during that
				// constructor can find this managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/widget/BaseAdapter;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/widget/BaseAdapter;)V", this, __args);
			} finally {
				// KeepAlive holds baseAdapter until the Java constructor has returned, so its
				// handle stays valid for the whole call.
				global::System.GC.KeepAlive (baseAdapter);
			}
		}

		/// <summary>
		/// Each cb_ field caches one marshalling delegate for the life of the process. The
		/// Get...Handler named in a Register attribute fills it on first request.
		/// </summary>
		static Delegate? cb_getListView;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the ListView getter, so the runtime uses it when
		/// Java's getListView must reach a managed override.
		/// </summary>
		static Delegate GetGetListViewHandler ()
		{
			if (cb_getListView == null)
				cb_getListView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListView);
			return cb_getListView;
		}

		/// <summary>
		/// Runs when Java calls getListView on this object. It reads the virtual ListView property,
		/// so a managed override is honoured, and returns a new local reference for the JNI caller.
		/// </summary>
		static IntPtr n_GetListView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ListView);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='getListView' and count(parameter)=0]"
		public virtual unsafe global::Android.Widget.AbsListView ListView {
			// Only a getter exists. Setting the list view goes through the separate SetListView
			// method.
			[Register ("getListView", "()Landroid/widget/AbsListView;", "GetGetListViewHandler")]
			get {
				const string __id = "getListView.()Landroid/widget/AbsListView;";
				try {
					// The call dispatches virtually on the Java object, and GetObject takes
					// ownership of the returned local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Widget.AbsListView> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate? cb_addBackground_Lcom_calrario_swipeactionadapter_SwipeDirection_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type matches n_AddBackground: two pointers, a reference and an int in, a
		/// reference out.
		/// </summary>
		static Delegate GetAddBackground_Lcom_calrario_swipeactionadapter_SwipeDirection_IHandler ()
		{
			if (cb_addBackground_Lcom_calrario_swipeactionadapter_SwipeDirection_I == null)
				cb_addBackground_Lcom_calrario_swipeactionadapter_SwipeDirection_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_AddBackground_Lcom_calrario_swipeactionadapter_SwipeDirection_I);
			return cb_addBackground_Lcom_calrario_swipeactionadapter_SwipeDirection_I;
		}

		/// <summary>
		/// Routes Java's addBackground to the managed AddBackground. The adapter it returns is
		/// converted to a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_AddBackground_Lcom_calrario_swipeactionadapter_SwipeDirection_I (IntPtr jnienv, IntPtr native__this, IntPtr native_key, int resId)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null key from Java stays null and is passed on to AddBackground, despite the
			// non-nullable parameter.
			global::Com.Calrario.Swipeactionadapter.SwipeDirection? key = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_key, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AddBackground (key!, resId));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='addBackground' and count(parameter)=2 and parameter[1][@type='com.calrario.swipeactionadapter.SwipeDirection'] and parameter[2][@type='int']]"
		[Register ("addBackground", "(Lcom/calrario/swipeactionadapter/SwipeDirection;I)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;", "GetAddBackground_Lcom_calrario_swipeactionadapter_SwipeDirection_IHandler")]
		public virtual unsafe global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter? AddBackground (global::Com.Calrario.Swipeactionadapter.SwipeDirection key, int resId)
		{
			// The const __id combines the Java method name and JNI signature, and _members uses it
			// to find the method.
			const string __id = "addBackground.(Lcom/calrario/swipeactionadapter/SwipeDirection;I)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// key is sent as its Java handle, or zero for null. resId is passed as a plain
				// int.
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				__args [1] = new JniArgumentValue (resId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java object is converted through GetObject. If it is the same Java
				// object as this, the existing managed peer is returned.
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps key reachable until the Java call has finished with its handle.
				global::System.GC.KeepAlive (key);
			}
		}

		static Delegate? cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
		/// <summary>
		/// The adapter has its own hasActions delegate slot, separate from the listener invoker's
		/// slot of the same name.
		/// </summary>
		static Delegate GetHasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
		{
			if (cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
				cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_Z) n_HasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_);
			return cb_hasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_;
		}

		/// <summary>
		/// Entry point for Java calls to hasActions on this adapter. The position passes through
		/// unchanged, and the direction is wrapped without taking ownership.
		/// </summary>
		static bool n_HasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, int position, IntPtr native_direction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Calrario.Swipeactionadapter.SwipeDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_direction, JniHandleOwnership.DoNotTransfer);
			// Dispatching through the virtual HasActions means a managed subclass override decides
			// the answer Java receives.
			bool __ret = __this.HasActions (position, direction!);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='hasActions' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.calrario.swipeactionadapter.SwipeDirection']]"
		[Register ("hasActions", "(ILcom/calrario/swipeactionadapter/SwipeDirection;)Z", "GetHasActions_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler")]
		public virtual unsafe bool HasActions (int position, global::Com.Calrario.Swipeactionadapter.SwipeDirection direction)
		{
			const string __id = "hasActions.(ILcom/calrario/swipeactionadapter/SwipeDirection;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (position);
				__args [1] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
				// The boolean from the Java method is returned as it is. Meanwhile direction is
				// kept alive in finally until the call completes.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (direction);
			}
		}

		static Delegate? cb_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
		/// <summary>
		/// The onAction delegate takes three references and returns nothing: one for the list view
		/// and one for each array.
		/// </summary>
		static Delegate GetOnAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
		{
			if (cb_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ == null)
				cb_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_);
			return cb_onAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_;
		}

		/// <summary>
		/// Reads both Java arrays into managed arrays, calls the managed OnAction, then writes the
		/// managed contents back. A managed override that edits the arrays in place therefore
		/// changes what Java sees. Example: an override that changes position[0] from 2 to 4 leaves
		/// 4 in the Java int array when the callback returns.
		/// </summary>
		static void n_OnAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listView, IntPtr native_position, IntPtr native_direction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.ListView? listView = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_listView, JniHandleOwnership.DoNotTransfer);
			int[]? position = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_position, JniHandleOwnership.DoNotTransfer, typeof (int));
			global::Com.Calrario.Swipeactionadapter.SwipeDirection[]? direction = (global::Com.Calrario.Swipeactionadapter.SwipeDirection[]?) global::Android.Runtime.JNIEnv.GetArray (native_direction, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Calrario.Swipeactionadapter.SwipeDirection));
			// The ! marks affect only nullable analysis. Null values are passed to OnAction as
			// they are.
			__this.OnAction (listView!, position!, direction!);
			// Null Java arrays give null managed arrays, and their copy-back is skipped.
			if (position != null)
				global::Android.Runtime.JNIEnv.CopyArray (position, native_position);
			if (direction != null)
				global::Android.Runtime.JNIEnv.CopyArray (direction, native_direction);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='onAction' and count(parameter)=3 and parameter[1][@type='android.widget.ListView'] and parameter[2][@type='int[]'] and parameter[3][@type='com.calrario.swipeactionadapter.SwipeDirection[]']]"
		[Register ("onAction", "(Landroid/widget/ListView;[I[Lcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnAction_Landroid_widget_ListView_arrayIarrayLcom_calrario_swipeactionadapter_SwipeDirection_Handler")]
		public virtual unsafe void OnAction (global::Android.Widget.ListView listView, int[] position, global::Com.Calrario.Swipeactionadapter.SwipeDirection[] direction)
		{
			const string __id = "onAction.(Landroid/widget/ListView;[I[Lcom/calrario/swipeactionadapter/SwipeDirection;)V";
			// Temporary Java arrays are built from the managed arguments before the call. The
			// finally block copies their contents back and frees them, so Java-side edits reach
			// the caller's arrays even if the call throws.
			var native_position = JNIEnv.NewArray (position);
			// The direction array becomes a Java array of SwipeDirection references taken from the
			// managed elements.
			var native_direction = JNIEnv.NewArray (direction);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((listView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listView).Handle);
				__args [1] = new JniArgumentValue (native_position);
				__args [2] = new JniArgumentValue (native_direction);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and deletion are tied to a non-null managed array, mirroring the
				// callback path above.
				if (position != null) {
					JNIEnv.CopyArray (native_position, position);
					JNIEnv.DeleteLocalRef (native_position);
				}
				if (direction != null) {
					JNIEnv.CopyArray (native_direction, direction);
					JNIEnv.DeleteLocalRef (native_direction);
				}
				// All three arguments stay reachable until after the copy-back, so no object whose
				// handle was passed is collected while Java might still use it.
				global::System.GC.KeepAlive (listView);
				global::System.GC.KeepAlive (position);
				global::System.GC.KeepAlive (direction);
			}
		}

		static Delegate? cb_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
		/// <summary>
		/// onPreAction needs a boolean result, so its delegate ends in Z where the swipe callbacks
		/// end in V.
		/// </summary>
		static Delegate GetOnPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
		{
			if (cb_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
				cb_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_Z) n_OnPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_);
			return cb_onPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
		}

		/// <summary>
		/// Routes Java's onPreAction to the managed OnPreAction. Its boolean result is returned to
		/// Java unchanged.
		/// </summary>
		static bool n_OnPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listView, int position, IntPtr native_direction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.ListView? listView = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_listView, JniHandleOwnership.DoNotTransfer);
			global::Com.Calrario.Swipeactionadapter.SwipeDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_direction, JniHandleOwnership.DoNotTransfer);
			// A managed override of OnPreAction decides the value returned here.
			bool __ret = __this.OnPreAction (listView!, position, direction!);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='onPreAction' and count(parameter)=3 and parameter[1][@type='android.widget.ListView'] and parameter[2][@type='int'] and parameter[3][@type='com.calrario.swipeactionadapter.SwipeDirection']]"
		[Register ("onPreAction", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)Z", "GetOnPreAction_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler")]
		public virtual unsafe bool OnPreAction (global::Android.Widget.ListView listView, int position, global::Com.Calrario.Swipeactionadapter.SwipeDirection direction)
		{
			// Like HasActions, this invokes the Java method virtually and returns its boolean.
			// Both object arguments are passed as handles, or zero for null.
			const string __id = "onPreAction.(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((listView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listView).Handle);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (listView);
				global::System.GC.KeepAlive (direction);
			}
		}

		static Delegate? cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate for the onSwipeEnded callback, built on first request like the others.
		/// </summary>
		static Delegate GetOnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
		{
			if (cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
				cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_);
			return cb_onSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
		}

		/// <summary>
		/// Callback path for onSwipeEnded. Both objects are wrapped without ownership transfer and
		/// the managed method is called, with no result to return.
		/// </summary>
		static void n_OnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listView, int position, IntPtr native_direction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.ListView? listView = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_listView, JniHandleOwnership.DoNotTransfer);
			global::Com.Calrario.Swipeactionadapter.SwipeDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_direction, JniHandleOwnership.DoNotTransfer);
			__this.OnSwipeEnded (listView!, position, direction!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='onSwipeEnded' and count(parameter)=3 and parameter[1][@type='android.widget.ListView'] and parameter[2][@type='int'] and parameter[3][@type='com.calrario.swipeactionadapter.SwipeDirection']]"
		[Register ("onSwipeEnded", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnSwipeEnded_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler")]
		public virtual unsafe void OnSwipeEnded (global::Android.Widget.ListView listView, int position, global::Com.Calrario.Swipeactionadapter.SwipeDirection direction)
		{
			// Forwards to Java onSwipeEnded with the list view handle, the position and the
			// direction handle.
			const string __id = "onSwipeEnded.(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((listView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listView).Handle);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both object arguments are kept alive until the Java call has returned.
				global::System.GC.KeepAlive (listView);
				global::System.GC.KeepAlive (direction);
			}
		}

		static Delegate? cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
#pragma warning disable 0169
		static Delegate GetOnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler ()
		{
			if (cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ == null)
				cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_V) n_OnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_);
			return cb_onSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_;
		}

		/// <summary>
		/// Same path as the onSwipeEnded callback, targeting OnSwipeStarted.
		/// </summary>
		static void n_OnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listView, int position, IntPtr native_direction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.ListView? listView = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_listView, JniHandleOwnership.DoNotTransfer);
			global::Com.Calrario.Swipeactionadapter.SwipeDirection? direction = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeDirection> (native_direction, JniHandleOwnership.DoNotTransfer);
			__this.OnSwipeStarted (listView!, position, direction!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='onSwipeStarted' and count(parameter)=3 and parameter[1][@type='android.widget.ListView'] and parameter[2][@type='int'] and parameter[3][@type='com.calrario.swipeactionadapter.SwipeDirection']]"
		[Register ("onSwipeStarted", "(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V", "GetOnSwipeStarted_Landroid_widget_ListView_ILcom_calrario_swipeactionadapter_SwipeDirection_Handler")]
		public virtual unsafe void OnSwipeStarted (global::Android.Widget.ListView listView, int position, global::Com.Calrario.Swipeactionadapter.SwipeDirection direction)
		{
			// Mirrors OnSwipeEnded: three arguments and no result, with both objects kept alive
			// through the call.
			const string __id = "onSwipeStarted.(Landroid/widget/ListView;ILcom/calrario/swipeactionadapter/SwipeDirection;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((listView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listView).Handle);
				__args [1] = new JniArgumentValue (position);
				__args [2] = new JniArgumentValue ((direction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) direction).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (listView);
				global::System.GC.KeepAlive (direction);
			}
		}

		static Delegate? cb_setDimBackgrounds_Z;
#pragma warning disable 0169
		/// <summary>
		/// The three boolean setters share this delegate shape: two pointers and a boolean in, a
		/// reference out.
		/// </summary>
		static Delegate GetSetDimBackgrounds_ZHandler ()
		{
			if (cb_setDimBackgrounds_Z == null)
				cb_setDimBackgrounds_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetDimBackgrounds_Z);
			return cb_setDimBackgrounds_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a bool and is handed to the managed setter. The adapter it
		/// returns goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_SetDimBackgrounds_Z (IntPtr jnienv, IntPtr native__this, bool dimBackgrounds)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetDimBackgrounds (dimBackgrounds));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='setDimBackgrounds' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDimBackgrounds", "(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;", "GetSetDimBackgrounds_ZHandler")]
		public virtual unsafe global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter? SetDimBackgrounds (bool dimBackgrounds)
		{
			const string __id = "setDimBackgrounds.(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A single boolean argument is passed. No object handle is involved, so nothing
				// needs KeepAlive.
				__args [0] = new JniArgumentValue (dimBackgrounds);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_setFadeOut_Z;
#pragma warning disable 0169
		static Delegate GetSetFadeOut_ZHandler ()
		{
			if (cb_setFadeOut_Z == null)
				cb_setFadeOut_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetFadeOut_Z);
			return cb_setFadeOut_Z;
		}

		/// <summary>
		/// Same shape as n_SetDimBackgrounds_Z, forwarding to SetFadeOut.
		/// </summary>
		static IntPtr n_SetFadeOut_Z (IntPtr jnienv, IntPtr native__this, bool mFadeOut)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetFadeOut (mFadeOut));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='setFadeOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFadeOut", "(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;", "GetSetFadeOut_ZHandler")]
		public virtual unsafe global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter? SetFadeOut (bool mFadeOut)
		{
			const string __id = "setFadeOut.(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mFadeOut);
				// Returns the adapter the Java setter returns, wrapped through GetObject, which
				// takes ownership of the local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_setFarSwipeFraction_F;
#pragma warning disable 0169
		/// <summary>
		/// The float setters use a delegate that takes two pointers and a float and returns a
		/// reference.
		/// </summary>
		static Delegate GetSetFarSwipeFraction_FHandler ()
		{
			if (cb_setFarSwipeFraction_F == null)
				cb_setFarSwipeFraction_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_SetFarSwipeFraction_F);
			return cb_setFarSwipeFraction_F;
		}

		/// <summary>
		/// The float crosses JNI as it is. No range check is made here before it reaches the
		/// managed setter.
		/// </summary>
		static IntPtr n_SetFarSwipeFraction_F (IntPtr jnienv, IntPtr native__this, float farSwipeFraction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetFarSwipeFraction (farSwipeFraction));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='setFarSwipeFraction' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setFarSwipeFraction", "(F)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;", "GetSetFarSwipeFraction_FHandler")]
		public virtual unsafe global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter? SetFarSwipeFraction (float farSwipeFraction)
		{
			const string __id = "setFarSwipeFraction.(F)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// farSwipeFraction is passed unchanged as a JNI float.
				__args [0] = new JniArgumentValue (farSwipeFraction);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_setFixedBackgrounds_Z;
#pragma warning disable 0169
		static Delegate GetSetFixedBackgrounds_ZHandler ()
		{
			if (cb_setFixedBackgrounds_Z == null)
				cb_setFixedBackgrounds_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetFixedBackgrounds_Z);
			return cb_setFixedBackgrounds_Z;
		}

		/// <summary>
		/// Forwards Java's setFixedBackgrounds to the managed SetFixedBackgrounds and returns its
		/// result as a local reference.
		/// </summary>
		static IntPtr n_SetFixedBackgrounds_Z (IntPtr jnienv, IntPtr native__this, bool fixedBackgrounds)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetFixedBackgrounds (fixedBackgrounds));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='setFixedBackgrounds' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setFixedBackgrounds", "(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;", "GetSetFixedBackgrounds_ZHandler")]
		public virtual unsafe global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter? SetFixedBackgrounds (bool fixedBackgrounds)
		{
			const string __id = "setFixedBackgrounds.(Z)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (fixedBackgrounds);
				// Invoked virtually, so a Java subclass override of setFixedBackgrounds is the one
				// that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_setListView_Landroid_widget_ListView_;
#pragma warning disable 0169
		/// <summary>
		/// The list view setter's delegate takes one reference and returns one.
		/// </summary>
		static Delegate GetSetListView_Landroid_widget_ListView_Handler ()
		{
			if (cb_setListView_Landroid_widget_ListView_ == null)
				cb_setListView_Landroid_widget_ListView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetListView_Landroid_widget_ListView_);
			return cb_setListView_Landroid_widget_ListView_;
		}

		static IntPtr n_SetListView_Landroid_widget_ListView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listView)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The ListView argument is wrapped without taking ownership, because the reference
			// belongs to the Java caller.
			global::Android.Widget.ListView? listView = global::Java.Lang.Object.GetObject<global::Android.Widget.ListView> (native_listView, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetListView (listView!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='setListView' and count(parameter)=1 and parameter[1][@type='android.widget.ListView']]"
		[Register ("setListView", "(Landroid/widget/ListView;)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;", "GetSetListView_Landroid_widget_ListView_Handler")]
		public virtual unsafe global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter? SetListView (global::Android.Widget.ListView listView)
		{
			const string __id = "setListView.(Landroid/widget/ListView;)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listView is sent as a zero handle. KeepAlive in finally keeps a non-null
				// one reachable through the call.
				__args [0] = new JniArgumentValue ((listView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listView).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (listView);
			}
		}

		static Delegate? cb_setNormalSwipeFraction_F;
#pragma warning disable 0169
		static Delegate GetSetNormalSwipeFraction_FHandler ()
		{
			if (cb_setNormalSwipeFraction_F == null)
				cb_setNormalSwipeFraction_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_L) n_SetNormalSwipeFraction_F);
			return cb_setNormalSwipeFraction_F;
		}

		/// <summary>
		/// Float callback for setNormalSwipeFraction, with the same shape as the far-fraction one.
		/// </summary>
		static IntPtr n_SetNormalSwipeFraction_F (IntPtr jnienv, IntPtr native__this, float normalSwipeFraction)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetNormalSwipeFraction (normalSwipeFraction));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='setNormalSwipeFraction' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setNormalSwipeFraction", "(F)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;", "GetSetNormalSwipeFraction_FHandler")]
		public virtual unsafe global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter? SetNormalSwipeFraction (float normalSwipeFraction)
		{
			const string __id = "setNormalSwipeFraction.(F)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// normalSwipeFraction is passed unchanged. No check is made here against the far
				// fraction or any range.
				__args [0] = new JniArgumentValue (normalSwipeFraction);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the setSwipeActionListener callback, created by the handler below on
		/// first request.
		/// </summary>
		static Delegate? cb_setSwipeActionListener_Lcom_calrario_swipeactionadapter_SwipeActionAdapter_SwipeActionListener_;
#pragma warning disable 0169
		static Delegate GetSetSwipeActionListener_Lcom_calrario_swipeactionadapter_SwipeActionAdapter_SwipeActionListener_Handler ()
		{
			if (cb_setSwipeActionListener_Lcom_calrario_swipeactionadapter_SwipeActionAdapter_SwipeActionListener_ == null)
				cb_setSwipeActionListener_Lcom_calrario_swipeactionadapter_SwipeActionAdapter_SwipeActionListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSwipeActionListener_Lcom_calrario_swipeactionadapter_SwipeActionAdapter_SwipeActionListener_);
			return cb_setSwipeActionListener_Lcom_calrario_swipeactionadapter_SwipeActionAdapter_SwipeActionListener_;
		}

		/// <summary>
		/// The Java listener reference is looked up as a managed ISwipeActionListener. For an
		/// object implemented in Java this yields an ISwipeActionListenerInvoker, as named on the
		/// interface's Register attribute.
		/// </summary>
		static IntPtr n_SetSwipeActionListener_Lcom_calrario_swipeactionadapter_SwipeActionAdapter_SwipeActionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mSwipeActionListener)
		{
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener? mSwipeActionListener = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener> (native_mSwipeActionListener, JniHandleOwnership.DoNotTransfer);
			// The managed setter's return value is converted to a new local reference owned by the
			// Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSwipeActionListener (mSwipeActionListener!));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='SwipeActionAdapter']/method[@name='setSwipeActionListener' and count(parameter)=1 and parameter[1][@type='com.calrario.swipeactionadapter.SwipeActionAdapter.SwipeActionListener']]"
		[Register ("setSwipeActionListener", "(Lcom/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener;)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;", "GetSetSwipeActionListener_Lcom_calrario_swipeactionadapter_SwipeActionAdapter_SwipeActionListener_Handler")]
		public virtual unsafe global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter? SetSwipeActionListener (global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter.ISwipeActionListener mSwipeActionListener)
		{
			const string __id = "setSwipeActionListener.(Lcom/calrario/swipeactionadapter/SwipeActionAdapter$SwipeActionListener;)Lcom/calrario/swipeactionadapter/SwipeActionAdapter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener must be a Java peer: the cast to Java.Lang.Object throws for a
				// managed object that implements the interface without deriving from it. Null is
				// sent as zero.
				__args [0] = new JniArgumentValue (mSwipeActionListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) mSwipeActionListener).Handle);
				// This runs the Java setter, unlike assigning MSwipeActionListener, which writes
				// the field without calling any Java method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.SwipeActionAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps the listener peer reachable until the Java setter has returned.
				global::System.GC.KeepAlive (mSwipeActionListener);
			}
		}

	}
}
