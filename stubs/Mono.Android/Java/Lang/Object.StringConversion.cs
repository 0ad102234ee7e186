// Stand-in for java.lang.Object as Mono.Android exposes it: the explicit conversion to string (a Java string's text).
namespace Java.Lang
{
	public partial class Object
	{
		public static explicit operator string (Object value) => value?.ToString ();
	}
}
