/*
 * Exposes the Java class com.calrario.swipeactionadapter.DecoratorAdapter, a BaseAdapter built
 * around another BaseAdapter, so managed code can create and call it. The public constructor
 * builds the Java object around the given adapter. Count, GetItem, GetItemId and GetView each call
 * the matching Java method through _members. Each of those members also has a static n_ callback
 * and a handler that caches its delegate, which lets a call from Java reach the managed member,
 * including a subclass override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Calrario.Swipeactionadapter {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='DecoratorAdapter']"
	[global::Android.Runtime.Register ("com/calrario/swipeactionadapter/DecoratorAdapter", DoNotGenerateAcw=true)]
	public partial class DecoratorAdapter : global::Android.Widget.BaseAdapter {
		/// <summary>
		/// _members holds the Java type name and peer data. Every invoke in this class, and the
		/// class_ref, JniPeerMembers and ThresholdType properties, go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/calrario/swipeactionadapter/DecoratorAdapter", typeof (DecoratorAdapter));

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
			// Unlike the listener invokers, the threshold class here is the static
			// DecoratorAdapter class, not the class of the individual object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists: it wraps javaReference and follows transfer for
		/// ownership instead of creating anything.
		/// </summary>
		protected DecoratorAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='DecoratorAdapter']/constructor[@name='DecoratorAdapter' and count(parameter)=1 and parameter[1][@type='android.widget.BaseAdapter']]"
		[Register (".ctor", "(Landroid/widget/BaseAdapter;)V", "")]
		public unsafe DecoratorAdapter (global::Android.Widget.BaseAdapter? baseAdapter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/widget/BaseAdapter;)V";

			// If a handle is already attached, return at once so that no second Java object is
			// created for the same managed instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null adapter is passed to the Java constructor as a null reference.
				__args [0] = new JniArgumentValue ((baseAdapter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseAdapter).Handle);
				// Construction takes three steps in this order. StartCreateInstance creates the
				// Java object for this object's runtime type. SetHandle adopts the returned local
				// reference as this wrapper's handle. FinishCreateInstance then runs the
				// "(Landroid/widget/BaseAdapter;)V" constructor with the adapter argument.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the managed baseAdapter reachable until the JNI calls above finish, so its
				// handle is not released mid-call.
				global::System.GC.KeepAlive (baseAdapter);
			}
		}

		static Delegate? cb_getCount;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built on first request and cached. The Register attribute on Count names
		/// this handler for the Java getCount method.
		/// </summary>
		static Delegate GetGetCountHandler ()
		{
			if (cb_getCount == null)
				cb_getCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCount);
			return cb_getCount;
		}

		static int n_GetCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.DecoratorAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Count is virtual, so a managed subclass's override is what answers the Java call.
			return __this.Count;
		}
#pragma warning restore 0169

		public override unsafe int Count {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='DecoratorAdapter']/method[@name='getCount' and count(parameter)=0]"
			[Register ("getCount", "()I", "GetGetCountHandler")]
			get {
				const string __id = "getCount.()I";
				try {
					// Calls Java getCount on this object's handle. "getCount.()I" names the method
					// and its signature: no arguments, int result.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getItem_I;
#pragma warning disable 0169
		static Delegate GetGetItem_IHandler ()
		{
			if (cb_getItem_I == null)
				cb_getItem_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetItem_I);
			return cb_getItem_I;
		}

		static IntPtr n_GetItem_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.DecoratorAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a local reference to the returned object.
			return JNIEnv.ToLocalJniHandle (__this.GetItem (position));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='DecoratorAdapter']/method[@name='getItem' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getItem", "(I)Ljava/lang/Object;", "GetGetItem_IHandler")]
		public override unsafe global::Java.Lang.Object? GetItem (int position)
		{
			const string __id = "getItem.(I)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (position);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives the returned local reference to the wrapper that
				// GetObject returns. A null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate? cb_getItemId_I;
#pragma warning disable 0169
		static Delegate GetGetItemId_IHandler ()
		{
			if (cb_getItemId_I == null)
				cb_getItemId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_J) n_GetItemId_I);
			return cb_getItemId_I;
		}

		static long n_GetItemId_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.DecoratorAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed id goes back to Java as a long, matching the J in "(I)J".
			return __this.GetItemId (position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='DecoratorAdapter']/method[@name='getItemId' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getItemId", "(I)J", "GetGetItemId_IHandler")]
		public override unsafe long GetItemId (int position)
		{
			const string __id = "getItemId.(I)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (position);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
#pragma warning disable 0169
		static Delegate GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler ()
		{
			// The delegate takes jnienv, this, the position and the two view handles, and returns
			// a handle, as n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_ expects.
			if (cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ == null)
				cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_L) n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_);
			return cb_getView_ILandroid_view_View_Landroid_view_ViewGroup_;
		}

		static IntPtr n_GetView_ILandroid_view_View_Landroid_view_ViewGroup_ (IntPtr jnienv, IntPtr native__this, int position, IntPtr native_convertView, IntPtr native_parent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Calrario.Swipeactionadapter.DecoratorAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// convertView and parent are wrapped without taking ownership, and either may be null
			// when Java passes null.
			var convertView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_convertView, JniHandleOwnership.DoNotTransfer);
			var parent = global::Java.Lang.Object.GetObject<global::Android.Views.ViewGroup> (native_parent, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetView (position, convertView, parent));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.swipeactionadapter']/class[@name='DecoratorAdapter']/method[@name='getView' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='android.view.View'] and parameter[3][@type='android.view.ViewGroup']]"
		[Register ("getView", "(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;", "GetGetView_ILandroid_view_View_Landroid_view_ViewGroup_Handler")]
		public override unsafe global::Android.Views.View? GetView (int position, global::Android.Views.View? convertView, global::Android.Views.ViewGroup? parent)
		{
			const string __id = "getView.(ILandroid/view/View;Landroid/view/ViewGroup;)Landroid/view/View;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (position);
				// A null convertView or parent goes to Java as a zero handle, so Java receives
				// null.
				__args [1] = new JniArgumentValue ((convertView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) convertView).Handle);
				__args [2] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both views are kept alive until the call returns, so their handles stay valid
				// during it.
				global::System.GC.KeepAlive (convertView);
				global::System.GC.KeepAlive (parent);
			}
		}
	}
}
