/*
 * Binds an abstract Java calendar page view group that also serves as click and long-click
 * listener. Each of its public methods packs its single argument into a stack buffer and calls the
 * Java virtual method of the same name through `_members`. The argument is a handle (or
 * IntPtr.Zero for null) or a plain value. The nested LayoutParams carries only its own peer lookup
 * table and a wrapping constructor. `Rows`, `BuildDayViews` and `IsDayEnabled` are left abstract
 * for subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DorbeRel.MaterialCalendarViewLib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='CalendarPagerView']"
	[global::Android.Runtime.Register ("com/dorberel/materialcalendarview/CalendarPagerView", DoNotGenerateAcw=true)]
	public abstract partial class CalendarPagerView : global::Android.Views.ViewGroup, global::Android.Views.View.IOnClickListener, global::Android.Views.View.IOnLongClickListener
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='CalendarPagerView.LayoutParams']"
		[global::Android.Runtime.Register ("com/dorberel/materialcalendarview/CalendarPagerView$LayoutParams", DoNotGenerateAcw=true)]
		public new partial class LayoutParams : global::Android.Views.ViewGroup.MarginLayoutParams
		{
			/// <summary>
			/// Keyed by the nested Java class name with "$", which is the JNI form of an inner
			/// class. It is separate from the outer table declared further down.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorberel/materialcalendarview/CalendarPagerView$LayoutParams", typeof (LayoutParams));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java layout-params object; there is no constructor here that
			/// creates one.
			/// </summary>
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// This is the outer class's lookup table. Every method call in this class goes through it
		/// rather than the LayoutParams table.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorberel/materialcalendarview/CalendarPagerView", typeof (CalendarPagerView));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// No public constructor is declared, so instances come from wrapping existing Java objects
		/// or from subclasses.
		/// </summary>
		protected CalendarPagerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Subclasses must supply the getter bound to Java getRows.
		/// </summary>
		protected abstract int Rows {
			[Register ("getRows", "()I", "")]
			get;
		}

		/// <summary>
		/// Bound to buildDayViews(Collection, Calendar). The calendar argument is nullable, so
		/// implementations must accept null.
		/// </summary>
		[Register ("buildDayViews", "(Ljava/util/Collection;Ljava/util/Calendar;)V", "")]
		protected abstract void BuildDayViews (global::System.Collections.Generic.ICollection<global::DorbeRel.MaterialCalendarViewLib.DayView> dayViews, global::Java.Util.Calendar? calendar);

		/// <summary>
		/// The day argument is nullable, so implementations must handle null.
		/// </summary>
		[Register ("isDayEnabled", "(Lcom/dorberel/materialcalendarview/CalendarDay;)Z", "")]
		protected abstract bool IsDayEnabled (global::DorbeRel.MaterialCalendarViewLib.CalendarDay? day);

		[Register ("onClick", "(Landroid/view/View;)V", "")]
		public virtual unsafe void OnClick (global::Android.Views.View? v)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Casting to Java.Lang.Object exposes the handle. A null view is sent as a null Java
			// reference.
			__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
			// The call dispatches virtually, so an override of onClick in a Java subclass runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onClick.(Landroid/view/View;)V", this, __args);
		}

		[Register ("onLongClick", "(Landroid/view/View;)Z", "")]
		public virtual unsafe bool OnLongClick (global::Android.Views.View? v)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((v == null) ? IntPtr.Zero : ((global::Java.Lang.Object) v).Handle);
			// Per Android's OnLongClickListener contract, true means the long click was consumed.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("onLongClick.(Landroid/view/View;)Z", this, __args);
		}

		[Register ("setDateTextAppearance", "(I)V", "")]
		public virtual unsafe void SetDateTextAppearance (int taId)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed unchanged; no check is made on the managed side.
			__args [0] = new JniArgumentValue (taId);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDateTextAppearance.(I)V", this, __args);
		}

		[Register ("setDayFormatter", "(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V", "")]
		public virtual unsafe void SetDayFormatter (global::DorbeRel.MaterialCalendarViewLib.Format.IDayFormatter? formatter)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast fails with InvalidCastException if the formatter implementation does not
			// derive from Java.Lang.Object. A null formatter is sent as a null reference.
			__args [0] = new JniArgumentValue ((formatter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) formatter).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDayFormatter.(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V", this, __args);
		}

		[Register ("setDayFormatterContentDescription", "(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V", "")]
		public virtual unsafe void SetDayFormatterContentDescription (global::DorbeRel.MaterialCalendarViewLib.Format.IDayFormatter? formatter)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// This follows the same pattern as SetDayFormatter, including the cast rule, but
			// targets setDayFormatterContentDescription.
			__args [0] = new JniArgumentValue ((formatter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) formatter).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDayFormatterContentDescription.(Lcom/dorberel/materialcalendarview/format/DayFormatter;)V", this, __args);
		}

		[Register ("setMaximumDate", "(Lcom/dorberel/materialcalendarview/CalendarDay;)V", "")]
		public virtual unsafe void SetMaximumDate (global::DorbeRel.MaterialCalendarViewLib.CalendarDay? maxDate)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// CalendarDay is a bound Java class, so its Handle is read without a cast. A null date
			// is sent as a null reference, and what that means is decided on the Java side.
			__args [0] = new JniArgumentValue ((maxDate == null) ? IntPtr.Zero : maxDate.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMaximumDate.(Lcom/dorberel/materialcalendarview/CalendarDay;)V", this, __args);
		}

		[Register ("setMinimumDate", "(Lcom/dorberel/materialcalendarview/CalendarDay;)V", "")]
		public virtual unsafe void SetMinimumDate (global::DorbeRel.MaterialCalendarViewLib.CalendarDay? minDate)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same as SetMaximumDate, for the lower bound.
			__args [0] = new JniArgumentValue ((minDate == null) ? IntPtr.Zero : minDate.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMinimumDate.(Lcom/dorberel/materialcalendarview/CalendarDay;)V", this, __args);
		}

		[Register ("setSelectionColor", "(I)V", "")]
		public virtual unsafe void SetSelectionColor (int color)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The color int is passed through as is.
			__args [0] = new JniArgumentValue (color);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSelectionColor.(I)V", this, __args);
		}

		[Register ("setSelectionEnabled", "(Z)V", "")]
		public virtual unsafe void SetSelectionEnabled (bool enabled)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The managed bool is converted to a JNI boolean argument.
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSelectionEnabled.(Z)V", this, __args);
		}

		[Register ("setShowOtherDates", "(I)V", "")]
		public virtual unsafe void SetShowOtherDates (int showOtherDates)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The value's meaning is defined by the Java method; it is passed unchanged.
			__args [0] = new JniArgumentValue (showOtherDates);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setShowOtherDates.(I)V", this, __args);
		}

		[Register ("setWeekDayFormatter", "(Lcom/dorberel/materialcalendarview/format/WeekDayFormatter;)V", "")]
		public virtual unsafe void SetWeekDayFormatter (global::DorbeRel.MaterialCalendarViewLib.Format.IWeekDayFormatter? formatter)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same cast rule as SetDayFormatter: the implementation must derive from
			// Java.Lang.Object.
			__args [0] = new JniArgumentValue ((formatter == null) ? IntPtr.Zero : ((global::Java.Lang.Object) formatter).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setWeekDayFormatter.(Lcom/dorberel/materialcalendarview/format/WeekDayFormatter;)V", this, __args);
		}

		[Register ("setWeekDayTextAppearance", "(I)V", "")]
		public virtual unsafe void SetWeekDayTextAppearance (int resourceId)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The value is passed unchanged to the Java method.
			__args [0] = new JniArgumentValue (resourceId);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setWeekDayTextAppearance.(I)V", this, __args);
		}
	}
}
