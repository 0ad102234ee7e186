// Stand-in for Google Play services common (imported by the sign-in screen): the result code for success.
namespace Android.Gms.Common
{
	public partial class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
	}
}

namespace Android.Gms.Common.Apis
{
	public partial class ApiException : System.Exception { }
}
