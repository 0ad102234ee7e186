/*
 * Mirrors a Java listener whose single callback takes an int position and returns a boolean,
 * matching the JNI signature (I)Z.
 */
using System;
using Android.Runtime;

namespace ME.Valdatec.Lib {
	[Register ("me/valdatec/lib/OnItemSelectedListener", "", "ME.Valdatec.Lib.IOnItemSelectedListenerInvoker")]
	public interface IOnItemSelectedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[Register ("onItemSelect", "(I)Z", "GetOnItemSelect_IHandler:ME.Valdatec.Lib.IOnItemSelectedListenerInvoker, SmoothBottomBar")]
		bool OnItemSelect (int pos);
	}
}
