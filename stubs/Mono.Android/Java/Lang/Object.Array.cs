// Part of the java.lang.Object stand-in: a Java array held as an Object (FromArray / ToArray<T>).
using System;
using System.Linq;

namespace Java.Lang
{
	public partial class Object
	{
		sealed class ArrayObject : Object
		{
			internal readonly Array Items;
			internal ArrayObject (Array items) { Items = items; }
		}

		public static Object FromArray<T> (T [] value) => value == null ? null : new ArrayObject ((T []) value.Clone ());

		public T [] ToArray<T> () => this is ArrayObject a ? a.Items.Cast<object> ().Select (x => (T) x).ToArray ()
			: throw new InvalidCastException (GetType () + " is not a Java array");
	}
}
