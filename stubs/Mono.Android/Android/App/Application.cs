// Stand-in for android.app.Application: the app-wide context the device creates first.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	public partial class Application : ContextWrapper
	{
		static Context context;
		/// <summary>The running application (the device creates a plain one when the app declares none).</summary>
		public static Context Context => context ??= new Application ();
		internal static void SetCurrent (Application app) => context = app;

		public Application () { }
		/// <summary>The host creates the app's Application through this; with no Java object behind it, it gets a handle of its own.</summary>
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			if (javaReference == IntPtr.Zero)
				SetHandle (Java.Interop.PeerRegistry.NewHandle (this), transfer);
		}
		public override Context ApplicationContext => this;
		public virtual void OnCreate () { }
	}
}
