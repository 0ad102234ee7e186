/*
 * Bridges the Java year-selected callback to a managed EventHandler. The constructor creates a
 * matching Java object, and each Java call to OnYearSelected raises Handler with the stored sender
 * and a YearSelectedEventArgs built from the view and year.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Velvolia.SwitchDateTime.Dates {
	[global::Android.Runtime.Register ("mono/com/velvolia/switchdatetime/date/OnYearSelectedListenerImplementor")]
	internal sealed class IOnYearSelectedListenerImplementor : global::Java.Lang.Object, IOnYearSelectedListener {
		object sender;
		public IOnYearSelectedListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/velvolia/switchdatetime/date/OnYearSelectedListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object)this).Handle, "()V");
			this.sender = sender;
		}

		public global::System.EventHandler<global::Velvolia.SwitchDateTime.Dates.YearSelectedEventArgs>? Handler;
		public void OnYearSelected (global::Android.Views.View? view, int year)
		{
			// Copying Handler into a local first means a handler removed between the null check
			// and the call cannot cause a null invocation.
			var __h = Handler;
			if (__h != null)
				__h (sender, new global::Velvolia.SwitchDateTime.Dates.YearSelectedEventArgs (view, year));
		}

		internal static bool __IsEmpty (IOnYearSelectedListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
#pragma warning restore 1591
