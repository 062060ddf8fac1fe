// A stand-in for the Xamarin.Android runtime (Mono.Android): the record of managed peers under
// their Java objects (by identity hash and IsSameObject), and the map from Java class names to
// the managed types whose [Register] names them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime {

	static class Peers {

		sealed class Entry {
			public IntPtr Handle;
			public IJavaObject Strong;
			public WeakReference<IJavaObject> Weak;
			public IJavaObject Target => Strong ?? (Weak.TryGetTarget (out var t) ? t : null);
		}

		static readonly Dictionary<int, List<Entry>> entries = new Dictionary<int, List<Entry>> ();

		/// <summary>
		/// Records the peer and returns its global reference. A peer that Java calls back (a
		/// managed subclass) is kept alive while recorded; a wrapper is held weakly.
		/// </summary>
		internal static IntPtr Add (IJavaObject peer, IntPtr reference, JniHandleOwnership transfer, bool keepAlive)
		{
			if (reference == IntPtr.Zero)
				return IntPtr.Zero;
			IntPtr global = JNIEnv.NewGlobalRef (reference);
			JNIEnv.Release (reference, transfer);
			int hash = JNIEnv.IdentityHash (global);
			var entry = new Entry { Handle = global, Strong = keepAlive ? peer : null, Weak = keepAlive ? null : new WeakReference<IJavaObject> (peer) };
			lock (entries) {
				if (!entries.TryGetValue (hash, out var list))
					entries [hash] = list = new List<Entry> ();
				list.Add (entry);
			}
			return global;
		}

		internal static IJavaObject Find (IntPtr reference, Type type)
		{
			int hash = JNIEnv.IdentityHash (reference);
			lock (entries) {
				if (!entries.TryGetValue (hash, out var list))
					return null;
				foreach (Entry e in list) {
					IJavaObject t = e.Target;
					if (t != null && type.IsInstanceOfType (t) && JNIEnv.IsSameObject (e.Handle, reference))
						return t;
				}
			}
			return null;
		}

		internal static void Remove (ref IntPtr handle)
		{
			IntPtr global = handle;
			handle = IntPtr.Zero;
			if (global == IntPtr.Zero)
				return;
			int hash = JNIEnv.IdentityHash (global);
			lock (entries) {
				if (entries.TryGetValue (hash, out var list)) {
					list.RemoveAll (e => e.Handle == global);
					if (list.Count == 0)
						entries.Remove (hash);
				}
			}
			JNIEnv.DeleteGlobalRef (global);
		}
	}

	static class TypeMap {

		static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> ();
		static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();

		internal static void Add (string jniName, Type type)
		{
			lock (classes)
				classes [jniName] = type;
		}

		static Type Lookup (string jniName)
		{
			lock (classes) {
				foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies ()) {
					if (!scanned.Add (a) || !(a == typeof (TypeMap).Assembly || a.GetReferencedAssemblies ().Any (n => n.Name == "Mono.Android")))
						continue;
					Type[] types;
					try {
						types = a.GetTypes ();
					} catch (ReflectionTypeLoadException e) {
						types = e.Types.Where (t => t != null).ToArray ();
					}
					foreach (Type t in types) {
						var r = t.GetCustomAttribute<RegisterAttribute> (false);
						if (r != null && !t.IsInterface)
							classes [r.Name] = t;
					}
				}
				if (classes.TryGetValue (jniName, out Type found))
					return found;
			}
			return Java.Interop.TypeManager.Lookup (jniName);
		}

		/// <summary>The managed type to wrap a Java object in, for a caller that asks for <paramref name="type"/>.</summary>
		internal static Type GetWrapperType (IntPtr handle, Type type)
		{
			if (type.IsInterface) {
				var r = type.GetCustomAttribute<RegisterAttribute> (false);
				return type.Assembly.GetType (r.Connector.Replace ('/', '+'), true);
			}
			IntPtr jclass = JNIEnv.GetObjectClass (handle);
			while (jclass != IntPtr.Zero) {
				Type t = Lookup (JNIEnv.GetClassName (jclass));
				if (t != null && type.IsAssignableFrom (t) && !t.IsAbstract) {
					JNIEnv.DeleteLocalRef (jclass);
					return t;
				}
				IntPtr super = JNIEnv.GetSuperclass (jclass);
				JNIEnv.DeleteLocalRef (jclass);
				jclass = super;
			}
			return type;
		}
	}
}
