// A stand-in for the Xamarin.Android runtime (Mono.Android): java.util helpers behind the
// stand-in's JavaList, JavaList<T> and JavaDictionary<K,V> — calls on java.util.List and
// java.util.Map, and the conversion of values between .NET and Java (strings, lists of strings,
// bound Java objects).
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Util {

	static class JavaCollections {

		static IntPtr list_class, map_class, collection_class, string_class, array_list_class, hash_map_class, array_list_ctor, hash_map_ctor;
		static IntPtr id_size, id_get, id_set, id_add, id_add_at, id_remove_at, id_index_of, id_clear;
		static IntPtr id_map_size, id_map_get, id_map_put, id_map_remove, id_contains_key, id_map_clear, id_key_set, id_to_array;

		internal static IntPtr NewArrayList () => JNIEnv.NewObject ("java/util/ArrayList", ref array_list_class, ref array_list_ctor, "()V");
		internal static IntPtr NewHashMap () => JNIEnv.NewObject ("java/util/HashMap", ref hash_map_class, ref hash_map_ctor, "()V");

		static IntPtr L (ref IntPtr id, string name, string sig) => JNIEnv.Method ("java/util/List", ref list_class, ref id, name, sig);
		static IntPtr M (ref IntPtr id, string name, string sig) => JNIEnv.Method ("java/util/Map", ref map_class, ref id, name, sig);

		/// <summary>A .NET value as a new local reference: a string, a Java object, or a list copied into a java.util.ArrayList.</summary>
		internal static IntPtr ToLocal (object value)
		{
			switch (value) {
			case null:
				return IntPtr.Zero;
			case string s:
				return JNIEnv.NewString (s);
			case IJavaObject o:
				return JNIEnv.ToLocalJniHandle (o);
			case IList list:
				return JavaList.ToLocalJniHandle (list);
			// Numbers, booleans and other values that are not strings, Java objects or lists throw
			// here, unlike Mono.Android's JavaConvert, which boxes primitives into their java.lang
			// wrapper objects.
			default:
				throw new NotSupportedException ("No Java value for " + value.GetType ());
			}
		}

		/// <summary>A Java value (a local reference, released here) as a .NET value of the type.</summary>
		internal static object FromLocal (IntPtr value, Type type)
		{
			if (value == IntPtr.Zero)
				return null;
			if (type == typeof (object))
				type = JNIEnv.IsInstanceOf (value, JNIEnv.FindClass ("java/lang/String", ref string_class)) ? typeof (string)
					: JNIEnv.IsInstanceOf (value, JNIEnv.FindClass ("java/util/List", ref list_class)) ? typeof (IList)
					: typeof (Java.Lang.Object);
			if (type == typeof (string))
				return JNIEnv.GetString (value, JniHandleOwnership.TransferLocalRef);
			if (type == typeof (IList))
				return JavaList.FromJniHandle (value, JniHandleOwnership.TransferLocalRef);
			if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof (IList<>))
				return Activator.CreateInstance (typeof (JavaList<>).MakeGenericType (type.GetGenericArguments ()), value, JniHandleOwnership.TransferLocalRef);
			return Java.Lang.Object.GetObject (value, JniHandleOwnership.TransferLocalRef, type);
		}

		static object CallWith (object value, Func<IntPtr, object> call)
		{
			IntPtr v = ToLocal (value);
			try {
				return call (v);
			} finally {
				JNIEnv.DeleteLocalRef (v);
			}
		}

		// java.util.List

		internal static int Size (IntPtr list) => JNIEnv.CallIntMethod (list, L (ref id_size, "size", "()I"));

		internal static object Get (IntPtr list, int index, Type type)
			=> FromLocal (JNIEnv.CallObjectMethod (list, L (ref id_get, "get", "(I)Ljava/lang/Object;"), new JValue (index)), type);

		internal static void Set (IntPtr list, int index, object value)
			=> CallWith (value, v => { JNIEnv.DeleteLocalRef (JNIEnv.CallObjectMethod (list, L (ref id_set, "set", "(ILjava/lang/Object;)Ljava/lang/Object;"), new JValue (index), new JValue (v))); return null; });

		internal static void Add (IntPtr list, object value)
			=> CallWith (value, v => JNIEnv.CallBooleanMethod (list, L (ref id_add, "add", "(Ljava/lang/Object;)Z"), new JValue (v)));

		internal static void Insert (IntPtr list, int index, object value)
			=> CallWith (value, v => { JNIEnv.CallVoidMethod (list, L (ref id_add_at, "add", "(ILjava/lang/Object;)V"), new JValue (index), new JValue (v)); return null; });

		internal static void RemoveAt (IntPtr list, int index)
			=> JNIEnv.DeleteLocalRef (JNIEnv.CallObjectMethod (list, L (ref id_remove_at, "remove", "(I)Ljava/lang/Object;"), new JValue (index)));

		internal static int IndexOf (IntPtr list, object value)
			=> (int) CallWith (value, v => JNIEnv.CallIntMethod (list, L (ref id_index_of, "indexOf", "(Ljava/lang/Object;)I"), new JValue (v)));

		internal static void Clear (IntPtr list) => JNIEnv.CallVoidMethod (list, L (ref id_clear, "clear", "()V"));

		// java.util.Map

		internal static int MapSize (IntPtr map) => JNIEnv.CallIntMethod (map, M (ref id_map_size, "size", "()I"));

		internal static bool ContainsKey (IntPtr map, object key)
			=> (bool) CallWith (key, k => JNIEnv.CallBooleanMethod (map, M (ref id_contains_key, "containsKey", "(Ljava/lang/Object;)Z"), new JValue (k)));

		internal static object MapGet (IntPtr map, object key, Type type)
			=> CallWith (key, k => FromLocal (JNIEnv.CallObjectMethod (map, M (ref id_map_get, "get", "(Ljava/lang/Object;)Ljava/lang/Object;"), new JValue (k)), type));

		internal static void Put (IntPtr map, object key, object value)
			=> CallWith (key, k => CallWith (value, v => { JNIEnv.DeleteLocalRef (JNIEnv.CallObjectMethod (map, M (ref id_map_put, "put", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;"), new JValue (k), new JValue (v))); return null; }));

		internal static void MapRemove (IntPtr map, object key)
			=> CallWith (key, k => { JNIEnv.DeleteLocalRef (JNIEnv.CallObjectMethod (map, M (ref id_map_remove, "remove", "(Ljava/lang/Object;)Ljava/lang/Object;"), new JValue (k))); return null; });

		internal static void MapClear (IntPtr map) => JNIEnv.CallVoidMethod (map, M (ref id_map_clear, "clear", "()V"));

		internal static Array Keys (IntPtr map, Type type)
		{
			IntPtr set = JNIEnv.CallObjectMethod (map, M (ref id_key_set, "keySet", "()Ljava/util/Set;"));
			IntPtr array = JNIEnv.CallObjectMethod (set, JNIEnv.Method ("java/util/Collection", ref collection_class, ref id_to_array, "toArray", "()[Ljava/lang/Object;"));
			JNIEnv.DeleteLocalRef (set);
			return JNIEnv.GetArray (array, JniHandleOwnership.TransferLocalRef, type);
		}
	}
}
