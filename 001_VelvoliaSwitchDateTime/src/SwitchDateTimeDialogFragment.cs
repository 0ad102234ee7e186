/*
 * Binds a Java date-and-time picker dialog fragment so managed code can create, configure and
 * listen to it. Each property, setter and start method forwards to the Java method of the same
 * name through the shared _members table, passing ints, booleans or object handles as JNI
 * arguments. For each virtual member there is also a cached callback delegate and a static n_
 * method, which Java uses to call into a managed subclass that overrides it. Button presses reach
 * managed code either through SetOnButtonClickListener or through the NegativeButtonClick and
 * PositiveButtonClick events, which share one implementor listener tracked by a weak reference.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.OS;
using Java.Util;
using AndroidX.Fragment.App;

namespace Velvolia.SwitchDateTime
{
	[global::Android.Runtime.Register("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment", DoNotGenerateAcw = true)]
	public partial class SwitchDateTimeDialogFragment : global::AndroidX.Fragment.App.DialogFragment
	{
		/// <summary>
		/// Class binding shared by every member; Java methods are resolved by the
		/// name-plus-signature strings in each __id. It is internal so other code in the assembly
		/// can use it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment", typeof (SwitchDateTimeDialogFragment));

		/// <summary>
		/// Raw JNI handle of the fragment's Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this identifies the bound Java class and managed type so
		/// the runtime can tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Activation constructor used when an existing Java fragment reference is wrapped, for
		/// example the result of NewInstance.
		/// </summary>
		protected SwitchDateTimeDialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Passes a zero handle to the base and then creates the Java object itself.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe SwitchDateTimeDialogFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle may already have been set during base construction; returning here keeps a
			// second Java object from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets a managed subclass get its matching Java class rather
			// than the plain fragment class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is bound before FinishCreateInstance runs the Java constructor, so
			// callbacks made during construction find this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Callback delegates such as this are built on the first request from the runtime, using
		/// the handler name in a Register attribute, and reused afterwards.
		/// </summary>
		static Delegate cb_getDay;
#pragma warning disable 0169
		static Delegate GetGetDayHandler ()
		{
			if (cb_getDay == null)
				cb_getDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDay);
			return cb_getDay;
		}

		/// <summary>
		/// Java-to-managed bridge for getDay: it finds the managed peer without taking ownership of
		/// the reference and returns Day, which a subclass may override.
		/// </summary>
		static int n_GetDay (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Day;
		}
#pragma warning restore 0169

		static Delegate cb_setDay_I;
#pragma warning disable 0169
		static Delegate GetSetDay_IHandler ()
		{
			if (cb_setDay_I == null)
				cb_setDay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDay_I);
			return cb_setDay_I;
		}

		/// <summary>
		/// Bridge for setDay; the int arrives unchanged from Java and is assigned through the
		/// virtual setter.
		/// </summary>
		static void n_SetDay_I (IntPtr jnienv, IntPtr native__this, int day)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Day = day;
		}
#pragma warning restore 0169

		static Delegate cb_getHourOfDay;
#pragma warning disable 0169
		static Delegate GetGetHourOfDayHandler ()
		{
			if (cb_getHourOfDay == null)
				cb_getHourOfDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHourOfDay);
			return cb_getHourOfDay;
		}

		/// <summary>
		/// HourOfDay has no setter in this binding, so getHourOfDay is its only bridge.
		/// </summary>
		static int n_GetHourOfDay (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HourOfDay;
		}
#pragma warning restore 0169

		static Delegate cb_getMaximumDateTime;
#pragma warning disable 0169
		static Delegate GetGetMaximumDateTimeHandler ()
		{
			if (cb_getMaximumDateTime == null)
				cb_getMaximumDateTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaximumDateTime);
			return cb_getMaximumDateTime;
		}

		/// <summary>
		/// ToLocalJniHandle gives Java a local reference to the Date's peer as the JNI return
		/// value.
		/// </summary>
		static IntPtr n_GetMaximumDateTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MaximumDateTime);
		}
#pragma warning restore 0169

		static Delegate cb_setMaximumDateTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetMaximumDateTime_Ljava_util_Date_Handler ()
		{
			if (cb_setMaximumDateTime_Ljava_util_Date_ == null)
				cb_setMaximumDateTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaximumDateTime_Ljava_util_Date_);
			return cb_setMaximumDateTime_Ljava_util_Date_;
		}

		/// <summary>
		/// Wraps the incoming Date without taking ownership, then assigns it through the virtual
		/// MaximumDateTime setter.
		/// </summary>
		static void n_SetMaximumDateTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
			__this.MaximumDateTime = date;
		}
#pragma warning restore 0169

		static Delegate cb_getMinimumDateTime;
#pragma warning disable 0169
		static Delegate GetGetMinimumDateTimeHandler ()
		{
			if (cb_getMinimumDateTime == null)
				cb_getMinimumDateTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMinimumDateTime);
			return cb_getMinimumDateTime;
		}

		/// <summary>
		/// Same return path as the maximum: the managed Date is handed back as a local JNI
		/// reference.
		/// </summary>
		static IntPtr n_GetMinimumDateTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MinimumDateTime);
		}
#pragma warning restore 0169

		static Delegate cb_setMinimumDateTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetMinimumDateTime_Ljava_util_Date_Handler ()
		{
			if (cb_setMinimumDateTime_Ljava_util_Date_ == null)
				cb_setMinimumDateTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMinimumDateTime_Ljava_util_Date_);
			return cb_setMinimumDateTime_Ljava_util_Date_;
		}

		/// <summary>
		/// Bridge for setMinimumDateTime; the Date reference stays owned by the calling JNI frame.
		/// </summary>
		static void n_SetMinimumDateTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
			__this.MinimumDateTime = date;
		}
#pragma warning restore 0169

		static Delegate cb_getMinute;
#pragma warning disable 0169
		static Delegate GetGetMinuteHandler ()
		{
			if (cb_getMinute == null)
				cb_getMinute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinute);
			return cb_getMinute;
		}

		/// <summary>
		/// Returns the possibly overridden Minute to Java as a plain int.
		/// </summary>
		static int n_GetMinute (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Minute;
		}
#pragma warning restore 0169

		static Delegate cb_setMinute_I;
#pragma warning disable 0169
		static Delegate GetSetMinute_IHandler ()
		{
			if (cb_setMinute_I == null)
				cb_setMinute_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinute_I);
			return cb_setMinute_I;
		}

		/// <summary>
		/// Passes Java's int to the virtual Minute setter unchanged.
		/// </summary>
		static void n_SetMinute_I (IntPtr jnienv, IntPtr native__this, int minute)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Minute = minute;
		}
#pragma warning restore 0169

		static Delegate cb_getMonth;
#pragma warning disable 0169
		static Delegate GetGetMonthHandler ()
		{
			if (cb_getMonth == null)
				cb_getMonth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMonth);
			return cb_getMonth;
		}

		/// <summary>
		/// Returns Month as an int exactly as the managed getter gives it.
		/// </summary>
		static int n_GetMonth (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Month;
		}
#pragma warning restore 0169

		static Delegate cb_setMonth_I;
#pragma warning disable 0169
		static Delegate GetSetMonth_IHandler ()
		{
			if (cb_setMonth_I == null)
				cb_setMonth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMonth_I);
			return cb_setMonth_I;
		}

		/// <summary>
		/// Assigns Java's month value through the virtual setter without changing it.
		/// </summary>
		static void n_SetMonth_I (IntPtr jnienv, IntPtr native__this, int month)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Month = month;
		}
#pragma warning restore 0169

		static Delegate cb_getSimpleDateMonthAndDayFormat;
#pragma warning disable 0169
		static Delegate GetGetSimpleDateMonthAndDayFormatHandler ()
		{
			if (cb_getSimpleDateMonthAndDayFormat == null)
				cb_getSimpleDateMonthAndDayFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSimpleDateMonthAndDayFormat);
			return cb_getSimpleDateMonthAndDayFormat;
		}

		/// <summary>
		/// Returns the SimpleDateFormat as a local JNI reference for Java to use.
		/// </summary>
		static IntPtr n_GetSimpleDateMonthAndDayFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SimpleDateMonthAndDayFormat);
		}
#pragma warning restore 0169

		static Delegate cb_setSimpleDateMonthAndDayFormat_Ljava_text_SimpleDateFormat_;
#pragma warning disable 0169
		static Delegate GetSetSimpleDateMonthAndDayFormat_Ljava_text_SimpleDateFormat_Handler ()
		{
			if (cb_setSimpleDateMonthAndDayFormat_Ljava_text_SimpleDateFormat_ == null)
				cb_setSimpleDateMonthAndDayFormat_Ljava_text_SimpleDateFormat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSimpleDateMonthAndDayFormat_Ljava_text_SimpleDateFormat_);
			return cb_setSimpleDateMonthAndDayFormat_Ljava_text_SimpleDateFormat_;
		}

		/// <summary>
		/// Wraps the incoming SimpleDateFormat without taking ownership before assigning it.
		/// </summary>
		static void n_SetSimpleDateMonthAndDayFormat_Ljava_text_SimpleDateFormat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_simpleDateFormat)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Text.SimpleDateFormat simpleDateFormat = global::Java.Lang.Object.GetObject<global::Java.Text.SimpleDateFormat> (native_simpleDateFormat, JniHandleOwnership.DoNotTransfer);
			__this.SimpleDateMonthAndDayFormat = simpleDateFormat;
		}
#pragma warning restore 0169

		static Delegate cb_getYear;
#pragma warning disable 0169
		static Delegate GetGetYearHandler ()
		{
			if (cb_getYear == null)
				cb_getYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetYear);
			return cb_getYear;
		}

		/// <summary>
		/// Bridge for getYear, returning the managed Year as an int.
		/// </summary>
		static int n_GetYear (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Year;
		}
#pragma warning restore 0169

		static Delegate cb_setYear_I;
#pragma warning disable 0169
		static Delegate GetSetYear_IHandler ()
		{
			if (cb_setYear_I == null)
				cb_setYear_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetYear_I);
			return cb_setYear_I;
		}

		/// <summary>
		/// Bridge for setYear; the int passes through unchanged.
		/// </summary>
		static void n_SetYear_I (IntPtr jnienv, IntPtr native__this, int year)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Year = year;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='getDay' and count(parameter)=0]"
		public virtual unsafe int Day {
			[Register ("getDay", "()I", "GetGetDayHandler")]
			get {
				const string __id = "getDay.()I";
				
				// Calls Java getDay through a virtual JNI call, so the Java class hierarchy
				// decides which implementation runs.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setDay", "(I)V", "GetSetDay_IHandler")]
			set {
				const string __id = "setDay.(I)V";
				
				// Single stack slot holding the int argument, matching the (I)V signature.
				var __dispatch = stackalloc JniArgumentValue [1];
				__dispatch [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='getHourOfDay' and count(parameter)=0]"
		public virtual unsafe int HourOfDay {
			[Register ("getHourOfDay", "()I", "GetGetHourOfDayHandler")]
			get {
				const string __id = "getHourOfDay.()I";
				
				// Read-only here; the hour is set through SetHour or SetDefaultHourOfDay instead.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='getMaximumDateTime' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date MaximumDateTime {
			[Register ("getMaximumDateTime", "()Ljava/util/Date;", "GetGetMaximumDateTimeHandler")]
			get {
				const string __id = "getMaximumDateTime.()Ljava/util/Date;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper responsible for the local reference,
				// so repeated reads do not pile up references.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMaximumDateTime", "(Ljava/util/Date;)V", "GetSetMaximumDateTime_Ljava_util_Date_Handler")]
			set {
				const string __id = "setMaximumDateTime.(Ljava/util/Date;)V";
				
				var __dispatch = stackalloc JniArgumentValue [1];
				// A null value reaches Java as a null reference.
				__dispatch [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='getMinimumDateTime' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date MinimumDateTime {
			[Register ("getMinimumDateTime", "()Ljava/util/Date;", "GetGetMinimumDateTimeHandler")]
			get {
				const string __id = "getMinimumDateTime.()Ljava/util/Date;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the Java result and takes over its local reference, as the maximum getter
				// does.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMinimumDateTime", "(Ljava/util/Date;)V", "GetSetMinimumDateTime_Ljava_util_Date_Handler")]
			set {
				const string __id = "setMinimumDateTime.(Ljava/util/Date;)V";
				
				var __dispatch = stackalloc JniArgumentValue [1];
				// Null is sent to Java as a null reference; a non-null Date passes its existing
				// handle.
				__dispatch [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='getMinute' and count(parameter)=0]"
		public virtual unsafe int Minute {
			[Register ("getMinute", "()I", "GetGetMinuteHandler")]
			get {
				const string __id = "getMinute.()I";
				
				// Reads the Java minute value through a virtual call.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setMinute", "(I)V", "GetSetMinute_IHandler")]
			set {
				const string __id = "setMinute.(I)V";
				
				// Passes the int to Java setMinute with no range check on this side.
				var __dispatch = stackalloc JniArgumentValue [1];
				__dispatch [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='getMonth' and count(parameter)=0]"
		public virtual unsafe int Month {
			[Register ("getMonth", "()I", "GetGetMonthHandler")]
			get {
				const string __id = "getMonth.()I";
				
				// Returns whatever Java getMonth reports, with no conversion here.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setMonth", "(I)V", "GetSetMonth_IHandler")]
			set {
				const string __id = "setMonth.(I)V";
				
				// Forwards the month to Java unchanged; any range rules belong to the Java setter.
				var __dispatch = stackalloc JniArgumentValue [1];
				__dispatch [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='getSimpleDateMonthAndDayFormat' and count(parameter)=0]"
		public virtual unsafe global::Java.Text.SimpleDateFormat SimpleDateMonthAndDayFormat {
			[Register ("getSimpleDateMonthAndDayFormat", "()Ljava/text/SimpleDateFormat;", "GetGetSimpleDateMonthAndDayFormatHandler")]
			get {
				const string __id = "getSimpleDateMonthAndDayFormat.()Ljava/text/SimpleDateFormat;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The formatter is wrapped as a Java.Text.SimpleDateFormat and owns its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Text.SimpleDateFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSimpleDateMonthAndDayFormat", "(Ljava/text/SimpleDateFormat;)V", "GetSetSimpleDateMonthAndDayFormat_Ljava_text_SimpleDateFormat_Handler")]
			set {
				const string __id = "setSimpleDateMonthAndDayFormat.(Ljava/text/SimpleDateFormat;)V";
				
				var __dispatch = stackalloc JniArgumentValue [1];
				// A null formatter is passed as a null Java reference.
				__dispatch [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='getYear' and count(parameter)=0]"
		public virtual unsafe int Year {
			[Register ("getYear", "()I", "GetGetYearHandler")]
			get {
				const string __id = "getYear.()I";
				
				// Reads the Java year with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[Register ("setYear", "(I)V", "GetSetYear_IHandler")]
			set {
				const string __id = "setYear.(I)V";
				
				// Forwards the year to Java setYear as is.
				var __dispatch = stackalloc JniArgumentValue [1];
				__dispatch [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='newInstance' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("newInstance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment;", "")]
		public static unsafe global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment NewInstance (string label, string positiveButton, string negativeButton)
		{
			// Each string becomes a Java local reference before the call; the finally block
			// deletes all three even if the Java factory throws.
			IntPtr native_label = JNIEnv.NewString (label);
			IntPtr native_positiveButton = JNIEnv.NewString (positiveButton);
			IntPtr native_negativeButton = JNIEnv.NewString (negativeButton);
			try {
				// The order must match the JNI signature: label, positive button, negative button.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_label);
				__args [1] = new JniArgumentValue (native_positiveButton);
				__args [2] = new JniArgumentValue (native_negativeButton);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment;", __args);
				// Wraps the fragment returned by the Java factory and takes over its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_label);
				JNIEnv.DeleteLocalRef (native_positiveButton);
				JNIEnv.DeleteLocalRef (native_negativeButton);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='newInstance' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("newInstance", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment;", "")]
		public static unsafe global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment NewInstance (string label, string positiveButton, string negativeButton, string neutralButton)
		{
			// Four local string references are created here and released in the finally block.
			IntPtr native_label = JNIEnv.NewString (label);
			IntPtr native_positiveButton = JNIEnv.NewString (positiveButton);
			IntPtr native_negativeButton = JNIEnv.NewString (negativeButton);
			IntPtr native_neutralButton = JNIEnv.NewString (neutralButton);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_label);
				__args [1] = new JniArgumentValue (native_positiveButton);
				__args [2] = new JniArgumentValue (native_negativeButton);
				// The fourth slot carries the neutral-button text, which selects the four-string
				// Java overload.
				__args [3] = new JniArgumentValue (native_neutralButton);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("newInstance.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment;", __args);
				return global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// All four references are deleted regardless of the call's outcome, so none leak
				// from the JNI frame.
				JNIEnv.DeleteLocalRef (native_label);
				JNIEnv.DeleteLocalRef (native_positiveButton);
				JNIEnv.DeleteLocalRef (native_negativeButton);
				JNIEnv.DeleteLocalRef (native_neutralButton);
			}
		}

		static Delegate cb_set24HoursMode_Z;
#pragma warning disable 0169
		static Delegate GetSet24HoursMode_ZHandler ()
		{
			if (cb_set24HoursMode_Z == null)
				cb_set24HoursMode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Set24HoursMode_Z);
			return cb_set24HoursMode_Z;
		}

		/// <summary>
		/// Bridge that forwards Java's boolean to the virtual Set24HoursMode.
		/// </summary>
		static void n_Set24HoursMode_Z (IntPtr jnienv, IntPtr native__this, bool is24HoursMode)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Set24HoursMode (is24HoursMode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='set24HoursMode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("set24HoursMode", "(Z)V", "GetSet24HoursMode_ZHandler")]
		public virtual unsafe void Set24HoursMode (bool is24HoursMode)
		{
			const string __id = "set24HoursMode.(Z)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// The flag is marshalled as a JNI boolean for the (Z)V signature.
			__dispatch [0] = new JniArgumentValue (is24HoursMode);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setAlertStyle_I;
#pragma warning disable 0169
		static Delegate GetSetAlertStyle_IHandler ()
		{
			if (cb_setAlertStyle_I == null)
				cb_setAlertStyle_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAlertStyle_I);
			return cb_setAlertStyle_I;
		}

		/// <summary>
		/// Forwards the style ID from Java to the virtual SetAlertStyle.
		/// </summary>
		static void n_SetAlertStyle_I (IntPtr jnienv, IntPtr native__this, int styleId)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAlertStyle (styleId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setAlertStyle' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setAlertStyle", "(I)V", "GetSetAlertStyle_IHandler")]
		public virtual unsafe void SetAlertStyle (int styleId)
		{
			const string __id = "setAlertStyle.(I)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// The style ID passes to Java as a raw int; this side does not check it.
			__dispatch [0] = new JniArgumentValue (styleId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setDefaultDateTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetDefaultDateTime_Ljava_util_Date_Handler ()
		{
			if (cb_setDefaultDateTime_Ljava_util_Date_ == null)
				cb_setDefaultDateTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultDateTime_Ljava_util_Date_);
			return cb_setDefaultDateTime_Ljava_util_Date_;
		}

		/// <summary>
		/// Wraps the default Date without taking ownership and forwards it to the managed override.
		/// </summary>
		static void n_SetDefaultDateTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_date)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date date = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_date, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultDateTime (date);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setDefaultDateTime' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("setDefaultDateTime", "(Ljava/util/Date;)V", "GetSetDefaultDateTime_Ljava_util_Date_Handler")]
		public virtual unsafe void SetDefaultDateTime (global::Java.Util.Date date)
		{
			const string __id = "setDefaultDateTime.(Ljava/util/Date;)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// A null date reaches Java as a null reference.
			__dispatch [0] = new JniArgumentValue ((date == null) ? IntPtr.Zero : ((global::Java.Lang.Object) date).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setDefaultDay_I;
#pragma warning disable 0169
		static Delegate GetSetDefaultDay_IHandler ()
		{
			if (cb_setDefaultDay_I == null)
				cb_setDefaultDay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultDay_I);
			return cb_setDefaultDay_I;
		}

		/// <summary>
		/// Bridge for setDefaultDay, passing the int unchanged.
		/// </summary>
		static void n_SetDefaultDay_I (IntPtr jnienv, IntPtr native__this, int day)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultDay (day);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setDefaultDay' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefaultDay", "(I)V", "GetSetDefaultDay_IHandler")]
		public virtual unsafe void SetDefaultDay (int day)
		{
			const string __id = "setDefaultDay.(I)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// Sends the default day to Java with no conversion.
			__dispatch [0] = new JniArgumentValue (day);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setDefaultHourOfDay_I;
#pragma warning disable 0169
		static Delegate GetSetDefaultHourOfDay_IHandler ()
		{
			if (cb_setDefaultHourOfDay_I == null)
				cb_setDefaultHourOfDay_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultHourOfDay_I);
			return cb_setDefaultHourOfDay_I;
		}

		/// <summary>
		/// Bridge for setDefaultHourOfDay.
		/// </summary>
		static void n_SetDefaultHourOfDay_I (IntPtr jnienv, IntPtr native__this, int hourOfDay)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultHourOfDay (hourOfDay);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setDefaultHourOfDay' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefaultHourOfDay", "(I)V", "GetSetDefaultHourOfDay_IHandler")]
		public virtual unsafe void SetDefaultHourOfDay (int hourOfDay)
		{
			const string __id = "setDefaultHourOfDay.(I)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// Forwards the hour to Java unchanged; any limits belong to the Java method.
			__dispatch [0] = new JniArgumentValue (hourOfDay);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setDefaultMinute_I;
#pragma warning disable 0169
		static Delegate GetSetDefaultMinute_IHandler ()
		{
			if (cb_setDefaultMinute_I == null)
				cb_setDefaultMinute_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultMinute_I);
			return cb_setDefaultMinute_I;
		}

		/// <summary>
		/// Bridge for setDefaultMinute.
		/// </summary>
		static void n_SetDefaultMinute_I (IntPtr jnienv, IntPtr native__this, int minute)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultMinute (minute);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setDefaultMinute' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefaultMinute", "(I)V", "GetSetDefaultMinute_IHandler")]
		public virtual unsafe void SetDefaultMinute (int minute)
		{
			const string __id = "setDefaultMinute.(I)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// The minute is sent as a JNI int.
			__dispatch [0] = new JniArgumentValue (minute);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setDefaultMonth_I;
#pragma warning disable 0169
		static Delegate GetSetDefaultMonth_IHandler ()
		{
			if (cb_setDefaultMonth_I == null)
				cb_setDefaultMonth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultMonth_I);
			return cb_setDefaultMonth_I;
		}

		/// <summary>
		/// Bridge for setDefaultMonth.
		/// </summary>
		static void n_SetDefaultMonth_I (IntPtr jnienv, IntPtr native__this, int month)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultMonth (month);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setDefaultMonth' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefaultMonth", "(I)V", "GetSetDefaultMonth_IHandler")]
		public virtual unsafe void SetDefaultMonth (int month)
		{
			const string __id = "setDefaultMonth.(I)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// The month passes to Java exactly as given.
			__dispatch [0] = new JniArgumentValue (month);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setDefaultYear_I;
#pragma warning disable 0169
		static Delegate GetSetDefaultYear_IHandler ()
		{
			if (cb_setDefaultYear_I == null)
				cb_setDefaultYear_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultYear_I);
			return cb_setDefaultYear_I;
		}

		/// <summary>
		/// Bridge for setDefaultYear.
		/// </summary>
		static void n_SetDefaultYear_I (IntPtr jnienv, IntPtr native__this, int year)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDefaultYear (year);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setDefaultYear' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDefaultYear", "(I)V", "GetSetDefaultYear_IHandler")]
		public virtual unsafe void SetDefaultYear (int year)
		{
			const string __id = "setDefaultYear.(I)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// The year passes to Java exactly as given.
			__dispatch [0] = new JniArgumentValue (year);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setHighlightAMPMSelection_Z;
#pragma warning disable 0169
		static Delegate GetSetHighlightAMPMSelection_ZHandler ()
		{
			if (cb_setHighlightAMPMSelection_Z == null)
				cb_setHighlightAMPMSelection_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHighlightAMPMSelection_Z);
			return cb_setHighlightAMPMSelection_Z;
		}

		/// <summary>
		/// Bridge forwarding Java's boolean to the virtual SetHighlightAMPMSelection.
		/// </summary>
		static void n_SetHighlightAMPMSelection_Z (IntPtr jnienv, IntPtr native__this, bool highlightAMPMSelection)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHighlightAMPMSelection (highlightAMPMSelection);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setHighlightAMPMSelection' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setHighlightAMPMSelection", "(Z)V", "GetSetHighlightAMPMSelection_ZHandler")]
		public virtual unsafe void SetHighlightAMPMSelection (bool highlightAMPMSelection)
		{
			const string __id = "setHighlightAMPMSelection.(Z)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// The flag is marshalled as a JNI boolean.
			__dispatch [0] = new JniArgumentValue (highlightAMPMSelection);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setHour_I;
#pragma warning disable 0169
		static Delegate GetSetHour_IHandler ()
		{
			if (cb_setHour_I == null)
				cb_setHour_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHour_I);
			return cb_setHour_I;
		}

		/// <summary>
		/// Bridge for setHour.
		/// </summary>
		static void n_SetHour_I (IntPtr jnienv, IntPtr native__this, int hour)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHour (hour);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setHour' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setHour", "(I)V", "GetSetHour_IHandler")]
		[global::System.Obsolete ("deprecated")]
		public virtual unsafe void SetHour (int hour)
		{
			// Marked obsolete in the binding, but it still forwards to Java setHour;
			// SetDefaultHourOfDay sets the same kind of value.
			const string __id = "setHour.(I)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			__dispatch [0] = new JniArgumentValue (hour);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setOnButtonClickListener_Lcom_velvolia_switchdatetime_SwitchDateTimeDialogFragment_OnButtonClickListener_;
#pragma warning disable 0169
		static Delegate GetSetOnButtonClickListener_Lcom_velvolia_switchdatetime_SwitchDateTimeDialogFragment_OnButtonClickListener_Handler ()
		{
			if (cb_setOnButtonClickListener_Lcom_velvolia_switchdatetime_SwitchDateTimeDialogFragment_OnButtonClickListener_ == null)
				cb_setOnButtonClickListener_Lcom_velvolia_switchdatetime_SwitchDateTimeDialogFragment_OnButtonClickListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnButtonClickListener_Lcom_velvolia_switchdatetime_SwitchDateTimeDialogFragment_OnButtonClickListener_);
			return cb_setOnButtonClickListener_Lcom_velvolia_switchdatetime_SwitchDateTimeDialogFragment_OnButtonClickListener_;
		}

		/// <summary>
		/// Wraps the listener without taking ownership; a Java object with no managed peer is
		/// wrapped through the invoker named on the interface.
		/// </summary>
		static void n_SetOnButtonClickListener_Lcom_velvolia_switchdatetime_SwitchDateTimeDialogFragment_OnButtonClickListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_onButtonClickListener)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener onButtonClickListener = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener> (native_onButtonClickListener, JniHandleOwnership.DoNotTransfer);
			__this.SetOnButtonClickListener (onButtonClickListener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setOnButtonClickListener' and count(parameter)=1 and parameter[1][@type='com.velvolia.switchdatetime.SwitchDateTimeDialogFragment.OnButtonClickListener']]"
		[Register ("setOnButtonClickListener", "(Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonClickListener;)V", "GetSetOnButtonClickListener_Lcom_velvolia_switchdatetime_SwitchDateTimeDialogFragment_OnButtonClickListener_Handler")]
		public virtual unsafe void SetOnButtonClickListener (global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener onButtonClickListener)
		{
			const string __id = "setOnButtonClickListener.(Lcom/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnButtonClickListener;)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// Passing null sends a null reference; the event remove accessors use this to detach
			// the listener once no handlers remain.
			__dispatch [0] = new JniArgumentValue (onButtonClickListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) onButtonClickListener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_setTimeZone_Ljava_util_TimeZone_;
#pragma warning disable 0169
		static Delegate GetSetTimeZone_Ljava_util_TimeZone_Handler ()
		{
			if (cb_setTimeZone_Ljava_util_TimeZone_ == null)
				cb_setTimeZone_Ljava_util_TimeZone_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTimeZone_Ljava_util_TimeZone_);
			return cb_setTimeZone_Ljava_util_TimeZone_;
		}

		/// <summary>
		/// Wraps the TimeZone reference without ownership and forwards it to the managed override.
		/// </summary>
		static void n_SetTimeZone_Ljava_util_TimeZone_ (IntPtr jnienv, IntPtr native__this, IntPtr native_timeZone)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.TimeZone timeZone = global::Java.Lang.Object.GetObject<global::Java.Util.TimeZone> (native_timeZone, JniHandleOwnership.DoNotTransfer);
			__this.SetTimeZone (timeZone);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='setTimeZone' and count(parameter)=1 and parameter[1][@type='java.util.TimeZone']]"
		[Register ("setTimeZone", "(Ljava/util/TimeZone;)V", "GetSetTimeZone_Ljava_util_TimeZone_Handler")]
		public virtual unsafe void SetTimeZone (global::Java.Util.TimeZone timeZone)
		{
			const string __id = "setTimeZone.(Ljava/util/TimeZone;)V";
			
			var __dispatch = stackalloc JniArgumentValue [1];
			// A null time zone reaches Java as a null reference.
			__dispatch [0] = new JniArgumentValue ((timeZone == null) ? IntPtr.Zero : ((global::Java.Lang.Object) timeZone).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
		}

		static Delegate cb_startAtCalendarView;
#pragma warning disable 0169
		static Delegate GetStartAtCalendarViewHandler ()
		{
			if (cb_startAtCalendarView == null)
				cb_startAtCalendarView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartAtCalendarView);
			return cb_startAtCalendarView;
		}

		/// <summary>
		/// Bridge for startAtCalendarView, which takes no arguments.
		/// </summary>
		static void n_StartAtCalendarView (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartAtCalendarView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='startAtCalendarView' and count(parameter)=0]"
		[Register ("startAtCalendarView", "()V", "GetStartAtCalendarViewHandler")]
		public virtual unsafe void StartAtCalendarView ()
		{
			const string __id = "startAtCalendarView.()V";
			
			// No arguments, so no stack buffer is needed; null stands for the empty argument list.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_startAtTimeView;
#pragma warning disable 0169
		static Delegate GetStartAtTimeViewHandler ()
		{
			if (cb_startAtTimeView == null)
				cb_startAtTimeView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartAtTimeView);
			return cb_startAtTimeView;
		}

		/// <summary>
		/// Bridge for startAtTimeView.
		/// </summary>
		static void n_StartAtTimeView (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartAtTimeView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='startAtTimeView' and count(parameter)=0]"
		[Register ("startAtTimeView", "()V", "GetStartAtTimeViewHandler")]
		public virtual unsafe void StartAtTimeView ()
		{
			const string __id = "startAtTimeView.()V";
			
			// Calls Java startAtTimeView with an empty argument list.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate cb_startAtYearView;
#pragma warning disable 0169
		static Delegate GetStartAtYearViewHandler ()
		{
			if (cb_startAtYearView == null)
				cb_startAtYearView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartAtYearView);
			return cb_startAtYearView;
		}

		/// <summary>
		/// Bridge for startAtYearView.
		/// </summary>
		static void n_StartAtYearView (IntPtr jnienv, IntPtr native__this)
		{
			global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartAtYearView ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='startAtYearView' and count(parameter)=0]"
		[Register ("startAtYearView", "()V", "GetStartAtYearViewHandler")]
		public virtual unsafe void StartAtYearView ()
		{
			const string __id = "startAtYearView.()V";
			
			// Calls Java startAtYearView with an empty argument list.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Shared by NegativeButtonClick and PositiveButtonClick, so both events work through one
		/// implementor and one SetOnButtonClickListener call.
		/// </summary>
		WeakReference weak_implementor_SetOnButtonClickListener;

		public event EventHandler<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.NegativeButtonClickEventArgs> NegativeButtonClick {
			add {
				// EventHelper reuses the implementor in the weak reference if it is still alive.
				// Otherwise it creates one with __CreateIOnButtonClickListenerImplementor and
				// installs it with SetOnButtonClickListener. Either way, it then adds the handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener, global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListenerImplementor> (
						ref weak_implementor_SetOnButtonClickListener,
						__CreateIOnButtonClickListenerImplementor,
						SetOnButtonClickListener,
						__h => __h.OnNegativeButtonClickHandler += value);
			}
			remove {
				// After the handler is removed, __IsEmpty is checked; when neither event has a
				// handler left, the listener is detached by passing null to
				// SetOnButtonClickListener.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener, global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListenerImplementor> (
						ref weak_implementor_SetOnButtonClickListener,
						global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListenerImplementor.__IsEmpty,
						__v => SetOnButtonClickListener (null),
						__h => __h.OnNegativeButtonClickHandler -= value);
			}
		}

		public event EventHandler<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.PositiveButtonClickEventArgs> PositiveButtonClick {
			add {
				// Adds to the same implementor as NegativeButtonClick, so subscribing to both
				// events installs the listener only once.
				global::Java.Interop.EventHelper.AddEventHandler<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener, global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListenerImplementor> (
						ref weak_implementor_SetOnButtonClickListener,
						__CreateIOnButtonClickListenerImplementor,
						SetOnButtonClickListener,
						__h => __h.OnPositiveButtonClickHandler += value);
			}
			remove {
				// Removing the last positive handler detaches the listener only if no negative
				// handler remains either.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListener, global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListenerImplementor> (
						ref weak_implementor_SetOnButtonClickListener,
						global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListenerImplementor.__IsEmpty,
						__v => SetOnButtonClickListener (null),
						__h => __h.OnPositiveButtonClickHandler -= value);
			}
		}

		/// <summary>
		/// Passes the fragment as sender, so event handlers receive this dialog as their first
		/// argument.
		/// </summary>
		global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListenerImplementor __CreateIOnButtonClickListenerImplementor ()
		{
			return new global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.IOnButtonClickListenerImplementor (this);
		}
	}
}
