// Stand-in for Java.Interop.EventHelper and TypeManager as the bindings call them.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	public static partial class EventHelper
	{
		/// <summary>The first handler creates the implementor and hands it to Java; later ones join it.</summary>
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator,
				Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (!(implementor?.Target is TImplementor impl)) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		/// <summary>Removes a handler; once none is left the Java listener is cleared.</summary>
		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty,
				Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			if (!(implementor?.Target is TImplementor impl))
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
			}
		}
	}

	public static partial class TypeManager
	{
		static readonly List<(string package, Converter<string, Type> lookup)> packages = new List<(string, Converter<string, Type>)> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages.Add ((packages [i], lookups [i]));
		}

		/// <summary>Finds "javaType:managedName" in sorted mappings and returns managedName, or null.</summary>
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			int lo = 0, hi = mappings.Length - 1;
			while (lo <= hi) {
				int mid = (lo + hi) / 2;
				var m = mappings [mid];
				int colon = m.IndexOf (':');
				int c = string.CompareOrdinal (m.Substring (0, colon), javaType);
				if (c == 0)
					return m.Substring (colon + 1);
				if (c < 0)
					lo = mid + 1;
				else
					hi = mid - 1;
			}
			return null;
		}

		internal static Type Lookup (string javaClass)
		{
			int slash = javaClass.LastIndexOf ('/');
			var package = slash < 0 ? "" : javaClass.Substring (0, slash);
			lock (packages)
				foreach (var (p, lookup) in packages)
					if (p == package && lookup (javaClass) is Type t)
						return t;
			return null;
		}
	}
}
