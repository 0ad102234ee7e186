// Stand-in for java.security.SecureRandom: the random source SSLContext.Init takes (the app passes null for the default).
namespace Java.Security
{
	public partial class SecureRandom : Java.Lang.Object
	{
	}
}
