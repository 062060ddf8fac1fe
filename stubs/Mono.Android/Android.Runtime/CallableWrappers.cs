// A stand-in for the Xamarin.Android runtime (Mono.Android): what the Xamarin.Android build does
// for an app's types, done at run time. For a managed subclass of a bound Java class it writes the
// Java source of a callable-wrapper class (extends the nearest bound class; a constructor per bound
// constructor signature; a native override for each C# override whose [Register] names a
// connector), compiles it with the JDK's javac inside the JVM into the class-path folder, and
// registers the natives with the delegates that the connectors return.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace Android.Runtime {

	static class CallableWrappers {

		static readonly Dictionary<Type, IntPtr> classes = new Dictionary<Type, IntPtr> ();
		static readonly List<Delegate> natives = new List<Delegate> ();
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static bool IsManagedSubclass (Type type) => type.Assembly != typeof (CallableWrappers).Assembly && !type.IsDefined (typeof (RegisterAttribute), false);

		/// <summary>A global reference to the Java class generated for the managed type.</summary>
		internal static IntPtr GetClass (Type type)
		{
			lock (classes) {
				if (classes.TryGetValue (type, out IntPtr found))
					return found;
				Type bound = type.BaseType;
				while (IsManagedSubclass (bound))
					bound = bound.BaseType;
				string name = "W_" + Regex.Replace (type.FullName, "[^A-Za-z0-9]", "_");
				var src = new StringBuilder ($"package acw;\n\npublic class {name} extends {JavaType ("L" + bound.GetCustomAttribute<RegisterAttribute> ().Name + ";")} {{\n");
				foreach (ConstructorInfo c in bound.GetConstructors (All)) {
					var r = c.GetCustomAttribute<RegisterAttribute> ();
					if (r != null && r.Name == ".ctor")
						src.Append ($"\tpublic {name} ({Parameters (r.Signature)}) {{ super ({Arguments (r.Signature)}); }}\n");
				}
				var methods = new List<(string, string, IntPtr)> ();
				foreach (MethodInfo m in type.GetMethods (All)) {
					MethodInfo b = m.GetBaseDefinition ();
					var r = b.GetCustomAttribute<RegisterAttribute> ();
					if (!m.IsVirtual || !IsManagedSubclass (m.DeclaringType) || b == m || string.IsNullOrEmpty (r?.Connector))
						continue;
					string ret = JavaType (r.Signature.Substring (r.Signature.IndexOf (')') + 1));
					src.Append ($"\tpublic {ret} {r.Name} ({Parameters (r.Signature)}) {{ {(ret == "void" ? "" : "return ")}n_{r.Name} ({Arguments (r.Signature)}); }}\n");
					src.Append ($"\tprivate native {ret} n_{r.Name} ({Parameters (r.Signature)});\n");
					var handler = (Delegate) b.DeclaringType.GetMethod (r.Connector.Split (':') [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke (null, null);
					natives.Add (handler);
					methods.Add (("n_" + r.Name, r.Signature, Marshal.GetFunctionPointerForDelegate (handler)));
				}
				src.Append ("}\n");
				Compile (name, src.ToString ());
				IntPtr jclass = JNIEnv.FindClass ("acw/" + name);
				if (methods.Count > 0)
					JNIEnv.RegisterNatives (jclass, methods.ToArray ());
				TypeMap.Add ("acw/" + name, type);
				return classes [type] = jclass;
			}
		}

		static IntPtr provider_class, tool_class, id_getSystemJavaCompiler, id_run;

		static void Compile (string name, string source)
		{
			// FindClass comes first: it starts the JVM, which makes ClassesDir.
			IntPtr provider = JNIEnv.FindClass ("javax/tools/ToolProvider", ref provider_class);
			string file = Path.Combine (JNIEnv.ClassesDir, name + ".java");
			File.WriteAllText (file, source);

			if (id_getSystemJavaCompiler == IntPtr.Zero)
				id_getSystemJavaCompiler = JNIEnv.GetStaticMethodID (provider, "getSystemJavaCompiler", "()Ljavax/tools/JavaCompiler;");
			IntPtr javac = JNIEnv.CallStaticObjectMethod (provider, id_getSystemJavaCompiler);
			if (javac == IntPtr.Zero)
				throw new InvalidOperationException ("The JVM has no Java compiler (a JDK is needed)");
			IntPtr args = JNIEnv.NewArray (new [] { "-nowarn", "-encoding", "UTF-8", "-cp", JNIEnv.ClassPath, "-d", JNIEnv.ClassesDir, file });
			int rc = JNIEnv.CallIntMethod (javac, JNIEnv.Method ("javax/tools/Tool", ref tool_class, ref id_run, "run", "(Ljava/io/InputStream;Ljava/io/OutputStream;Ljava/io/OutputStream;[Ljava/lang/String;)I"),
					new JValue (IntPtr.Zero), new JValue (IntPtr.Zero), new JValue (IntPtr.Zero), new JValue (args));
			JNIEnv.DeleteLocalRef (args);
			JNIEnv.DeleteLocalRef (javac);
			if (rc != 0)
				throw new InvalidOperationException ("javac failed on the callable wrapper " + file);
		}

		/// <summary>The JNI type descriptors of a method signature's parameters.</summary>
		static List<string> ParameterTypes (string sig)
		{
			var types = new List<string> ();
			for (int i = 1; sig [i] != ')';) {
				int start = i;
				while (sig [i] == '[')
					i++;
				i = sig [i] == 'L' ? sig.IndexOf (';', i) + 1 : i + 1;
				types.Add (sig.Substring (start, i - start));
			}
			return types;
		}

		static string Parameters (string sig) => string.Join (", ", ParameterTypes (sig).Select ((t, i) => JavaType (t) + " p" + i));

		static string Arguments (string sig) => string.Join (", ", ParameterTypes (sig).Select ((t, i) => "p" + i));

		static string JavaType (string d) => d [0] switch {
			'[' => JavaType (d.Substring (1)) + "[]",
			'L' => d.Substring (1, d.Length - 2).Replace ('/', '.').Replace ('$', '.'),
			'Z' => "boolean", 'B' => "byte", 'C' => "char", 'S' => "short", 'I' => "int", 'J' => "long", 'F' => "float", 'D' => "double",
			_ => "void",
		};
	}
}
