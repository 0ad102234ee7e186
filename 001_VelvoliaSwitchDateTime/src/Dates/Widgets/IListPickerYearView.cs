/*
 * Exposes the Java year-list widget, a RecyclerView subclass, to C#. Each property and method
 * packs its arguments into JniArgumentValue slots and invokes the matching Java method by name and
 * signature through the shared _members table. Each static cb_ field and n_ method pair is the
 * reverse path, letting Java calls on a managed subclass reach the C# override. The DatePicker
 * event sits over SetDatePickerListener: it creates one listener object on the first subscription,
 * that object fans Java callbacks out to every managed handler, and it is detached when the last
 * handler is removed.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Velvolia.SwitchDateTime.Dates.Widgets {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']"
	[global::Android.Runtime.Register ("com/velvolia/switchdatetime/date/widget/ListPickerYearView", DoNotGenerateAcw=true)]
	public class ListPickerYearView : global::AndroidX.RecyclerView.Widget.RecyclerView {
		/// <summary>
		/// Handle of the Java class object for this type, taken from _members and shared by all
		/// instances.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both report the class this binding describes, taken
		/// from _members, rather than the runtime class of a particular instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. It only adopts the handle under the
		/// given ownership and creates nothing.
		/// </summary>
		protected ListPickerYearView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/constructor[@name='ListPickerYearView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe ListPickerYearView (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this instance, so the
			// constructor returns without creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// GetType() passes the actual runtime type. SetHandle registers the new Java
				// object with this instance before FinishCreateInstance runs the Java constructor,
				// so any overridden method that the constructor calls back into can find this
				// instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/constructor[@name='ListPickerYearView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe ListPickerYearView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null context or attrs is sent as a zero handle.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// The signature string must match both the Java constructor and the slots filled
				// above, and the same string is repeated for FinishCreateInstance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/constructor[@name='ListPickerYearView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe ListPickerYearView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// defStyleAttr is forwarded unchanged as a Java int. The three constructors differ
				// only in signature and slot count.
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getMaxYear path. It is built on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_getMaxYear;
#pragma warning disable 0169
		/// <summary>
		/// This is named in the Register attribute on the MaxYear getter, so the runtime calls it
		/// to obtain the callback when a managed subclass overrides MaxYear.
		/// </summary>
		static Delegate GetGetMaxYearHandler ()
		{
			if (cb_getMaxYear == null)
				cb_getMaxYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxYear);
			return cb_getMaxYear;
		}

		static int n_GetMaxYear (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed object for the Java this reference without taking ownership,
			// then reads the virtual property so that a C# override supplies the result.
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxYear;
		}
#pragma warning restore 0169

		static Delegate? cb_setMaxYear_I;
#pragma warning disable 0169
		static Delegate GetSetMaxYear_IHandler ()
		{
			if (cb_setMaxYear_I == null)
				cb_setMaxYear_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxYear_I);
			return cb_setMaxYear_I;
		}

		static void n_SetMaxYear_I (IntPtr jnienv, IntPtr native__this, int maxYear)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigning through the virtual property lets a C# override of MaxYear receive the
			// value that Java passed.
			__this.MaxYear = maxYear;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/method[@name='getMaxYear' and count(parameter)=0]"
		public virtual unsafe int MaxYear {
			[global::Android.Runtime.Register ("getMaxYear", "()I", "GetGetMaxYearHandler")]
			get {
				// The id combines the Java method name with its JNI signature, and
				// InvokeVirtualInt32Method uses it to find the Java getter.
				const string __id = "getMaxYear.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setMaxYear", "(I)V", "GetSetMaxYear_IHandler")]
			set {
				const string __id = "setMaxYear.(I)V";
				// One stack slot holds the int value for this call.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// MinYear mirrors MaxYear: the same getter and setter bindings, with matching callbacks
		/// that let Java reach a managed override.
		/// </summary>
		static Delegate? cb_getMinYear;
#pragma warning disable 0169
		static Delegate GetGetMinYearHandler ()
		{
			if (cb_getMinYear == null)
				cb_getMinYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinYear);
			return cb_getMinYear;
		}

		static int n_GetMinYear (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MinYear;
		}
#pragma warning restore 0169

		static Delegate? cb_setMinYear_I;
#pragma warning disable 0169
		static Delegate GetSetMinYear_IHandler ()
		{
			if (cb_setMinYear_I == null)
				cb_setMinYear_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinYear_I);
			return cb_setMinYear_I;
		}

		static void n_SetMinYear_I (IntPtr jnienv, IntPtr native__this, int minYear)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MinYear = minYear;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/method[@name='getMinYear' and count(parameter)=0]"
		public virtual unsafe int MinYear {
			[global::Android.Runtime.Register ("getMinYear", "()I", "GetGetMinYearHandler")]
			get {
				const string __id = "getMinYear.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setMinYear", "(I)V", "GetSetMinYear_IHandler")]
			set {
				const string __id = "setMinYear.(I)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Callback cache for getYearSelected. Unlike MaxYear and MinYear, no setter is bound, so
		/// YearSelected is read-only from C#.
		/// </summary>
		static Delegate? cb_getYearSelected;
#pragma warning disable 0169
		static Delegate GetGetYearSelectedHandler ()
		{
			if (cb_getYearSelected == null)
				cb_getYearSelected = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetYearSelected);
			return cb_getYearSelected;
		}

		static int n_GetYearSelected (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.YearSelected;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/method[@name='getYearSelected' and count(parameter)=0]"
		public virtual unsafe int YearSelected {
			[global::Android.Runtime.Register ("getYearSelected", "()I", "GetGetYearSelectedHandler")]
			get {
				const string __id = "getYearSelected.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Callback path for assignCurrentYear. Java calls on a managed subclass are routed through
		/// n_AssignCurrentYear_I to the virtual C# method.
		/// </summary>
		static Delegate? cb_assignCurrentYear_I;
#pragma warning disable 0169
		static Delegate GetAssignCurrentYear_IHandler ()
		{
			if (cb_assignCurrentYear_I == null)
				cb_assignCurrentYear_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AssignCurrentYear_I);
			return cb_assignCurrentYear_I;
		}

		static void n_AssignCurrentYear_I (IntPtr jnienv, IntPtr native__this, int year)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AssignCurrentYear (year);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/method[@name='assignCurrentYear' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("assignCurrentYear", "(I)V", "GetAssignCurrentYear_IHandler")]
		public virtual unsafe void AssignCurrentYear (int year)
		{
			// The year is forwarded unchanged to Java assignCurrentYear, with no check against
			// MinYear or MaxYear on this side.
			const string __id = "assignCurrentYear.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (year);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_centerListOn_I;
#pragma warning disable 0169
		static Delegate GetCenterListOn_IHandler ()
		{
			if (cb_centerListOn_I == null)
				cb_centerListOn_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_CenterListOn_I);
			return cb_centerListOn_I;
		}

		static void n_CenterListOn_I (IntPtr jnienv, IntPtr native__this, int position)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CenterListOn (position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/method[@name='centerListOn' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("centerListOn", "(I)V", "GetCenterListOn_IHandler")]
		public virtual unsafe void CenterListOn (int position)
		{
			// position is passed to Java centerListOn as a plain int, with no bounds check here.
			const string __id = "centerListOn.(I)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (position);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_onItemYearClick_Landroid_view_View_Ljava_lang_Integer_I;
#pragma warning disable 0169
		static Delegate GetOnItemYearClick_Landroid_view_View_Ljava_lang_Integer_IHandler ()
		{
			if (cb_onItemYearClick_Landroid_view_View_Ljava_lang_Integer_I == null)
				cb_onItemYearClick_Landroid_view_View_Ljava_lang_Integer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_OnItemYearClick_Landroid_view_View_Ljava_lang_Integer_I);
			return cb_onItemYearClick_Landroid_view_View_Ljava_lang_Integer_I;
		}

		/// <summary>
		/// The year arrives as a boxed java.lang.Integer reference rather than a primitive, so it
		/// may be null and is wrapped as a Java.Lang.Integer peer.
		/// </summary>
		static void n_OnItemYearClick_Landroid_view_View_Ljava_lang_Integer_I (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_year, int position)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			var year = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_year, JniHandleOwnership.DoNotTransfer);
			__this.OnItemYearClick (view, year, position);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/method[@name='onItemYearClick' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='java.lang.Integer'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("onItemYearClick", "(Landroid/view/View;Ljava/lang/Integer;I)V", "GetOnItemYearClick_Landroid_view_View_Ljava_lang_Integer_IHandler")]
		public virtual unsafe void OnItemYearClick (global::Android.Views.View? view, global::Java.Lang.Integer? year, int position)
		{
			const string __id = "onItemYearClick.(Landroid/view/View;Ljava/lang/Integer;I)V";
			var __args = stackalloc JniArgumentValue [3];
			// A null view or year becomes a zero handle, while position always travels as a
			// primitive int.
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue ((year == null) ? IntPtr.Zero : ((global::Java.Lang.Object) year).Handle);
			__args [2] = new JniArgumentValue (position);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_refreshAndCenter;
#pragma warning disable 0169
		static Delegate GetRefreshAndCenterHandler ()
		{
			if (cb_refreshAndCenter == null)
				cb_refreshAndCenter = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RefreshAndCenter);
			return cb_refreshAndCenter;
		}

		/// <summary>
		/// The callback takes no arguments beyond the target, so only the managed object needs
		/// resolving.
		/// </summary>
		static void n_RefreshAndCenter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RefreshAndCenter ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/method[@name='refreshAndCenter' and count(parameter)=0]"
		[global::Android.Runtime.Register ("refreshAndCenter", "()V", "GetRefreshAndCenterHandler")]
		public virtual unsafe void RefreshAndCenter ()
		{
			const string __id = "refreshAndCenter.()V";
			// With no arguments, null is passed in place of an argument buffer.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_setDatePickerListener_Lcom_velvolia_switchdatetime_date_OnYearSelectedListener_;
#pragma warning disable 0169
		static Delegate GetSetDatePickerListener_Lcom_velvolia_switchdatetime_date_OnYearSelectedListener_Handler ()
		{
			if (cb_setDatePickerListener_Lcom_velvolia_switchdatetime_date_OnYearSelectedListener_ == null)
				cb_setDatePickerListener_Lcom_velvolia_switchdatetime_date_OnYearSelectedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDatePickerListener_Lcom_velvolia_switchdatetime_date_OnYearSelectedListener_);
			return cb_setDatePickerListener_Lcom_velvolia_switchdatetime_date_OnYearSelectedListener_;
		}

		static void n_SetDatePickerListener_Lcom_velvolia_switchdatetime_date_OnYearSelectedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onYearSelectedListener)
		{
			var __this = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.Widgets.ListPickerYearView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns the existing managed listener, or wraps a Java-only listener in
			// its invoker type, so the C# method always receives an IOnYearSelectedListener or
			// null.
			var onYearSelectedListener = global::Java.Lang.Object.GetObject<Velvolia.SwitchDateTime.Dates.IOnYearSelectedListener> (native_onYearSelectedListener, JniHandleOwnership.DoNotTransfer);
			__this.SetDatePickerListener (onYearSelectedListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime.date.widget']/class[@name='ListPickerYearView']/method[@name='setDatePickerListener' and count(parameter)=1 and parameter[1][@type='com.velvolia.switchdatetime.date.OnYearSelectedListener']]"
		[global::Android.Runtime.Register ("setDatePickerListener", "(Lcom/velvolia/switchdatetime/date/OnYearSelectedListener;)V", "GetSetDatePickerListener_Lcom_velvolia_switchdatetime_date_OnYearSelectedListener_Handler")]
		public virtual unsafe void SetDatePickerListener (global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListener? onYearSelectedListener)
		{
			const string __id = "setDatePickerListener.(Lcom/velvolia/switchdatetime/date/OnYearSelectedListener;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a zero handle.
			__args [0] = new JniArgumentValue ((onYearSelectedListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) onYearSelectedListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Weak reference to the single implementor shared by all DatePicker handlers. Because it
		/// is weak, this view does not keep the implementor alive from the managed side.
		/// </summary>
		WeakReference? weak_implementor_SetDatePickerListener;

		public event global::System.EventHandler<global::Velvolia.SwitchDateTime.Dates.YearSelectedEventArgs> DatePicker {
			add {
				// On the first subscription, or after the implementor has been collected, a new
				// implementor is created and handed to Java through SetDatePickerListener. Later
				// subscriptions only add to its Handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListener, global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListenerImplementor>(
						ref weak_implementor_SetDatePickerListener,
						__CreateIOnYearSelectedListenerImplementor,
						h => SetDatePickerListener (h),
						__h => __h.Handler += value);
			}
		remove {
				// The handler is removed from Handler, and once __IsEmpty reports that none
				// remain, SetDatePickerListener(null) detaches the implementor from Java.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListener, global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListenerImplementor>(
						ref weak_implementor_SetDatePickerListener,
						global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListenerImplementor.__IsEmpty,
						_ => SetDatePickerListener (null),
						__h => __h.Handler -= value);
			}
		}

		global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListenerImplementor __CreateIOnYearSelectedListenerImplementor()
		{
			// Passing this makes the view the sender seen by every DatePicker handler.
			return new global::Velvolia.SwitchDateTime.Dates.IOnYearSelectedListenerImplementor (this);
		}

		/// <summary>
		/// Peer table keyed by the Java class name. Every id string above is resolved against it,
		/// so the name must match the Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/velvolia/switchdatetime/date/widget/ListPickerYearView", typeof (ListPickerYearView));
	}
}
#pragma warning restore 1591
