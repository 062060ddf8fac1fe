// A stand-in for the Xamarin.Android runtime (Mono.Android): TypeManager keeps the Java packages
// and lookups that assemblies register, for Java types that no [Register] names.
using System;
using System.Collections.Generic;

namespace Java.Interop {

	public static class TypeManager {

		static readonly List<KeyValuePair<string, Converter<string, Type>>> packages = new List<KeyValuePair<string, Converter<string, Type>>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages) {
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages.Add (new KeyValuePair<string, Converter<string, Type>> (packages [i], lookups [i]));
			}
		}

		/// <summary>The managed type name that "javaType:managedType" mappings give a Java type, or null.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (string m in mappings) {
				int i = m.IndexOf (':');
				if (i == javaType.Length && string.CompareOrdinal (m, 0, javaType, 0, i) == 0)
					return m.Substring (i + 1);
			}
			return null;
		}

		internal static Type Lookup (string javaType)
		{
			int slash = javaType.LastIndexOf ('/');
			string package = slash < 0 ? "" : javaType.Substring (0, slash);
			lock (packages) {
				foreach (var p in packages) {
					Type t = p.Key == package ? p.Value (javaType) : null;
					if (t != null)
						return t;
				}
			}
			return null;
		}
	}
}
