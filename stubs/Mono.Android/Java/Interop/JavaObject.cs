// Part of the JNI stand-in: the base of the C# replacements of Java classes (stubs/JavaLibs), one
// instance per Java object, and the attributes that name their class and the members the bindings call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Java.Interop
{
	/// <summary>Names the Java class a replacement stands for, and the Java interfaces it implements.</summary>
	[AttributeUsage (AttributeTargets.Class)]
	public sealed partial class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name, params string [] interfaces)
		{
			Name = name;
			Interfaces = interfaces;
		}

		public string Name { get; }
		public string [] Interfaces { get; }
	}

	/// <summary>A member the bindings reach, by the id they pass: "name.(sig)ret" for a method,
	/// "&lt;init&gt;.(sig)V" for a constructor (an instance method run once the object exists), "NAME.Ltype;" for a field.</summary>
	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
	public sealed partial class JavaMemberAttribute : Attribute
	{
		public JavaMemberAttribute (string id) { Id = id; }
		public string Id { get; }
	}

	public abstract partial class JavaObject
	{
		internal object peer;

		protected JavaObject ()
		{
			Handle = PeerRegistry.NewJavaHandle (this);
		}

		public IntPtr Handle { get; }

		/// <summary>The managed peer; made on first use when the object was created on the Java side.</summary>
		public object Peer => peer ?? PeerRegistry.GetObject (Handle, typeof (object));

		public T PeerAs<T> () where T : class => peer as T ?? (T) PeerRegistry.GetObject (Handle, typeof (T));

		public IEnumerable<string> JavaClassNames ()
		{
			for (var t = GetType (); t != null; t = t.BaseType)
				if (t.GetCustomAttribute<JavaClassAttribute> (false) is JavaClassAttribute a)
					yield return a.Name;
			yield return "java/lang/Object";
		}

		internal IEnumerable<string> JavaInterfaceNames ()
		{
			for (var t = GetType (); t != null; t = t.BaseType)
				if (t.GetCustomAttribute<JavaClassAttribute> (false) is JavaClassAttribute a)
					foreach (var i in a.Interfaces)
						yield return i;
		}

		/// <summary>Calls a Java method on an object the way Java code does: on a replaced object its replacement
		/// answers, on a managed one (a listener) the binding's registered handler or the managed method runs.
		/// Arguments and the result are Java-side values: primitives, strings, replacements or managed peers.</summary>
		public static unsafe object Call (object target, string name, string signature, params object [] args)
		{
			var values = new JniArgumentValue [Math.Max (args.Length, 1)];
			for (int i = 0; i < args.Length; i++)
				values [i] = args [i] switch {
					bool z => new JniArgumentValue (z),
					int n => new JniArgumentValue (n),
					long j => new JniArgumentValue (j),
					float f => new JniArgumentValue (f),
					double d => new JniArgumentValue (d),
					IntPtr l => new JniArgumentValue (l),
					var o => new JniArgumentValue (JavaVM.ToHandle (o)),
				};
			object r;
			fixed (JniArgumentValue* p = values)
				r = JavaVM.Invoke (JavaVM.ToHandle (target), name + "." + signature, p);
			return r is IntPtr h && signature [signature.LastIndexOf (')') + 1] is 'L' or '[' ? JavaVM.JavaLevel (h) : r;
		}

		/// <summary>The managed peer of a Java-side value (a replacement gets one made) as <typeparamref name="T"/>.</summary>
		public static T ToManaged<T> (object javaValue) => (T) JavaVM.FromJava (javaValue, typeof (T));
	}
}
