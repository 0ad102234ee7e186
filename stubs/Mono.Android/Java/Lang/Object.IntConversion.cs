// Stand-in for java.lang.Object as Mono.Android exposes it: the int conversions used for view tags (a boxed java.lang.Integer).
namespace Java.Lang
{
	public partial class Object
	{
		public static implicit operator Object (int value) => new Integer (value);
		public static explicit operator int (Object value) => ((Integer) value).IntValue ();
	}
}
