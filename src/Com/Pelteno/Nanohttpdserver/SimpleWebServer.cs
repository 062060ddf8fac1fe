/*
 * Exposes a Java web server class to .NET through JNI, with a constant, a static list field, two
 * constructors and a static entry point. Each member looks up its JNI field or method ID on first
 * use and caches it in a static, resolving the Java class through class_ref. The constructors
 * marshal their arguments into a stack-allocated JValue array, create the Java object, and release
 * any local references they made in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelteno.Nanohttpdserver {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='SimpleWebServer']"
	[global::Android.Runtime.Register ("com/pelteno/nanohttpdserver/SimpleWebServer", DoNotGenerateAcw=true)]
	public class SimpleWebServer : global::Com.Pelteno.Nanohttpdserver.NanoHTTPD {

		[Register ("MIME_DEFAULT_BINARY")]
		public const string MimeDefaultBinary = "application/octet-stream";

		/// <summary>
		/// Cached JNI field ID. Zero means it has not been looked up yet, and whichever accessor
		/// runs first fills it in.
		/// </summary>
		static IntPtr INDEX_FILE_NAMES_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='SimpleWebServer']/field[@name='INDEX_FILE_NAMES']"
		[Register ("INDEX_FILE_NAMES")]
		public static global::System.Collections.IList IndexFileNames {
			get {
				if (INDEX_FILE_NAMES_jfieldId == IntPtr.Zero)
					INDEX_FILE_NAMES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INDEX_FILE_NAMES", "Ljava/util/List;");
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// returned wrapper, so the getter does not delete it itself.
				return JavaList.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, INDEX_FILE_NAMES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (INDEX_FILE_NAMES_jfieldId == IntPtr.Zero)
					INDEX_FILE_NAMES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INDEX_FILE_NAMES", "Ljava/util/List;");
				// ToLocalJniHandle creates a new local reference to a Java list built from value.
				IntPtr __ptr = JavaList.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, INDEX_FILE_NAMES_jfieldId, __ptr);
				// Deleting the local reference after the store keeps the setter from leaking one
				// local reference per call.
				JNIEnv.DeleteLocalRef (__ptr);
			}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass cache the class handle, so later
				// calls reuse it instead of searching again.
				return JNIEnv.FindClass ("com/pelteno/nanohttpdserver/SimpleWebServer", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SimpleWebServer); }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer says who owns javaReference.
		/// </summary>
		protected SimpleWebServer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_ILjava_util_List_Z;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='SimpleWebServer']/constructor[@name='SimpleWebServer' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.util.List&lt;java.io.File&gt;'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;ILjava/util/List;Z)V", "")]
		public unsafe SimpleWebServer (string p0, int p1, System.Collections.Generic.IList<global::Java.IO.File> p2, bool p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the object already has a Java handle, a second Java instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Builds a java.util.List local reference from p2, which the finally block frees
			// together with the string.
			IntPtr native_p2 = JavaList<global::Java.IO.File>.ToLocalJniHandle (p2);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (p3);
				// A .NET subclass needs its own Java counterpart constructed, so creation goes by
				// GetType() and the signature rather than this class's cached constructor ID.
				if (GetType () != typeof (SimpleWebServer)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;ILjava/util/List;Z)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;ILjava/util/List;Z)V", __args);
					return;
				}

				// The constructor ID is looked up once and reused by every later construction of
				// this exact type.
				if (id_ctor_Ljava_lang_String_ILjava_util_List_Z == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ILjava_util_List_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;ILjava/util/List;Z)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_ILjava_util_List_Z, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_ILjava_util_List_Z, __args);
			} finally {
				// These local references are released even if creation throws, and the new Java
				// object does not depend on them afterward.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static IntPtr id_ctor_Ljava_lang_String_ILjava_io_File_Z;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='SimpleWebServer']/constructor[@name='SimpleWebServer' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.io.File'] and parameter[4][@type='boolean']]"
		[Register (".ctor", "(Ljava/lang/String;ILjava/io/File;Z)V", "")]
		public unsafe SimpleWebServer (string p0, int p1, global::Java.IO.File p2, bool p3)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				// p2 is passed as its existing Java object without creating a new local reference,
				// so only native_p0 is freed in the finally block.
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				if (GetType () != typeof (SimpleWebServer)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;ILjava/io/File;Z)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;ILjava/io/File;Z)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_ILjava_io_File_Z == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ILjava_io_File_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;ILjava/io/File;Z)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_ILjava_io_File_Z, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_ILjava_io_File_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_main_arrayLjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='SimpleWebServer']/method[@name='main' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("main", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main (string[] p0)
		{
			if (id_main_arrayLjava_lang_String_ == IntPtr.Zero)
				id_main_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "main", "([Ljava/lang/String;)V");
			// Creates a local Java String array from p0, which is released in the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_main_arrayLjava_lang_String_, __args);
			} finally {
				// After the call, even one that throws, any changes Java made to the array elements
				// are copied back into p0 and the local array is released. When p0 is null, nothing
				// is copied back.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
