/*
 * Registers an empty set of package names and converters with the type manager, so no
 * Java-to-managed type mappings are added here; Lookup resolves a Java type name to a managed
 * Type.
 */
using System;
using Java.Interop;

namespace Java.Interop {
	internal class __TypeRegistrations {

		[global::System.Runtime.CompilerServices.MethodImplAttribute (global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterPackages ()
		{
			// No packages to register

			// Register type => Java type mappings
			TypeManager.RegisterPackages (
					new string[] {
					},
					new Converter <string, Type> [] {
					}
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// A missing mapping returns null early instead of passing null to Type.GetType.
			if (type == null) {
				return null;
			}
			return Type.GetType (type);
		}
	} /* class __TypeRegistrations */
} /* namespace Java.Interop */
