// Stand-in for Google Play services common (imported by the sign-in screen).
namespace Android.Gms.Common
{
	public partial class ConnectionResult : Java.Lang.Object { }
}

namespace Android.Gms.Common.Apis
{
	public partial class ApiException : System.Exception { }
}
