/*
 * Lets managed code create and drive the Java WeekView, a subclass of the calendar pager view, and
 * lets managed subclasses override its methods. Calls from managed code to Java put their
 * arguments in a small stack buffer of JNI values, turning a null argument into a Java null. They
 * then invoke the Java method through the shared member cache, keyed by name and JNI signature.
 * Calls from Java to managed code land in the static n_ callbacks, which the runtime registers
 * through the handler getters named in each Register attribute. Each callback finds the managed
 * peer for the Java object and calls the virtual member, so a subclass override runs. Every
 * instance call needs the peer to hold a Java handle first, which one of the two constructors
 * provides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DorbeRel.MaterialCalendarViewLib
{
	/// <summary>
	/// DoNotGenerateAcw means the build creates no Java wrapper class for this type, because the
	/// named Java class already exists. A managed class that derives from WeekView still gets its
	/// own Java class, and that class is what uses the handler getters below.
	/// </summary>
	[global::Android.Runtime.Register ("com/dorberel/materialcalendarview/WeekView", DoNotGenerateAcw=true)]
	public class WeekView : global::DorbeRel.MaterialCalendarViewLib.CalendarPagerView
	{
		/// <summary>
		/// Holds the Java class reference and the method and constructor IDs for this class, all
		/// looked up by the name-and-signature strings used below. The managed type passed in lets
		/// the cache tell an exact WeekView instance from an instance of a managed subclass when it
		/// invokes.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorberel/materialcalendarview/WeekView", typeof (WeekView));

		/// <summary>
		/// Raw handle of the Java class reference held by the cache, for code that needs the jclass
		/// itself rather than a call through the cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own cache, not the base class's, makes instance calls resolve
		/// methods against WeekView's Java class and signatures.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, this gives the runtime the Java class and managed
		/// type where this wrapper's methods are declared. The runtime uses the pair to decide
		/// whether an instance belongs to a derived type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor when a Java WeekView reaches managed code without an
		/// existing peer, for example as a callback argument or a return value. transfer says
		/// whether the new wrapper takes over the reference it is given. The body stays empty
		/// because the Java object already exists.
		/// </summary>
		protected WeekView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/constructor[@name='WeekView' and count(parameter)=4 and parameter[1][@type='com.dorberel.materialcalendarview.MaterialCalendarView'] and parameter[2][@type='com.dorberel.materialcalendarview.CalendarDay'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(Lcom/dorberel/materialcalendarview/MaterialCalendarView;Lcom/dorberel/materialcalendarview/CalendarDay;IZ)V", "")]
		public unsafe WeekView (global::DorbeRel.MaterialCalendarViewLib.MaterialCalendarView? view, global::DorbeRel.MaterialCalendarViewLib.CalendarDay? firstViewDay, int firstDayOfWeek, bool showWeekDays) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The four Java parameters, in order, are the calendar view, the first day, an int and
			// a boolean. This string must match the Register attribute, and its parameters must
			// match the argument buffer filled below.
			const string __id = "(Lcom/dorberel/materialcalendarview/MaterialCalendarView;Lcom/dorberel/materialcalendarview/CalendarDay;IZ)V";

			// The base call passes IntPtr.Zero, so normally no handle exists yet. A non-zero
			// handle means the Java object was built first and this peer is being attached to it.
			// Creating a second Java object in that case would leave the first one without its
			// peer, so the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Four stack slots, one per Java parameter. The buffer only lives until the
			// constructor returns, which is enough because the JNI calls below read it before
			// returning.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null view or day becomes IntPtr.Zero, which JNI delivers to the Java constructor
			// as null. Whether null is acceptable is decided on the Java side.
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue ((firstViewDay == null) ? IntPtr.Zero : firstViewDay.Handle);
			__args [2] = new JniArgumentValue (firstDayOfWeek);
			__args [3] = new JniArgumentValue (showWeekDays);
			// Passing GetType() rather than typeof(WeekView) lets the cache create the Java object
			// for the actual runtime type. A managed subclass therefore gets an instance of its
			// own Java class, whose methods route back into its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle is bound before construction finishes, so any call the Java constructor
			// makes into an overridden method can already find this peer. TransferLocalRef lets
			// the peer take over the local reference and manage it from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the construction started above, using the same signature and arguments. It
			// must stay after SetHandle for the reason given there.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Delegate for the getRows callback. It is created on first request and then kept in this
		/// static field, so the delegate handed to native code stays reachable and is not
		/// garbage-collected while Java can still call it.
		/// </summary>
		static Delegate? cb_getRows;
		/// <summary>
		/// The Register attribute on Rows names this getter. The runtime calls it when it registers
		/// native methods for a Java class that derives from WeekView in managed code.
		/// </summary>
		static Delegate GetGetRowsHandler ()
		{
			// CreateDelegate wraps n_GetRows so that a managed exception thrown inside it is
			// handled at the JNI boundary instead of unwinding through Java frames.
			if (cb_getRows == null)
				cb_getRows = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, int> (n_GetRows));
			return cb_getRows;
		}

		/// <summary>
		/// Entry point from Java for getRows. jnienv is the calling thread's JNI environment and
		/// native__this is the Java object whose rows are wanted.
		/// </summary>
		static int n_GetRows (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the JNI call. GetObject returns the
			// existing peer for this Java object, or builds one through the protected constructor
			// when none exists.
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual Rows property, so Java receives the value from a subclass
			// override when there is one.
			return __this.Rows;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='getRows' and count(parameter)=0]"
		protected override unsafe int Rows {
			// Binds the getter to Java getRows with signature ()I, meaning no parameters and an
			// int result, and names the handler getter used for overrides.
			[Register ("getRows", "()I", "GetGetRowsHandler")]
			get {
				// The Java method has no parameters, so the argument pointer is null. For an exact
				// WeekView the call dispatches virtually. For a managed subclass it calls
				// WeekView's Java getRows non-virtually, so a subclass override that reads
				// base.Rows gets the Java result instead of calling itself again.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getRows.()I", this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the buildDayViews callback, created lazily in the same way as the
		/// getRows one and kept alive for the same reason.
		/// </summary>
		static Delegate? cb_buildDayViews_Ljava_util_Collection_Ljava_util_Calendar_;
		static Delegate GetBuildDayViews_Ljava_util_Collection_Ljava_util_Calendar_Handler ()
		{
			if (cb_buildDayViews_Ljava_util_Collection_Ljava_util_Calendar_ == null)
				cb_buildDayViews_Ljava_util_Collection_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_BuildDayViews_Ljava_util_Collection_Ljava_util_Calendar_));
			return cb_buildDayViews_Ljava_util_Collection_Ljava_util_Calendar_;
		}

		/// <summary>
		/// Java passes the day-view collection and the calendar as raw references owned by the JNI
		/// call. Both are wrapped below without taking ownership.
		/// </summary>
		static void n_BuildDayViews_Ljava_util_Collection_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dayViews, IntPtr native_calendar)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle presents the Java collection as an ICollection<DayView>, so a managed
			// override can work with it through the standard collection interface.
			var dayViews = global::Android.Runtime.JavaCollection<global::DorbeRel.MaterialCalendarViewLib.DayView>.FromJniHandle (native_dayViews, JniHandleOwnership.DoNotTransfer);
			// Wraps the Calendar reference as a managed Java.Util.Calendar peer, again leaving the
			// reference owned by the caller.
			var calendar = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_calendar, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual BuildDayViews, so a subclass override receives exactly the
			// collection and calendar that Java passed.
			__this.BuildDayViews (dayViews, calendar);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='buildDayViews' and count(parameter)=2 and parameter[1][@type='java.util.Collection&lt;com.dorberel.materialcalendarview.DayView&gt;'] and parameter[2][@type='java.util.Calendar']]"
		[Register ("buildDayViews", "(Ljava/util/Collection;Ljava/util/Calendar;)V", "GetBuildDayViews_Ljava_util_Collection_Ljava_util_Calendar_Handler")]
		protected override unsafe void BuildDayViews (global::System.Collections.Generic.ICollection<global::DorbeRel.MaterialCalendarViewLib.DayView> dayViews, global::Java.Util.Calendar? calendar)
		{
			// Produces a local JNI reference to a Java collection for dayViews. Nothing releases
			// this reference automatically while the call runs, so it must be freed explicitly.
			IntPtr native_dayViews = global::Android.Runtime.JavaCollection<global::DorbeRel.MaterialCalendarViewLib.DayView>.ToLocalJniHandle (dayViews);
			// try/finally makes sure the local reference is released even when the Java call
			// throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_dayViews);
				// The calendar argument may be null, in which case Java receives null. The
				// collection argument has no such branch here.
				__args [1] = new JniArgumentValue ((calendar == null) ? IntPtr.Zero : ((global::Java.Lang.Object) calendar).Handle);
				// Dispatches the same way as Rows: a managed subclass that reaches here through
				// base runs WeekView's Java implementation, not its own override again.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("buildDayViews.(Ljava/util/Collection;Ljava/util/Calendar;)V", this, __args);
			} finally {
				// Each thread has a limited table of local references. Freeing this one keeps
				// repeated calls, such as one per page rebuild, from filling that table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dayViews);
			}
		}

		/// <summary>
		/// Cached delegate for the generateLayoutParams callback, which unlike most callbacks here
		/// returns an object to Java.
		/// </summary>
		static Delegate? cb_generateLayoutParams_Landroid_util_AttributeSet_;
		static Delegate GetGenerateLayoutParams_Landroid_util_AttributeSet_Handler ()
		{
			if (cb_generateLayoutParams_Landroid_util_AttributeSet_ == null)
				cb_generateLayoutParams_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_GenerateLayoutParams_Landroid_util_AttributeSet_));
			return cb_generateLayoutParams_Landroid_util_AttributeSet_;
		}

		/// <summary>
		/// Java-to-managed path for generateLayoutParams. The managed result has to be turned back
		/// into a JNI reference before it can be returned.
		/// </summary>
		static IntPtr n_GenerateLayoutParams_Landroid_util_AttributeSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attrs)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var attrs = global::Java.Lang.Object.GetObject<global::Android.Util.IAttributeSet> (native_attrs, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to whatever layout params the
			// managed method returned, including an override's own object.
			return JNIEnv.ToLocalJniHandle (__this.GenerateLayoutParams (attrs));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='generateLayoutParams' and count(parameter)=1 and parameter[1][@type='android.util.AttributeSet']]"
		[Register ("generateLayoutParams", "(Landroid/util/AttributeSet;)Lcom/dorberel/materialcalendarview/CalendarPagerView$LayoutParams;", "GetGenerateLayoutParams_Landroid_util_AttributeSet_Handler")]
		public virtual unsafe global::DorbeRel.MaterialCalendarViewLib.CalendarPagerView.LayoutParams? GenerateLayoutParams (global::Android.Util.IAttributeSet? attrs)
		{
			// The name plus signature key the cached method ID. The return type is written in Java
			// form as CalendarPagerView$LayoutParams, the nested class.
			const string __id = "generateLayoutParams.(Landroid/util/AttributeSet;)Lcom/dorberel/materialcalendarview/CalendarPagerView$LayoutParams;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// The Java result comes back as a local object reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef makes the returned wrapper take over that local reference. The
			// method is declared virtual but not override, so it opens a new overridable slot on
			// WeekView instead of overriding a base member.
			return global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarPagerView.LayoutParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the isDayEnabled callback.
		/// </summary>
		static Delegate? cb_isDayEnabled_Lcom_dorberel_materialcalendarview_CalendarDay_;
		static Delegate GetIsDayEnabled_Lcom_dorberel_materialcalendarview_CalendarDay_Handler ()
		{
			if (cb_isDayEnabled_Lcom_dorberel_materialcalendarview_CalendarDay_ == null)
				cb_isDayEnabled_Lcom_dorberel_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, bool> (n_IsDayEnabled_Lcom_dorberel_materialcalendarview_CalendarDay_));
			return cb_isDayEnabled_Lcom_dorberel_materialcalendarview_CalendarDay_;
		}

		/// <summary>
		/// Java asks the managed side whether a day is enabled, and the bool answer goes back as a
		/// JNI boolean.
		/// </summary>
		static bool n_IsDayEnabled_Lcom_dorberel_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_day)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var day = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (native_day, JniHandleOwnership.DoNotTransfer);
			// The virtual call lets a subclass decide which days are enabled, for instance against
			// its own range rules.
			return __this.IsDayEnabled (day);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='isDayEnabled' and count(parameter)=1 and parameter[1][@type='com.dorberel.materialcalendarview.CalendarDay']]"
		[Register ("isDayEnabled", "(Lcom/dorberel/materialcalendarview/CalendarDay;)Z", "GetIsDayEnabled_Lcom_dorberel_materialcalendarview_CalendarDay_Handler")]
		protected override unsafe bool IsDayEnabled (global::DorbeRel.MaterialCalendarViewLib.CalendarDay? day)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// CalendarDay exposes Handle directly, so no cast is needed here, unlike the
			// interface-typed arguments elsewhere. A null day becomes Java null.
			__args [0] = new JniArgumentValue ((day == null) ? IntPtr.Zero : day.Handle);
			// The Java method's boolean result is returned unchanged.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDayEnabled.(Lcom/dorberel/materialcalendarview/CalendarDay;)Z", this, __args);
		}

		/// <summary>
		/// Cached delegate for the onClick callback.
		/// </summary>
		static Delegate? cb_onClick_Landroid_view_View_;
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnClick_Landroid_view_View_));
			return cb_onClick_Landroid_view_View_;
		}

		/// <summary>
		/// Java reports a click on the child view v. A peer for v is looked up, or created, before
		/// the managed handler runs.
		/// </summary>
		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (v);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public override unsafe void OnClick (global::Android.Views.View? v)
		{
			// View already derives from Java.Lang.Object, so the cast always succeeds for a
			// non-null v.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
			// The default click handling lives in the Java implementation. An override that still
			// wants it has to call base so this call runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the onInitializeAccessibilityEvent callback.
		/// </summary>
		static Delegate? cb_onInitializeAccessibilityEvent_Landroid_view_accessibility_AccessibilityEvent_;
		static Delegate GetOnInitializeAccessibilityEvent_Landroid_view_accessibility_AccessibilityEvent_Handler ()
		{
			if (cb_onInitializeAccessibilityEvent_Landroid_view_accessibility_AccessibilityEvent_ == null)
				cb_onInitializeAccessibilityEvent_Landroid_view_accessibility_AccessibilityEvent_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnInitializeAccessibilityEvent_Landroid_view_accessibility_AccessibilityEvent_));
			return cb_onInitializeAccessibilityEvent_Landroid_view_accessibility_AccessibilityEvent_;
		}

		static void n_OnInitializeAccessibilityEvent_Landroid_view_accessibility_AccessibilityEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native__event)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var @event = global::Java.Lang.Object.GetObject<global::Android.Views.Accessibility.AccessibilityEvent> (native__event, JniHandleOwnership.DoNotTransfer);
			// A subclass override receives the same event object Java is preparing, so changes it
			// makes are visible to Java.
			__this.OnInitializeAccessibilityEvent (@event);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='onInitializeAccessibilityEvent' and count(parameter)=1 and parameter[1][@type='android.view.accessibility.AccessibilityEvent']]"
		[Register ("onInitializeAccessibilityEvent", "(Landroid/view/accessibility/AccessibilityEvent;)V", "GetOnInitializeAccessibilityEvent_Landroid_view_accessibility_AccessibilityEvent_Handler")]
		public override unsafe void OnInitializeAccessibilityEvent (global::Android.Views.Accessibility.AccessibilityEvent? @event)
		{
			// A null event becomes Java null. Otherwise the wrapper's existing handle is passed,
			// so Java works on the same event instance.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((@event == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @event).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onInitializeAccessibilityEvent.(Landroid/view/accessibility/AccessibilityEvent;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the onInitializeAccessibilityNodeInfo callback.
		/// </summary>
		static Delegate? cb_onInitializeAccessibilityNodeInfo_Landroid_view_accessibility_AccessibilityNodeInfo_;
		static Delegate GetOnInitializeAccessibilityNodeInfo_Landroid_view_accessibility_AccessibilityNodeInfo_Handler ()
		{
			if (cb_onInitializeAccessibilityNodeInfo_Landroid_view_accessibility_AccessibilityNodeInfo_ == null)
				cb_onInitializeAccessibilityNodeInfo_Landroid_view_accessibility_AccessibilityNodeInfo_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_OnInitializeAccessibilityNodeInfo_Landroid_view_accessibility_AccessibilityNodeInfo_));
			return cb_onInitializeAccessibilityNodeInfo_Landroid_view_accessibility_AccessibilityNodeInfo_;
		}

		/// <summary>
		/// Java passes the node info to be populated for accessibility services.
		/// </summary>
		static void n_OnInitializeAccessibilityNodeInfo_Landroid_view_accessibility_AccessibilityNodeInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_info)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var info = global::Java.Lang.Object.GetObject<global::Android.Views.Accessibility.AccessibilityNodeInfo> (native_info, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual method, so a managed override can add to the node info
			// before Java uses it.
			__this.OnInitializeAccessibilityNodeInfo (info);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='onInitializeAccessibilityNodeInfo' and count(parameter)=1 and parameter[1][@type='android.view.accessibility.AccessibilityNodeInfo']]"
		[Register ("onInitializeAccessibilityNodeInfo", "(Landroid/view/accessibility/AccessibilityNodeInfo;)V", "GetOnInitializeAccessibilityNodeInfo_Landroid_view_accessibility_AccessibilityNodeInfo_Handler")]
		public override unsafe void OnInitializeAccessibilityNodeInfo (global::Android.Views.Accessibility.AccessibilityNodeInfo? info)
		{
			// Only the handle crosses to Java. The managed wrapper for info remains valid after
			// the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((info == null) ? IntPtr.Zero : ((global::Java.Lang.Object) info).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onInitializeAccessibilityNodeInfo.(Landroid/view/accessibility/AccessibilityNodeInfo;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the onLongClick callback, which returns a bool to Java.
		/// </summary>
		static Delegate? cb_onLongClick_Landroid_view_View_;
		static Delegate GetOnLongClick_Landroid_view_View_Handler ()
		{
			if (cb_onLongClick_Landroid_view_View_ == null)
				cb_onLongClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, bool> (n_OnLongClick_Landroid_view_View_));
			return cb_onLongClick_Landroid_view_View_;
		}

		/// <summary>
		/// Java reports a long press on child view v and expects a bool back. On Android, true
		/// means the long click was consumed.
		/// </summary>
		static bool n_OnLongClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_v)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var v = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_v, JniHandleOwnership.DoNotTransfer);
			// Whatever bool the managed method or its override returns becomes the JNI boolean
			// result.
			return __this.OnLongClick (v);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='onLongClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onLongClick", "(Landroid/view/View;)Z", "GetOnLongClick_Landroid_view_View_Handler")]
		public override unsafe bool OnLongClick (global::Android.Views.View? v)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
			// Returns the Java implementation's answer on whether it handled the long click.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onLongClick.(Landroid/view/View;)Z", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setDateTextAppearance callback.
		/// </summary>
		static Delegate? cb_setDateTextAppearance_I;
		static Delegate GetSetDateTextAppearance_IHandler ()
		{
			if (cb_setDateTextAppearance_I == null)
				cb_setDateTextAppearance_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetDateTextAppearance_I));
			return cb_setDateTextAppearance_I;
		}

		/// <summary>
		/// taId arrives as a plain JNI int, so no peer lookup is needed for it.
		/// </summary>
		static void n_SetDateTextAppearance_I (IntPtr jnienv, IntPtr native__this, int taId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value reaches the virtual method unchanged.
			__this.SetDateTextAppearance (taId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setDateTextAppearance' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDateTextAppearance", "(I)V", "GetSetDateTextAppearance_IHandler")]
		public override unsafe void SetDateTextAppearance (int taId)
		{
			// The int is put into the argument slot by value, with no conversion or range check on
			// the managed side.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (taId);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDateTextAppearance.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setDayFormatter callback.
		/// </summary>
		static Delegate? cb_setDayFormatter_Lcom_dorberel_materialcalendarview_format_DayFormatter_;
		static Delegate GetSetDayFormatter_Lcom_dorberel_materialcalendarview_format_DayFormatter_Handler ()
		{
			if (cb_setDayFormatter_Lcom_dorberel_materialcalendarview_format_DayFormatter_ == null)
				cb_setDayFormatter_Lcom_dorberel_materialcalendarview_format_DayFormatter_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetDayFormatter_Lcom_dorberel_materialcalendarview_format_DayFormatter_));
			return cb_setDayFormatter_Lcom_dorberel_materialcalendarview_format_DayFormatter_;
		}

		/// <summary>
		/// The formatter arrives as a Java reference and is wrapped as the IDayFormatter interface.
		/// </summary>
		static void n_SetDayFormatter_Lcom_dorberel_materialcalendarview_format_DayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_formatter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var formatter = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.Format.IDayFormatter> (native_formatter, JniHandleOwnership.DoNotTransfer);
			// A subclass override receives the wrapped formatter.
			__this.SetDayFormatter (formatter);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setDayFormatter' and count(parameter)=1 and parameter[1][@type='com.dorberel.materialcalendarview.format.DayFormatter']]"
		[Register ("setDayFormatter", "(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V", "GetSetDayFormatter_Lcom_dorberel_materialcalendarview_format_DayFormatter_Handler")]
		public override unsafe void SetDayFormatter (global::DorbeRel.MaterialCalendarViewLib.Format.IDayFormatter? formatter)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object needs the formatter object to derive from it. A null
			// formatter becomes Java null.
			__args [0] = new JniArgumentValue ((formatter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) formatter).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDayFormatter.(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setDayFormatterContentDescription callback.
		/// </summary>
		static Delegate? cb_setDayFormatterContentDescription_Lcom_dorberel_materialcalendarview_format_DayFormatter_;
		static Delegate GetSetDayFormatterContentDescription_Lcom_dorberel_materialcalendarview_format_DayFormatter_Handler ()
		{
			if (cb_setDayFormatterContentDescription_Lcom_dorberel_materialcalendarview_format_DayFormatter_ == null)
				cb_setDayFormatterContentDescription_Lcom_dorberel_materialcalendarview_format_DayFormatter_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetDayFormatterContentDescription_Lcom_dorberel_materialcalendarview_format_DayFormatter_));
			return cb_setDayFormatterContentDescription_Lcom_dorberel_materialcalendarview_format_DayFormatter_;
		}

		/// <summary>
		/// Same wrapping as for setDayFormatter, but this callback routes to the
		/// content-description setter.
		/// </summary>
		static void n_SetDayFormatterContentDescription_Lcom_dorberel_materialcalendarview_format_DayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_formatter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var formatter = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.Format.IDayFormatter> (native_formatter, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually so a subclass can intercept this formatter separately from the
			// display formatter.
			__this.SetDayFormatterContentDescription (formatter);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setDayFormatterContentDescription' and count(parameter)=1 and parameter[1][@type='com.dorberel.materialcalendarview.format.DayFormatter']]"
		[Register ("setDayFormatterContentDescription", "(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V", "GetSetDayFormatterContentDescription_Lcom_dorberel_materialcalendarview_format_DayFormatter_Handler")]
		public override unsafe void SetDayFormatterContentDescription (global::DorbeRel.MaterialCalendarViewLib.Format.IDayFormatter? formatter)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The same Java.Lang.Object requirement applies to this formatter. Null is passed as
			// Java null.
			__args [0] = new JniArgumentValue ((formatter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) formatter).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDayFormatterContentDescription.(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setMaximumDate callback.
		/// </summary>
		static Delegate? cb_setMaximumDate_Lcom_dorberel_materialcalendarview_CalendarDay_;
		static Delegate GetSetMaximumDate_Lcom_dorberel_materialcalendarview_CalendarDay_Handler ()
		{
			if (cb_setMaximumDate_Lcom_dorberel_materialcalendarview_CalendarDay_ == null)
				cb_setMaximumDate_Lcom_dorberel_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetMaximumDate_Lcom_dorberel_materialcalendarview_CalendarDay_));
			return cb_setMaximumDate_Lcom_dorberel_materialcalendarview_CalendarDay_;
		}

		/// <summary>
		/// Java passes the upper date bound as a CalendarDay reference.
		/// </summary>
		static void n_SetMaximumDate_Lcom_dorberel_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_maxDate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var maxDate = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (native_maxDate, JniHandleOwnership.DoNotTransfer);
			// The override sees the same CalendarDay peer that Java passed.
			__this.SetMaximumDate (maxDate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setMaximumDate' and count(parameter)=1 and parameter[1][@type='com.dorberel.materialcalendarview.CalendarDay']]"
		[Register ("setMaximumDate", "(Lcom/dorberel/materialcalendarview/CalendarDay;)V", "GetSetMaximumDate_Lcom_dorberel_materialcalendarview_CalendarDay_Handler")]
		public override unsafe void SetMaximumDate (global::DorbeRel.MaterialCalendarViewLib.CalendarDay? maxDate)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null maxDate becomes Java null. How Java treats a missing bound is decided there.
			__args [0] = new JniArgumentValue ((maxDate == null) ? IntPtr.Zero : maxDate.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaximumDate.(Lcom/dorberel/materialcalendarview/CalendarDay;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setMinimumDate callback.
		/// </summary>
		static Delegate? cb_setMinimumDate_Lcom_dorberel_materialcalendarview_CalendarDay_;
		static Delegate GetSetMinimumDate_Lcom_dorberel_materialcalendarview_CalendarDay_Handler ()
		{
			if (cb_setMinimumDate_Lcom_dorberel_materialcalendarview_CalendarDay_ == null)
				cb_setMinimumDate_Lcom_dorberel_materialcalendarview_CalendarDay_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetMinimumDate_Lcom_dorberel_materialcalendarview_CalendarDay_));
			return cb_setMinimumDate_Lcom_dorberel_materialcalendarview_CalendarDay_;
		}

		/// <summary>
		/// Mirror of the maximum-date callback, for the lower bound.
		/// </summary>
		static void n_SetMinimumDate_Lcom_dorberel_materialcalendarview_CalendarDay_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minDate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var minDate = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarDay> (native_minDate, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual SetMinimumDate.
			__this.SetMinimumDate (minDate);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setMinimumDate' and count(parameter)=1 and parameter[1][@type='com.dorberel.materialcalendarview.CalendarDay']]"
		[Register ("setMinimumDate", "(Lcom/dorberel/materialcalendarview/CalendarDay;)V", "GetSetMinimumDate_Lcom_dorberel_materialcalendarview_CalendarDay_Handler")]
		public override unsafe void SetMinimumDate (global::DorbeRel.MaterialCalendarViewLib.CalendarDay? minDate)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null minDate becomes Java null. Otherwise the CalendarDay handle is passed
			// directly.
			__args [0] = new JniArgumentValue ((minDate == null) ? IntPtr.Zero : minDate.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMinimumDate.(Lcom/dorberel/materialcalendarview/CalendarDay;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setSelectionColor callback.
		/// </summary>
		static Delegate? cb_setSelectionColor_I;
		static Delegate GetSetSelectionColor_IHandler ()
		{
			if (cb_setSelectionColor_I == null)
				cb_setSelectionColor_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetSelectionColor_I));
			return cb_setSelectionColor_I;
		}

		/// <summary>
		/// The color arrives as a 32-bit JNI int.
		/// </summary>
		static void n_SetSelectionColor_I (IntPtr jnienv, IntPtr native__this, int color)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The value is passed to the virtual method without conversion.
			__this.SetSelectionColor (color);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setSelectionColor' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setSelectionColor", "(I)V", "GetSetSelectionColor_IHandler")]
		public override unsafe void SetSelectionColor (int color)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed to Java unchanged, bit for bit.
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSelectionColor.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setSelectionEnabled callback.
		/// </summary>
		static Delegate? cb_setSelectionEnabled_Z;
		static Delegate GetSetSelectionEnabled_ZHandler ()
		{
			if (cb_setSelectionEnabled_Z == null)
				cb_setSelectionEnabled_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetSelectionEnabled_Z));
			return cb_setSelectionEnabled_Z;
		}

		/// <summary>
		/// enabled arrives already converted from a JNI boolean to a C# bool.
		/// </summary>
		static void n_SetSelectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A subclass override can react to selection being turned on or off.
			__this.SetSelectionEnabled (enabled);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setSelectionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setSelectionEnabled", "(Z)V", "GetSetSelectionEnabled_ZHandler")]
		public override unsafe void SetSelectionEnabled (bool enabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool goes into the slot as a JNI boolean.
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSelectionEnabled.(Z)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setShowOtherDates callback.
		/// </summary>
		static Delegate? cb_setShowOtherDates_I;
		static Delegate GetSetShowOtherDates_IHandler ()
		{
			if (cb_setShowOtherDates_I == null)
				cb_setShowOtherDates_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetShowOtherDates_I));
			return cb_setShowOtherDates_I;
		}

		/// <summary>
		/// showOtherDates is an int rather than a bool. It is passed through untouched, so whatever
		/// values the Java side defines apply.
		/// </summary>
		static void n_SetShowOtherDates_I (IntPtr jnienv, IntPtr native__this, int showOtherDates)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual SetShowOtherDates with the raw int.
			__this.SetShowOtherDates (showOtherDates);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setShowOtherDates' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setShowOtherDates", "(I)V", "GetSetShowOtherDates_IHandler")]
		public override unsafe void SetShowOtherDates (int showOtherDates)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No validation happens here. Any int is handed on to Java as it is.
			__args [0] = new JniArgumentValue (showOtherDates);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setShowOtherDates.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setWeekDayFormatter callback.
		/// </summary>
		static Delegate? cb_setWeekDayFormatter_Lcom_dorberel_materialcalendarview_format_WeekDayFormatter_;
		static Delegate GetSetWeekDayFormatter_Lcom_dorberel_materialcalendarview_format_WeekDayFormatter_Handler ()
		{
			if (cb_setWeekDayFormatter_Lcom_dorberel_materialcalendarview_format_WeekDayFormatter_ == null)
				cb_setWeekDayFormatter_Lcom_dorberel_materialcalendarview_format_WeekDayFormatter_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetWeekDayFormatter_Lcom_dorberel_materialcalendarview_format_WeekDayFormatter_));
			return cb_setWeekDayFormatter_Lcom_dorberel_materialcalendarview_format_WeekDayFormatter_;
		}

		/// <summary>
		/// Java passes a formatter, which is wrapped as the IWeekDayFormatter interface.
		/// </summary>
		static void n_SetWeekDayFormatter_Lcom_dorberel_materialcalendarview_format_WeekDayFormatter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_formatter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var formatter = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.Format.IWeekDayFormatter> (native_formatter, JniHandleOwnership.DoNotTransfer);
			// The override receives the wrapped week-day formatter.
			__this.SetWeekDayFormatter (formatter);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setWeekDayFormatter' and count(parameter)=1 and parameter[1][@type='com.dorberel.materialcalendarview.format.WeekDayFormatter']]"
		[Register ("setWeekDayFormatter", "(Lcom/dorberel/materialcalendarview/format/WeekDayFormatter;)V", "GetSetWeekDayFormatter_Lcom_dorberel_materialcalendarview_format_WeekDayFormatter_Handler")]
		public override unsafe void SetWeekDayFormatter (global::DorbeRel.MaterialCalendarViewLib.Format.IWeekDayFormatter? formatter)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object needs the formatter object to derive from it. A null
			// formatter becomes Java null.
			__args [0] = new JniArgumentValue ((formatter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) formatter).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setWeekDayFormatter.(Lcom/dorberel/materialcalendarview/format/WeekDayFormatter;)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setWeekDayTextAppearance callback.
		/// </summary>
		static Delegate? cb_setWeekDayTextAppearance_I;
		static Delegate GetSetWeekDayTextAppearance_IHandler ()
		{
			if (cb_setWeekDayTextAppearance_I == null)
				cb_setWeekDayTextAppearance_I = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int> (n_SetWeekDayTextAppearance_I));
			return cb_setWeekDayTextAppearance_I;
		}

		/// <summary>
		/// resourceId arrives as a plain JNI int.
		/// </summary>
		static void n_SetWeekDayTextAppearance_I (IntPtr jnienv, IntPtr native__this, int resourceId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual method with the same id.
			__this.SetWeekDayTextAppearance (resourceId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='setWeekDayTextAppearance' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setWeekDayTextAppearance", "(I)V", "GetSetWeekDayTextAppearance_IHandler")]
		public override unsafe void SetWeekDayTextAppearance (int resourceId)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The id is passed to Java by value, unchanged.
			__args [0] = new JniArgumentValue (resourceId);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setWeekDayTextAppearance.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the shouldDelayChildPressedState callback.
		/// </summary>
		static Delegate? cb_shouldDelayChildPressedState;
		static Delegate GetShouldDelayChildPressedStateHandler ()
		{
			if (cb_shouldDelayChildPressedState == null)
				cb_shouldDelayChildPressedState = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_ShouldDelayChildPressedState));
			return cb_shouldDelayChildPressedState;
		}

		/// <summary>
		/// The Android view framework asks this ViewGroup method a yes-or-no question with no
		/// arguments.
		/// </summary>
		static bool n_ShouldDelayChildPressedState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.WeekView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A subclass override decides the answer Java receives.
			return __this.ShouldDelayChildPressedState ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='WeekView']/method[@name='shouldDelayChildPressedState' and count(parameter)=0]"
		[Register ("shouldDelayChildPressedState", "()Z", "GetShouldDelayChildPressedStateHandler")]
		public override unsafe bool ShouldDelayChildPressedState ()
		{
			// No parameters, so the argument pointer is null. Java's boolean result is returned as
			// it is.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("shouldDelayChildPressedState.()Z", this, null);
		}
	}
}
