// Stand-in for android.content.Context and ContextWrapper: storage lives in the device's data folder.
using System;
using Android.App;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Every context shares Resources.System, which holds the app's values here; Android's
		/// Resources.System holds only framework resources.
		/// </summary>
		public virtual Resources Resources => Resources.System;
		public virtual Context ApplicationContext => Application.Context;
		public virtual string PackageName => Device.PackageName;
		public virtual Java.IO.File FilesDir => new Java.IO.File (Device.Dir ("files"));
		public virtual Java.IO.File CacheDir => new Java.IO.File (Device.Dir ("cache"));
		public virtual void StartActivity (Intent intent) => Device.StartActivity (intent);
		public virtual void StartActivity (Type type) => StartActivity (new Intent (this, type));
		public virtual string GetString (int resId) => Resources.GetString (resId);
		public virtual string GetString (int resId, params Java.Lang.Object [] formatArgs) => Resources.GetString (resId, formatArgs);
		public virtual Java.Lang.Object GetSystemService (string name) => Device.SystemService (this, name);
		public const string LayoutInflaterService = "layout_inflater";
		public const string InputMethodService = "input_method";
	}

	public partial class ContextWrapper : Context
	{
		protected ContextWrapper () { }
		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
