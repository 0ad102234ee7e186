// Part of the Java.Interop stand-in: hands out object handles and maps each back to its managed peer
// and, for objects of a replaced Java class, to the Java object (a JavaObject of stubs/JavaLibs).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Runtime;

namespace Java.Interop
{
	public static partial class PeerRegistry
	{
		static long next = 0x1000;
		static readonly ConcurrentDictionary<IntPtr, object> peers = new ConcurrentDictionary<IntPtr, object> ();
		static readonly ConcurrentDictionary<IntPtr, JavaObject> javaObjects = new ConcurrentDictionary<IntPtr, JavaObject> ();

		public static IntPtr NewHandle (object peer)
		{
			var h = new IntPtr (Interlocked.Increment (ref next));
			if (peer != null)
				peers [h] = peer;
			return h;
		}

		public static void Bind (IntPtr handle, object peer)
		{
			peers.TryAdd (handle, peer);
			if (GetJava (handle) is JavaObject j && j.peer == null)
				j.peer = peer;
		}

		public static object Get (IntPtr handle) => handle != IntPtr.Zero && peers.TryGetValue (handle, out var p) ? p : null;

		public static T GetObject<T> (IntPtr handle) where T : class => GetObject (handle, typeof (T)) as T;

		internal static IntPtr NewJavaHandle (JavaObject obj)
		{
			var h = NewHandle (null);
			javaObjects [h] = obj;
			return h;
		}

		/// <summary>The Java object behind a handle when its class is one of the replacements, else null.</summary>
		public static JavaObject GetJava (IntPtr handle) => handle != IntPtr.Zero && javaObjects.TryGetValue (handle, out var j) ? j : null;

		/// <summary>The managed peer of a handle as <paramref name="type"/>; a Java object without one gets it made
		/// through the (IntPtr, JniHandleOwnership) constructor of the bound type, as the runtime does.</summary>
		public static object GetObject (IntPtr handle, Type type)
		{
			var p = Get (handle);
			if (p != null && type.IsInstanceOfType (p))
				return p;
			var j = GetJava (handle);
			if (j == null)
				return type == typeof (string) ? p?.ToString () : null;
			var mt = ManagedTypeFor (j, type);
			if (mt == null)
				return null;
			var peer = Activator.CreateInstance (mt, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				new object [] { handle, JniHandleOwnership.DoNotTransfer }, null);
			Bind (handle, peer);
			return peer;
		}

		static Type ManagedTypeFor (JavaObject j, Type wanted)
		{
			foreach (var name in j.JavaClassNames ())
				foreach (var t in BoundTypes (name))
					if (wanted.IsAssignableFrom (t) && !t.IsAbstract && !t.IsInterface)
						return t;
			if (!wanted.IsAbstract && !wanted.IsInterface)
				return wanted == typeof (object) ? null : wanted;
			var reg = wanted.GetCustomAttribute<RegisterAttribute> (false);
			var invoker = reg?.Connector is string c && c.Length > 0
				? wanted.Assembly.GetType (c.Replace ('/', '+'))
				: wanted.Assembly.GetType (wanted.FullName + "Invoker");
			return invoker;
		}

		static readonly object typesLock = new object ();
		static Dictionary<string, List<Type>> boundTypes;
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();

		/// <summary>The managed types whose [Register] names the Java class (lookups given to TypeManager first).</summary>
		public static IList<Type> BoundTypes (string javaClass)
		{
			var result = new List<Type> ();
			if (TypeManager.Lookup (javaClass) is Type fromPackages)
				result.Add (fromPackages);
			lock (typesLock) {
				boundTypes ??= new Dictionary<string, List<Type>> ();
				foreach (var a in AppDomain.CurrentDomain.GetAssemblies ())
					if (!a.IsDynamic && !IsSystem (a) && scanned.Add (a))
						foreach (var t in SafeTypes (a))
							if (t.GetCustomAttribute<RegisterAttribute> (false) is RegisterAttribute r) {
								if (!boundTypes.TryGetValue (r.Name, out var list))
									boundTypes [r.Name] = list = new List<Type> ();
								list.Add (t);
							}
				if (boundTypes.TryGetValue (javaClass, out var found))
					result.AddRange (found);
			}
			return result;
		}

		internal static bool IsSystem (Assembly a)
		{
			var n = a.GetName ().Name;
			return n.StartsWith ("System") || n.StartsWith ("Microsoft") || n.StartsWith ("xunit") || n == "mscorlib" || n == "netstandard";
		}

		internal static IEnumerable<Type> SafeTypes (Assembly a)
		{
			try {
				return a.GetTypes ();
			} catch (ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}
	}
}
