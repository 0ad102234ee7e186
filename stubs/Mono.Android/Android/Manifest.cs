// Stand-in for Android.Manifest.Permission: the permission names the code asks for.
namespace Android
{
	public partial class Manifest
	{
		public partial class Permission
		{
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
			public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
			public const string Camera = "android.permission.CAMERA";
		}
	}
}
