/*
 * Wraps an abstract Java class so managed subclasses can supply its isInstanceOfView check. The
 * runtime obtains the native callback through the handler method named in the Register attribute.
 * When Java calls that method, the callback looks up the managed wrappers for the receiver and the
 * argument, then forwards to the abstract `IsInstanceOfView` override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DorbeRel.MaterialCalendarViewLib
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='CalendarPagerAdapter']"
	[global::Android.Runtime.Register ("com/dorberel/materialcalendarview/CalendarPagerAdapter", DoNotGenerateAcw=true)]
	public abstract partial class CalendarPagerAdapter : global::Java.Lang.Object
	{
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/dorberel/materialcalendarview/CalendarPagerAdapter", typeof (CalendarPagerAdapter));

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
		/// Used when wrapping an existing Java object; `transfer` states who owns the reference.
		/// </summary>
		protected CalendarPagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate? cb_isInstanceOfView_Ljava_lang_Object_;
		/// <summary>
		/// Creates the callback delegate on first request and caches it in the static field, so
		/// later requests return the same delegate.
		/// </summary>
		static Delegate GetIsInstanceOfView_Ljava_lang_Object_Handler ()
		{
			if (cb_isInstanceOfView_Ljava_lang_Object_ == null)
				cb_isInstanceOfView_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, bool> (n_IsInstanceOfView_Ljava_lang_Object_));
			return cb_isInstanceOfView_Ljava_lang_Object_;
		}

		static bool n_IsInstanceOfView_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native__object)
		{
			// DoNotTransfer is used because both references belong to the Java caller for this
			// call only, so the wrappers must not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::DorbeRel.MaterialCalendarViewLib.CalendarPagerAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var @object = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native__object, JniHandleOwnership.DoNotTransfer);
			// The override's bool goes straight back to Java as the method's result.
			return __this.IsInstanceOfView (@object);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dorberel.materialcalendarview']/class[@name='CalendarPagerAdapter']/method[@name='isInstanceOfView' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("isInstanceOfView", "(Ljava/lang/Object;)Z", "GetIsInstanceOfView_Ljava_lang_Object_Handler")]
		protected abstract bool IsInstanceOfView (global::Java.Lang.Object @object);
	}
}
