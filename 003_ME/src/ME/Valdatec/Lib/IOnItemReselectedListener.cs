/*
 * Mirrors a Java listener interface with one void callback taking an int position; its
 * registration links it to the Java name and an invoker class.
 */
using System;
using Android.Runtime;

namespace ME.Valdatec.Lib {
	[Register ("me/valdatec/lib/OnItemReselectedListener", "", "ME.Valdatec.Lib.IOnItemReselectedListenerInvoker")]
	public interface IOnItemReselectedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[Register ("onItemReselect", "(I)V", "GetOnItemReselect_IHandler:ME.Valdatec.Lib.IOnItemReselectedListenerInvoker, SmoothBottomBar")]
		void OnItemReselect (int pos);
	}
}
