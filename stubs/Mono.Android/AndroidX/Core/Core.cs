// Stand-in for androidx.core: ContextCompat (colours from the app's resources; permissions are granted on the device).
using Android.Content;
using Android.Content.PM;

namespace AndroidX.Core.Content
{
	public partial class ContextCompat : Java.Lang.Object
	{
		public static int GetColor (Context context, int id) => context.Resources.GetColor (id);
		public static Permission CheckSelfPermission (Context context, string permission) => Permission.Granted;
	}
}

namespace AndroidX.Core.View.InputMethod
{
	public partial class EditorInfoCompat : Java.Lang.Object { }
}
