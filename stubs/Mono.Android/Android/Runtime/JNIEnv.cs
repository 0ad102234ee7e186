// Stand-in for Android.Runtime.JNIEnv, JValue, XAPeerMembers and JNINativeWrapper as the bindings call them:
// handles map to objects (PeerRegistry), calls go through JavaVM to the Java classes' C# replacements.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
	public static partial class JNIEnv
	{
		static readonly ConcurrentDictionary<string, IntPtr> methodIds = new ConcurrentDictionary<string, IntPtr> ();
		static readonly ConcurrentDictionary<IntPtr, string> methodNames = new ConcurrentDictionary<IntPtr, string> ();

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : new Java.Lang.String (text).Handle;

		/// <summary>
		/// Empty in this stub, so references are never freed, and NewGlobalRef hands back the same
		/// handle, unlike JNI, which creates a new reference.
		/// </summary>
		public static void DeleteLocalRef (IntPtr handle) { }
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }

		public static IntPtr GetObjectClass (IntPtr handle) => JavaVM.ClassHandle (JavaVM.JavaTypeNames (handle).First ());
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => JavaVM.JavaTypeNames (handle).Contains (JavaVM.ClassName (klass));
		public static string GetClassNameFromInstance (IntPtr handle) => JavaVM.JavaTypeNames (handle).First ().Replace ('/', '.');

		/// <summary>
		/// The class handle is ignored, so the same name and signature on different classes share
		/// one id, unlike JNI, where method ids belong to a class.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr klass, string name, string signature) => methodIds.GetOrAdd (name + "." + signature, id => {
			var h = PeerRegistry.NewHandle (null);
			methodNames [h] = id;
			return h;
		});

		public static unsafe void CallVoidMethod (IntPtr handle, IntPtr method, JValue* args)
			=> JavaVM.Invoke (handle, methodNames [method], (JniArgumentValue*) args);

		public static unsafe bool CallBooleanMethod (IntPtr handle, IntPtr method, JValue* args)
			=> (bool) JavaVM.Invoke (handle, methodNames [method], (JniArgumentValue*) args);

		public static IntPtr StartCreateInstance (string jniClassName, string constructorSignature, params JValue [] constructorParameters)
			=> JavaVM.NewInstance (jniClassName);

		public static unsafe void FinishCreateInstance (IntPtr instance, string constructorSignature, params JValue [] constructorParameters)
		{
			fixed (JValue* p = constructorParameters.Length == 0 ? new JValue [1] : constructorParameters)
				JavaVM.Construct (instance, constructorSignature, (JniArgumentValue*) p);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		/// <summary>Java arrays are managed arrays behind a handle, holding Java-side values.</summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
			=> (Array) JavaVM.FromJava (PeerRegistry.Get (array_ptr), element_type.MakeArrayType ());

		public static IntPtr NewArray<T> (T [] array)
			=> array == null ? IntPtr.Zero : PeerRegistry.NewHandle (typeof (T).IsValueType || typeof (T) == typeof (string)
				? array.Clone () : array.Select (e => JavaVM.ToJava (e)).ToArray ());

		public static void CopyArray<T> (IntPtr src, T [] dest)
		{
			if (src != IntPtr.Zero && dest != null)
				Array.Copy ((T []) JavaVM.FromJava (PeerRegistry.Get (src), typeof (T [])), dest, dest.Length);
		}

		public static void CopyArray<T> (T [] src, IntPtr dest)
		{
			if (src == null || !(PeerRegistry.Get (dest) is Array target))
				return;
			for (int i = 0; i < src.Length; i++)
				target.SetValue (target is T [] ? src [i] : JavaVM.ToJava (src [i]), i);
		}
	}

	[StructLayout (LayoutKind.Explicit)]
	public partial struct JValue
	{
		[FieldOffset (0)] JniArgumentValue value;

		public JValue (IntPtr value) { this.value = new JniArgumentValue (value); }
		public JValue (int value) { this.value = new JniArgumentValue (value); }
		public JValue (bool value) { this.value = new JniArgumentValue (value); }
		public JValue (IJavaObject value) { this.value = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle); }
	}

	public partial class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
	}

	public static partial class JNINativeWrapper
	{
		/// <summary>
		/// The delegate is returned as is, unlike Xamarin.Android, which wraps it so that managed
		/// exceptions are marshaled back to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed partial class GeneratedEnumAttribute : Attribute
	{
	}

	public static partial class CharSequence
	{
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value) => value == null ? IntPtr.Zero : value.Handle;
	}
}
