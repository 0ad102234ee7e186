// Stand-in for Android.Runtime.Extensions.JavaCast: a Java object seen as another bound type.
using System;
using Java.Interop;

namespace Android.Runtime
{
	public static partial class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
			=> instance == null ? null : instance as TResult ?? PeerRegistry.GetObject<TResult> (instance.Handle)
				?? throw new InvalidCastException ("Unable to convert instance of type '" + instance.GetType () + "' to type '" + typeof (TResult) + "'.");
	}
}
