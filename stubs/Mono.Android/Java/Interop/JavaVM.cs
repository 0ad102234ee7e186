// Part of the JNI stand-in: runs a binding's JNI calls. Each call is dispatched by the Java class name and
// the member id ("name.(sig)ret") to the C# replacement of that class (a JavaObject in stubs/JavaLibs);
// calls on managed objects (listeners) go to the binding's registered handler, as Java would reach them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Interop
{
	static partial class JavaVM
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

		static readonly object replacementsLock = new object ();
		static Dictionary<string, Type> replacements;
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();

		public static Type ReplacementType (string javaClass)
		{
			lock (replacementsLock) {
				if (replacements == null) {
					replacements = new Dictionary<string, Type> ();
					try {
						Assembly.Load ("JavaLibs");
					} catch (System.IO.IOException) {
					}
				}
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
					if (!a.IsDynamic && !PeerRegistry.IsSystem (a) && scanned.Add (a))
						foreach (var t in PeerRegistry.SafeTypes (a))
							if (t.GetCustomAttribute<JavaClassAttribute> (false) is JavaClassAttribute c)
								replacements [c.Name] = t;
				return replacements.TryGetValue (javaClass, out var r) ? r : null;
			}
		}

		/// <summary>Allocates a Java object of the class: a replacement instance, or a bare handle for a class
		/// Java only knows through its managed peer (implementors, managed subclasses).</summary>
		public static IntPtr NewInstance (string javaClass)
		{
			var t = ReplacementType (javaClass);
			return t == null ? PeerRegistry.NewHandle (null) : ((JavaObject) Activator.CreateInstance (t, true)).Handle;
		}

		public static unsafe void Construct (IntPtr handle, string signature, JniArgumentValue* args)
		{
			var j = PeerRegistry.GetJava (handle);
			if (j == null)
				return;
			var m = Find (j.GetType (), "<init>." + signature);
			if (m == null && signature != "()V")
				throw new MissingMethodException (j.JavaClassNames ().First (), "<init>" + signature);
			if (m != null)
				Run ((MethodInfo) m, j, args);
		}

		/// <summary>An instance call; the result is Java-side (object results as an IntPtr handle).</summary>
		public static unsafe object Invoke (IntPtr handle, string id, JniArgumentValue* args)
		{
			// A null handle throws NullReferenceException here, where Java code calling a method
			// on null gets a NullPointerException.
			if (handle == IntPtr.Zero)
				throw new NullReferenceException ("Java method " + id + " called on null");
			// A member with no matching id throws MissingMethodException here, where a JNI method
			// lookup raises NoSuchMethodError.
			if (PeerRegistry.GetJava (handle) is JavaObject j)
				return Run (Find (j.GetType (), id) as MethodInfo ?? throw new MissingMethodException (j.JavaClassNames ().First (), id), j, args);
			return CallManaged (PeerRegistry.Get (handle) ?? throw new MissingMethodException ("(no object)", id), handle, id, args);
		}

		public static unsafe object InvokeStatic (string javaClass, string id, JniArgumentValue* args)
		{
			var m = Find (ReplacementType (javaClass) ?? throw new TypeLoadException ("No replacement for Java class " + javaClass), id) as MethodInfo;
			return Run (m ?? throw new MissingMethodException (javaClass, id), null, args);
		}

		public static IntPtr GetField (string javaClass, IntPtr self, string id)
		{
			var target = self == IntPtr.Zero ? null : PeerRegistry.GetJava (self);
			var type = target?.GetType () ?? ReplacementType (javaClass);
			return ToHandle (Find (type, id) switch {
				FieldInfo f => f.GetValue (target),
				PropertyInfo p => p.GetValue (target),
				_ => throw new MissingFieldException (javaClass, id),
			});
		}

		public static void SetField (IntPtr self, string id, IntPtr value)
		{
			var target = PeerRegistry.GetJava (self);
			switch (Find (target.GetType (), id)) {
			case FieldInfo f: f.SetValue (target, FromJava (JavaLevel (value), f.FieldType)); break;
			case PropertyInfo p: p.SetValue (target, FromJava (JavaLevel (value), p.PropertyType)); break;
			// An unknown field throws MissingFieldException here, where a JNI field lookup raises
			// NoSuchFieldError.
			default: throw new MissingFieldException (target.JavaClassNames ().First (), id);
			}
		}

		static readonly ConcurrentDictionary<(Type, string), MemberInfo> members = new ConcurrentDictionary<(Type, string), MemberInfo> ();

		static MemberInfo Find (Type type, string id) => members.GetOrAdd ((type, id), k => {
			for (var t = k.Item1; t != null; t = t.BaseType)
				foreach (var m in t.GetMembers (All))
					if (m.GetCustomAttributes<JavaMemberAttribute> (false).Any (a => a.Id == k.Item2))
						return m;
			return null;
		});

		static unsafe object Run (MethodInfo m, object target, JniArgumentValue* args)
		{
			var ps = m.GetParameters ();
			var a = new object [ps.Length];
			for (int i = 0; i < ps.Length; i++)
				a [i] = FromArg (args [i], ps [i].ParameterType);
			return ToJni (Unwrap (() => m.Invoke (target, a)), m.ReturnType);
		}

		static object Unwrap (Func<object> call)
		{
			try {
				return call ();
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		/// <summary>Java calls a managed object: through the handler its [Register] connector names (the
		/// binding's n_ method), else straight to the managed method of that name.</summary>
		static unsafe object CallManaged (object peer, IntPtr handle, string id, JniArgumentValue* args)
		{
			int dot = id.IndexOf (".(");
			string name = id.Substring (0, dot), sig = id.Substring (dot + 1);
			var (m, reg) = FindRegistered (peer.GetType (), name, sig);
			if (reg != null && !string.IsNullOrEmpty (reg.Connector) && Handler (reg.Connector, m.DeclaringType) is Delegate d) {
				var invokeParams = d.GetType ().GetMethod ("Invoke").GetParameters ();
				var a = new object [invokeParams.Length];
				a [0] = IntPtr.Zero;
				a [1] = handle;
				for (int i = 2; i < a.Length; i++)
					a [i] = FromArg (args [i - 2], invokeParams [i].ParameterType);
				return Unwrap (() => d.DynamicInvoke (a));
			}
			if (m != null && m.DeclaringType.IsInterface) {
				var map = peer.GetType ().GetInterfaceMap (m.DeclaringType);
				m = map.TargetMethods [Array.IndexOf (map.InterfaceMethods, m)];
			}
			m ??= peer.GetType ().GetMethods ().FirstOrDefault (x => x.Name == char.ToUpperInvariant (name [0]) + name.Substring (1)
				&& x.GetParameters ().Length == SignatureArgCount (sig));
			if (m == null)
				throw new MissingMethodException (peer.GetType ().FullName, id);
			return Run (m, peer, args);
		}

		static (MethodInfo, RegisterAttribute) FindRegistered (Type type, string name, string sig)
		{
			foreach (var t in Ancestry (type))
				foreach (var m in t.GetMethods (All & ~BindingFlags.Static))
					if (m.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r && r.Name == name && r.Signature == sig)
						return (m, r);
			return (null, null);
		}

		static IEnumerable<Type> Ancestry (Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				yield return t;
			foreach (var i in type.GetInterfaces ())
				yield return i;
		}

		static Delegate Handler (string connector, Type declaring)
		{
			int colon = connector.IndexOf (':');
			var type = declaring;
			if (colon >= 0) {
				var typeName = connector.Substring (colon + 1).Replace ('/', '+');
				type = Type.GetType (typeName) ?? declaring.Assembly.GetType (typeName.Split (',') [0].Trim ());
			}
			var getter = type?.GetMethod (colon >= 0 ? connector.Substring (0, colon) : connector, All);
			return getter?.Invoke (null, null) as Delegate;
		}

		internal static int SignatureArgCount (string sig)
		{
			int n = 0;
			for (int i = 1; sig [i] != ')'; i++, n++) {
				while (sig [i] == '[')
					i++;
				if (sig [i] == 'L')
					i = sig.IndexOf (';', i);
			}
			return n;
		}

		static object FromArg (JniArgumentValue v, Type t)
		{
			if (t == typeof (bool)) return v.z;
			if (t == typeof (int)) return v.i;
			if (t == typeof (long)) return v.j;
			if (t == typeof (float)) return v.f;
			if (t == typeof (double)) return v.d;
			if (t == typeof (short)) return v.s;
			if (t == typeof (char)) return v.c;
			if (t == typeof (sbyte)) return v.b;
			if (t == typeof (IntPtr)) return v.l;
			if (t.IsEnum) return Enum.ToObject (t, v.i);
			return FromJava (JavaLevel (v.l), t);
		}

		static object ToJni (object r, Type type)
			=> type == typeof (void) ? null : type.IsValueType && type != typeof (IntPtr) ? r : ToHandle (r);

		/// <summary>The Java-side object of a handle: the replacement if its class is replaced, else the managed object.</summary>
		public static object JavaLevel (IntPtr handle) => (object) PeerRegistry.GetJava (handle) ?? PeerRegistry.Get (handle);

		/// <summary>A Java-side value as managed code of type <paramref name="t"/> sees it.</summary>
		public static object FromJava (object o, Type t)
		{
			if (o == null)
				return t.IsValueType ? Activator.CreateInstance (t) : null;
			if (t.IsInstanceOfType (o))
				return o;
			if (o is JavaObject j)
				return PeerRegistry.GetObject (j.Handle, t);
			if (t == typeof (string))
				return o.ToString ();
			if (o is string s && t.IsAssignableFrom (typeof (Java.Lang.String)))
				return new Java.Lang.String (s);
			if (t.IsArray && o is Array arr) {
				var r = Array.CreateInstance (t.GetElementType (), arr.Length);
				for (int i = 0; i < arr.Length; i++)
					r.SetValue (FromJava (arr.GetValue (i), t.GetElementType ()), i);
				return r;
			}
			return o;
		}

		/// <summary>A managed value as Java code holds it (a peer of a replaced object becomes the replacement).</summary>
		public static object ToJava (object o) => o is IJavaObject x && PeerRegistry.GetJava (x.Handle) is JavaObject j ? j : o;

		public static IntPtr ToHandle (object o) => o switch {
			null => IntPtr.Zero,
			JavaObject j => j.Handle,
			IJavaObject x => x.Handle,
			IJavaPeerable p => p.PeerReference.Handle,
			string s => new Java.Lang.String (s).Handle,
			_ => PeerRegistry.NewHandle (o),
		};

		static readonly ConcurrentDictionary<string, IntPtr> classHandles = new ConcurrentDictionary<string, IntPtr> ();
		static readonly ConcurrentDictionary<IntPtr, string> classNames = new ConcurrentDictionary<IntPtr, string> ();

		public static IntPtr ClassHandle (string javaClass) => classHandles.GetOrAdd (javaClass, n => {
			var h = PeerRegistry.NewHandle (null);
			classNames [h] = n;
			return h;
		});

		public static string ClassName (IntPtr classHandle) => classNames.TryGetValue (classHandle, out var n) ? n : null;

		/// <summary>The Java class and interface names an object is an instance of, most derived first.</summary>
		public static IEnumerable<string> JavaTypeNames (IntPtr handle)
		{
			if (PeerRegistry.GetJava (handle) is JavaObject j)
				return j.JavaClassNames ().Concat (j.JavaInterfaceNames ());
			var p = PeerRegistry.Get (handle);
			return p == null ? new [] { "java/lang/Object" } : Ancestry (p.GetType ())
				.Select (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name).Where (n => n != null).Append ("java/lang/Object");
		}
	}
}
