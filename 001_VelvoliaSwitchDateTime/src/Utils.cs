/*
 * Calls static helper methods of the Java Utils class from C#. Views, floats and accessibility
 * objects are marshaled into JNI argument slots, and results are converted back into managed
 * peers. Each method resolves its Java method by a name-and-signature id through
 * _members.StaticMethods. The string overload of TryAccessibilityAnnounce wraps the text in a Java
 * string, delegates to the ICharSequence overload, and disposes the wrapper afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Velvolia.SwitchDateTime
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='Utils']"
	[global::Android.Runtime.Register ("com/velvolia/switchdatetime/Utils", DoNotGenerateAcw=true)]
	public class Utils : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Java class object, taken from _members and shared by all callers.
		/// </summary>
		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java object under the given ownership without creating a new one.
		/// </summary>
		protected Utils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='Utils']/constructor[@name='Utils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Utils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The constructor takes no arguments, so null replaces the buffer. SetHandle
				// registers the new object before FinishCreateInstance runs the Java constructor.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Every static call below resolves its id against this table for the Java Utils class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/velvolia/switchdatetime/Utils", typeof (Utils));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='Utils']/method[@name='animLabelElement' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[global::Android.Runtime.Register ("animLabelElement", "(Landroid/view/View;)V", "")]
		public static unsafe void AnimLabelElement (global::Android.Views.View? view)
		{
			const string __id = "animLabelElement.(Landroid/view/View;)V";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			// Static calls need no instance, so only the id and the arguments are sent. A null
			// view becomes a zero handle.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='Utils']/method[@name='getPulseAnimator' and count(parameter)=3 and parameter[1][@type='android.view.View'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[global::Android.Runtime.Register ("getPulseAnimator", "(Landroid/view/View;FF)Landroid/animation/ObjectAnimator;", "")]
		public static unsafe global::Android.Animation.ObjectAnimator? GetPulseAnimator (global::Android.Views.View? labelToAnimate, float decreaseRatio, float increaseRatio)
		{
			const string __id = "getPulseAnimator.(Landroid/view/View;FF)Landroid/animation/ObjectAnimator;";
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((labelToAnimate == null) ? IntPtr.Zero : ((global::Java.Lang.Object) labelToAnimate).Handle);
			// The two floats are sent as Java floats in their given order, decrease ratio first
			// and increase ratio second.
			__args [1] = new JniArgumentValue (decreaseRatio);
			__args [2] = new JniArgumentValue (increaseRatio);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef gives the returned local reference to the wrapper, and a zero
			// handle from Java yields null.
			return global::Java.Lang.Object.GetObject<global::Android.Animation.ObjectAnimator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='Utils']/method[@name='isTouchExplorationEnabled' and count(parameter)=1 and parameter[1][@type='android.view.accessibility.AccessibilityManager']]"
		[global::Android.Runtime.Register ("isTouchExplorationEnabled", "(Landroid/view/accessibility/AccessibilityManager;)Z", "")]
		public static unsafe bool IsTouchExplorationEnabled (global::Android.Views.Accessibility.AccessibilityManager? accessibilityManager)
		{
			const string __id = "isTouchExplorationEnabled.(Landroid/view/accessibility/AccessibilityManager;)Z";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((accessibilityManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) accessibilityManager).Handle);
			// The Java boolean result is returned directly. A null manager is sent as a zero
			// handle.
			return _members.StaticMethods.InvokeBooleanMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='Utils']/method[@name='tryAccessibilityAnnounce' and count(parameter)=2 and parameter[1][@type='android.view.View'] and parameter[2][@type='java.lang.CharSequence']]"
		[global::Android.Runtime.Register ("tryAccessibilityAnnounce", "(Landroid/view/View;Ljava/lang/CharSequence;)V", "")]
		public static unsafe void TryAccessibilityAnnounce (global::Android.Views.View? view, global::Java.Lang.ICharSequence? text)
		{
			const string __id = "tryAccessibilityAnnounce.(Landroid/view/View;Ljava/lang/CharSequence;)V";
			// ToLocalJniHandle creates a local reference for the text, and the finally block
			// deletes it whether or not the Java call throws.
			IntPtr native_text = global::Android.Runtime.CharSequence.ToLocalJniHandle (text);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue (native_text);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
			}
		}

		public static void TryAccessibilityAnnounce (global::Android.Views.View? view, string text)
		{
			// A null string stays null and is not turned into a Java string. The wrapper is
			// disposed after the call so that its Java reference is released right away rather
			// than at collection.
			var jls_text = text == null ? null : new Java.Lang.String (text);
			TryAccessibilityAnnounce (view, jls_text);
			if (jls_text != null)
				jls_text.Dispose ();
		}
	}
}
#pragma warning restore 1591
