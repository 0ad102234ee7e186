/*
 * Tests the SmoothBottomBar binding's density extension and both listener interfaces, in both
 * directions. A Java-side object is called from C# through the generated invoker classes. A
 * managed listener is called from Java by method name and JNI signature. Each listener records its
 * calls as strings so the order and arguments can be compared.
 */
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Java.Interop;
using ME.Valdatec.Lib;
using ME.Valdatec.Lib.Ext;

namespace Bindings.Tests
{
	[Collection ("Device")]
	public class SmoothBottomBarTests
	{
		/// <summary>A listener object on the Java side (as the bar would hold one), recording what reaches it.</summary>
		[JavaClass ("bindings/tests/BarListener", "me/valdatec/lib/OnItemSelectedListener", "me/valdatec/lib/OnItemReselectedListener")]
		class JavaBarListener : JavaObject
		{
			public readonly List<string> Calls = new List<string> ();

			/// <summary>
			/// The (I)Z signature is a Java method taking int and returning boolean. It returns
			/// false only for position 0, so both results are exercised.
			/// </summary>
			[JavaMember ("onItemSelect.(I)Z")]
			bool OnItemSelect (int pos) { Calls.Add ("select " + pos); return pos != 0; }

			[JavaMember ("onItemReselect.(I)V")]
			void OnItemReselect (int pos) => Calls.Add ("reselect " + pos);
		}

		/// <summary>
		/// Managed implementation of both interfaces; OnItemSelect returns true only for position
		/// 2.
		/// </summary>
		class ManagedBarListener : Java.Lang.Object, IOnItemSelectedListener, IOnItemReselectedListener
		{
			public readonly List<string> Calls = new List<string> ();
			public bool OnItemSelect (int pos) { Calls.Add ("select " + pos); return pos == 2; }
			public void OnItemReselect (int pos) => Calls.Add ("reselect " + pos);
		}

		[Fact]
		public void D2pConvertsByTheDisplayDensity ()
		{
			// The shared display metrics are changed in place and put back in finally, so later
			// tests see the original density.
			var metrics = Application.Context.Resources.DisplayMetrics;
			float old = metrics.Density;
			try {
				metrics.Density = 3f;
				// D2p multiplies by density: 12 × 3 = 36, and 12 × 1.5 = 18 below.
				Assert.Equal (36f, ContextExtKt.D2p (Application.Context, 12f));
				metrics.Density = 1.5f;
				Assert.Equal (18f, ContextExtKt.D2p (Application.Context, 12f));
			} finally {
				metrics.Density = old;
			}
		}

		[Fact]
		public void JavaListenerIsCalledThroughTheInvokers ()
		{
			var java = new JavaBarListener ();
			// DoNotTransfer leaves handle ownership with the JavaObject. Asking for the interface
			// type wraps the Java object in the generated invoker, whose type name is checked
			// next.
			var selected = Java.Lang.Object.GetObject<IOnItemSelectedListener> (java.Handle, JniHandleOwnership.DoNotTransfer);
			var reselected = Java.Lang.Object.GetObject<IOnItemReselectedListener> (java.Handle, JniHandleOwnership.DoNotTransfer);
			Assert.Equal ("IOnItemSelectedListenerInvoker", selected.GetType ().Name);
			Assert.Equal ("IOnItemReselectedListenerInvoker", reselected.GetType ().Name);
			Assert.True (selected.OnItemSelect (3));
			Assert.False (selected.OnItemSelect (0));
			reselected.OnItemReselect (1);
			Assert.Equal (new [] { "select 3", "select 0", "reselect 1" }, java.Calls);
		}

		[Fact]
		public void JavaReachesAManagedListenerThroughTheInvokerHandlers ()
		{
			var managed = new ManagedBarListener ();
			// Call dispatches by Java name and signature onto the managed object, so the result
			// follows its rule: true for 2 and false for 5.
			Assert.Equal (true, JavaObject.Call (managed, "onItemSelect", "(I)Z", 2));
			Assert.Equal (false, JavaObject.Call (managed, "onItemSelect", "(I)Z", 5));
			JavaObject.Call (managed, "onItemReselect", "(I)V", 2);
			Assert.Equal (new [] { "select 2", "select 5", "reselect 2" }, managed.Calls);
		}
	}
}
