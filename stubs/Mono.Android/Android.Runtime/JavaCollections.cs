// A stand-in for the Xamarin.Android runtime (Mono.Android): JavaList, JavaList<T> and
// JavaDictionary<K,V>, live wrappers over a java.util.List or java.util.Map: what is changed
// through them changes the Java object. ToLocalJniHandle of a plain .NET collection copies it into
// a new Java one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Util;

namespace Android.Runtime {

	public class JavaList : Java.Lang.Object, IList {

		public JavaList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JavaCollections.NewArrayList (), JniHandleOwnership.TransferLocalRef);
		}

		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static JavaList FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
			=> handle == IntPtr.Zero ? null : new JavaList (handle, transfer);

		public static IntPtr ToLocalJniHandle (IList items)
		{
			if (items == null)
				return IntPtr.Zero;
			if (items is IJavaObject o)
				return JNIEnv.ToLocalJniHandle (o);
			using (var copy = new JavaList ()) {
				foreach (object item in items)
					copy.Add (item);
				return JNIEnv.ToLocalJniHandle (copy);
			}
		}

		public object this [int index] {
			get => JavaCollections.Get (Handle, index, typeof (object));
			set => JavaCollections.Set (Handle, index, value);
		}

		public int Count => JavaCollections.Size (Handle);
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		public bool IsSynchronized => false;
		public object SyncRoot => this;

		public int Add (object value)
		{
			JavaCollections.Add (Handle, value);
			return Count - 1;
		}

		public void Clear () => JavaCollections.Clear (Handle);
		public bool Contains (object value) => IndexOf (value) >= 0;
		public int IndexOf (object value) => JavaCollections.IndexOf (Handle, value);
		public void Insert (int index, object value) => JavaCollections.Insert (Handle, index, value);

		public void Remove (object value)
		{
			int i = IndexOf (value);
			if (i >= 0)
				RemoveAt (i);
		}

		public void RemoveAt (int index) => JavaCollections.RemoveAt (Handle, index);

		public void CopyTo (Array array, int index)
		{
			for (int i = 0, n = Count; i < n; i++)
				array.SetValue (this [i], index + i);
		}

		public IEnumerator GetEnumerator ()
		{
			for (int i = 0, n = Count; i < n; i++)
				yield return this [i];
		}
	}

	public class JavaList<T> : Java.Lang.Object, IList<T> {

		public JavaList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JavaCollections.NewArrayList (), JniHandleOwnership.TransferLocalRef);
		}

		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
			=> handle == IntPtr.Zero ? null : new JavaList<T> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IList<T> items)
			=> items is IJavaObject o ? JNIEnv.ToLocalJniHandle (o) : JavaList.ToLocalJniHandle (items?.ToList ());

		public T this [int index] {
			get => (T) JavaCollections.Get (Handle, index, typeof (T));
			set => JavaCollections.Set (Handle, index, value);
		}

		public int Count => JavaCollections.Size (Handle);
		public bool IsReadOnly => false;
		public void Add (T item) => JavaCollections.Add (Handle, item);
		public void Clear () => JavaCollections.Clear (Handle);
		public bool Contains (T item) => IndexOf (item) >= 0;
		public int IndexOf (T item) => JavaCollections.IndexOf (Handle, item);
		public void Insert (int index, T item) => JavaCollections.Insert (Handle, index, item);
		public void RemoveAt (int index) => JavaCollections.RemoveAt (Handle, index);

		public bool Remove (T item)
		{
			int i = IndexOf (item);
			if (i >= 0)
				RemoveAt (i);
			return i >= 0;
		}

		public void CopyTo (T[] array, int arrayIndex)
		{
			for (int i = 0, n = Count; i < n; i++)
				array [arrayIndex + i] = this [i];
		}

		public IEnumerator<T> GetEnumerator ()
		{
			for (int i = 0, n = Count; i < n; i++)
				yield return this [i];
		}

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	public class JavaDictionary<K, V> : Java.Lang.Object, IDictionary<K, V> {

		public JavaDictionary () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JavaCollections.NewHashMap (), JniHandleOwnership.TransferLocalRef);
		}

		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
			=> handle == IntPtr.Zero ? null : new JavaDictionary<K, V> (handle, transfer);

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			if (dictionary is IJavaObject o)
				return JNIEnv.ToLocalJniHandle (o);
			using (var copy = new JavaDictionary<K, V> ()) {
				foreach (var item in dictionary)
					copy [item.Key] = item.Value;
				return JNIEnv.ToLocalJniHandle (copy);
			}
		}

		public V this [K key] {
			get => TryGetValue (key, out V value) ? value : throw new KeyNotFoundException (key?.ToString ());
			set => JavaCollections.Put (Handle, key, value);
		}

		public ICollection<K> Keys => (K[]) JavaCollections.Keys (Handle, typeof (K));
		public ICollection<V> Values => Keys.Select (k => this [k]).ToList ();
		public int Count => JavaCollections.MapSize (Handle);
		public bool IsReadOnly => false;

		public void Add (K key, V value)
		{
			if (ContainsKey (key))
				throw new ArgumentException ("An item with the same key has already been added: " + key);
			this [key] = value;
		}

		public void Add (KeyValuePair<K, V> item) => Add (item.Key, item.Value);
		public void Clear () => JavaCollections.MapClear (Handle);
		public bool Contains (KeyValuePair<K, V> item) => TryGetValue (item.Key, out V v) && Equals (v, item.Value);
		public bool ContainsKey (K key) => JavaCollections.ContainsKey (Handle, key);

		public bool Remove (K key)
		{
			if (!ContainsKey (key))
				return false;
			JavaCollections.MapRemove (Handle, key);
			return true;
		}

		public bool Remove (KeyValuePair<K, V> item) => Contains (item) && Remove (item.Key);

		public bool TryGetValue (K key, out V value)
		{
			bool found = ContainsKey (key);
			value = found ? (V) JavaCollections.MapGet (Handle, key, typeof (V)) : default;
			return found;
		}

		public void CopyTo (KeyValuePair<K, V>[] array, int arrayIndex)
		{
			foreach (var item in this)
				array [arrayIndex++] = item;
		}

		public IEnumerator<KeyValuePair<K, V>> GetEnumerator ()
		{
			foreach (K key in Keys)
				yield return new KeyValuePair<K, V> (key, (V) JavaCollections.MapGet (Handle, key, typeof (V)));
		}

		IEnumerator IEnumerable.GetEnumerator () => GetEnumerator ();
	}
}
