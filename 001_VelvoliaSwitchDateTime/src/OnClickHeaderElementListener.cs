/*
 * Binds a Java click-listener class nested in the dialog, used for header elements, as a managed
 * View.IOnClickListener. A Java click on an object backed by a managed subclass reaches the
 * managed OnClick through the registered n_OnClick callback. A managed call to OnClick goes back
 * to the Java implementation through a virtual JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Views;

namespace Velvolia.SwitchDateTime
{
	public partial class SwitchDateTimeDialogFragment
	{
		[global::Android.Runtime.Register ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnClickHeaderElementListener", DoNotGenerateAcw=true)]
		public class OnClickHeaderElementListener : global::Java.Lang.Object, global::Android.Views.View.IOnClickListener {
			/// <summary>
			/// Class binding used by OnClick and the threshold properties to resolve the Java class
			/// and its onClick method.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/velvolia/switchdatetime/SwitchDateTimeDialogFragment$OnClickHeaderElementListener", typeof (OnClickHeaderElementListener));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Paired with ThresholdType so the runtime can tell a plain wrapper of the Java class
			/// from a managed subclass when dispatching.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor wraps an existing Java reference; it is protected so subclasses
			/// can chain to it.
			/// </summary>
			protected OnClickHeaderElementListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static Delegate cb_onClick_Landroid_view_View_;
#pragma warning disable 0169
			/// <summary>
			/// Supplies the cached callback named in OnClick's Register attribute, creating it on
			/// first request.
			/// </summary>
			static Delegate GetOnClick_Landroid_view_View_Handler ()
			{
				if (cb_onClick_Landroid_view_View_ == null)
					cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
				return cb_onClick_Landroid_view_View_;
			}

			/// <summary>
			/// Entered from Java; it resolves the managed peer and calls the virtual OnClick, so a
			/// managed override runs.
			/// </summary>
			static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
			{
				global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.OnClickHeaderElementListener __this = global::Java.Lang.Object.GetObject<global::Velvolia.SwitchDateTime.SwitchDateTimeDialogFragment.OnClickHeaderElementListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
				__this.OnClick (view);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment.OnClickHeaderElementListener']/method[@name='onClick' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
			public virtual unsafe void OnClick (global::Android.Views.View view)
			{
				const string __id = "onClick.(Landroid/view/View;)V";
				
				var __dispatch = stackalloc JniArgumentValue [1];
				// A null view becomes a null Java reference.
				__dispatch [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// Dispatches to the Java onClick through the method ID resolved from the name and
				// signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __dispatch);
			}

		}
	}
}
