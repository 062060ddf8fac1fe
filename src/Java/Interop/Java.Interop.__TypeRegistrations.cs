/*
 * Registers an empty set of Java package mappings with TypeManager, and resolves a Java type name
 * to a .NET Type through a mapping list, returning null when no mapping matches.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[0],
				new Converter<string, Type> [0]
			);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			return t == null ? null : Type.GetType (t);
		}

	}
}
