// A stand-in for the Xamarin.Android runtime (Mono.Android): JNIEnv's strings, arrays and the
// few helpers the stand-in's collections and streams use.
using System;

namespace Android.Runtime {

	public static unsafe partial class JNIEnv {

		static IntPtr string_class;

		/// <summary>A Java string (UTF-16) as a new local reference; null gives a null reference.</summary>
		public static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			IntPtr e = Env;
			IntPtr r;
			fixed (char* p = text)
				r = ((delegate* unmanaged<IntPtr, char*, int, IntPtr>) Table (e) [163]) (e, p, text.Length);
			Check (e);
			return r;
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return null;
			IntPtr e = Env;
			int len = ((delegate* unmanaged<IntPtr, IntPtr, int>) Table (e) [164]) (e, value);
			char* chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, char*>) Table (e) [165]) (e, value, null);
			string s = new string (chars, 0, len);
			((delegate* unmanaged<IntPtr, IntPtr, char*, void>) Table (e) [166]) (e, value, chars);
			Release (value, transfer);
			return s;
		}

		internal static int GetArrayLength (IntPtr array)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, int>) Table (e) [171]) (e, array);
		}

		static IntPtr GetObjectArrayElement (IntPtr array, int index)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>) Table (e) [173]) (e, array, index);
			Check (e);
			return r;
		}

		/// <summary>A new java.lang.String[] holding the strings.</summary>
		public static IntPtr NewArray (string[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>) Table (e) [172]) (e, array.Length, FindClass ("java/lang/String", ref string_class), IntPtr.Zero);
			Check (e);
			for (int i = 0; i < array.Length; i++) {
				IntPtr s = NewString (array [i]);
				((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>) Table (e) [174]) (e, r, i, s);
				DeleteLocalRef (s);
			}
			return r;
		}

		/// <summary>Copies the elements of a Java String[] back into the managed array.</summary>
		public static void CopyArray (IntPtr src, string[] dest)
		{
			if (src == IntPtr.Zero || dest == null)
				return;
			int n = Math.Min (GetArrayLength (src), dest.Length);
			for (int i = 0; i < n; i++)
				dest [i] = GetString (GetObjectArrayElement (src, i), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>A managed copy of a Java object array: strings, or peers of the element type.</summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (array_ptr == IntPtr.Zero)
				return null;
			int n = GetArrayLength (array_ptr);
			Array result = Array.CreateInstance (element_type, n);
			for (int i = 0; i < n; i++) {
				IntPtr item = GetObjectArrayElement (array_ptr, i);
				// This stub converts only string elements and Java object peers; Mono.Android's
				// JNIEnv.GetArray also converts arrays of primitive element types such as int or
				// byte.
				result.SetValue (element_type == typeof (string)
						? GetString (item, JniHandleOwnership.TransferLocalRef)
						: Java.Lang.Object.GetObject (item, JniHandleOwnership.TransferLocalRef, element_type), i);
			}
			Release (array_ptr, transfer);
			return result;
		}

		internal static IntPtr NewByteArray (byte[] data, int offset, int count)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, int, IntPtr>) Table (e) [176]) (e, count);
			Check (e);
			fixed (byte* p = data)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) Table (e) [208]) (e, r, 0, count, p + offset);
			return r;
		}

		internal static void GetByteArrayRegion (IntPtr array, int count, byte[] dest, int offset)
		{
			IntPtr e = Env;
			fixed (byte* p = dest)
				((delegate* unmanaged<IntPtr, IntPtr, int, int, byte*, void>) Table (e) [200]) (e, array, 0, count, p + offset);
			Check (e);
		}

		/// <summary>new <paramref name="classname"/>(args) as a local reference.</summary>
		internal static IntPtr NewObject (string classname, ref IntPtr cachedClass, ref IntPtr cachedCtor, string sig, params JValue[] args)
		{
			IntPtr jclass = FindClass (classname, ref cachedClass);
			if (cachedCtor == IntPtr.Zero)
				cachedCtor = GetMethodID (jclass, "<init>", sig);
			IntPtr e = Env;
			IntPtr r;
			fixed (JValue* p = args)
				r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Table (e) [30]) (e, jclass, cachedCtor, p);
			Check (e);
			return r;
		}

		/// <summary>A method id looked up once by class name.</summary>
		internal static IntPtr Method (string classname, ref IntPtr cachedClass, ref IntPtr cachedId, string name, string sig)
		{
			if (cachedId == IntPtr.Zero)
				cachedId = GetMethodID (FindClass (classname, ref cachedClass), name, sig);
			return cachedId;
		}
	}
}
