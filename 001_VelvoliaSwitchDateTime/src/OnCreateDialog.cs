using System;
using Android.Runtime;
using Java.Interop;

namespace Velvolia.SwitchDateTime
{
	public partial class SwitchDateTimeDialogFragment
	{
		/// <summary>
		/// The Java class overrides DialogFragment.onCreateDialog to build its picker dialog; the host
		/// fragment reaches that override through this peer method when the dialog is shown.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='com.velvolia.switchdatetime']/class[@name='SwitchDateTimeDialogFragment']/method[@name='onCreateDialog' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onCreateDialog", "(Landroid/os/Bundle;)Landroid/app/Dialog;", "")]
		public override unsafe global::Android.App.Dialog OnCreateDialog (global::Android.OS.Bundle savedInstanceState)
		{
			const string __id = "onCreateDialog.(Landroid/os/Bundle;)Landroid/app/Dialog;";

			var __dispatch = stackalloc JniArgumentValue [1];
			__dispatch [0] = new JniArgumentValue ((savedInstanceState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) savedInstanceState).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __dispatch);
			return global::Java.Lang.Object.GetObject<global::Android.App.Dialog> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
