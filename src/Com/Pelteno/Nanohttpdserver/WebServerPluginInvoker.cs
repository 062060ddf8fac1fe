/*
 * Lets C# call a Java object that implements com.pelteno.nanohttpdserver.WebServerPlugin through
 * IWebServerPlugin, and gives the JVM static entry points for when that interface is implemented
 * in C#. Construction validates the handle's class and keeps a global reference to the object's
 * own class. Each of the three methods resolves its method id on that class at its first call. It
 * converts the string and map arguments to new local references, calls through JNI and frees those
 * references afterwards, while Java.IO.File arguments pass by their own handles. Dispose releases
 * the class reference before the base disposes the object.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelteno.Nanohttpdserver {

	internal partial class IWebServerPluginInvoker : global::Java.Lang.Object, IWebServerPlugin {

		/// <summary>
		/// Used only by Validate; method ids are looked up on the per-object class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pelteno/nanohttpdserver/WebServerPlugin");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IWebServerPluginInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, made in the constructor and set back to
		/// IntPtr.Zero in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Checked before the base constructor takes the handle, so a wrong object throws
			// InvalidCastException naming both classes instead of becoming a peer.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelteno.nanohttpdserver.WebServerPlugin"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded and then zeroed, so disposing twice deletes the global reference only once.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWebServerPluginInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference from GetObjectClass is promoted to a global one for
			// class_ref and then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_canServeUri_Ljava_lang_String_Ljava_io_File_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is made once and kept in a static field so the garbage collector cannot
		/// free it while the JVM may still call it.
		/// </summary>
		static Delegate GetCanServeUri_Ljava_lang_String_Ljava_io_File_Handler ()
		{
			if (cb_canServeUri_Ljava_lang_String_Ljava_io_File_ == null)
				cb_canServeUri_Ljava_lang_String_Ljava_io_File_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CanServeUri_Ljava_lang_String_Ljava_io_File_);
			return cb_canServeUri_Ljava_lang_String_Ljava_io_File_;
		}

		/// <summary>
		/// The JVM calls this when Java code calls canServeUri on a C# implementation; none of the
		/// arguments' references are taken over, and the bool goes back unchanged.
		/// </summary>
		static bool n_CanServeUri_Ljava_lang_String_Ljava_io_File_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File p1 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CanServeUri (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Per instance, as class_ref is: a method id belongs to the class it was looked up in.
		IntPtr id_canServeUri_Ljava_lang_String_Ljava_io_File_;
		public unsafe bool CanServeUri (string p0, global::Java.IO.File p1)
		{
			// Resolved on the first call and reused after that.
			if (id_canServeUri_Ljava_lang_String_Ljava_io_File_ == IntPtr.Zero)
				id_canServeUri_Ljava_lang_String_Ljava_io_File_ = JNIEnv.GetMethodID (class_ref, "canServeUri", "(Ljava/lang/String;Ljava/io/File;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// p1 travels as its own handle, or IntPtr.Zero when null, so it makes no local
			// reference; only native_p0 needs deleting afterwards.
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_canServeUri_Ljava_lang_String_Ljava_io_File_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_initialize_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetInitialize_Ljava_util_Map_Handler ()
		{
			if (cb_initialize_Ljava_util_Map_ == null)
				cb_initialize_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Initialize_Ljava_util_Map_);
			return cb_initialize_Ljava_util_Map_;
		}

		static void n_Initialize_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java Map is wrapped as an IDictionary<string, string> without taking
			// over its reference.
			global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0);
		}
#pragma warning restore 0169

		IntPtr id_initialize_Ljava_util_Map_;
		public unsafe void Initialize (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_initialize_Ljava_util_Map_ == IntPtr.Zero)
				id_initialize_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Ljava/util/Map;)V");
			// Gives a local reference to a Java Map for p0; it is deleted right after the call
			// because Initialize returns nothing that refers to it.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			JNIEnv.CallVoidMethod (Handle, id_initialize_Ljava_util_Map_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_serveFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetServeFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_Handler ()
		{
			if (cb_serveFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_ == null)
				cb_serveFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ServeFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_);
			return cb_serveFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_;
		}

		/// <summary>
		/// The JVM calls this for serveFile: four arguments are converted without transfer and the
		/// returned Response goes back as a local reference.
		/// </summary>
		static IntPtr n_ServeFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p1 = JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.File p2 = global::Java.Lang.Object.GetObject<global::Java.IO.File> (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ServeFile (p0, p1, p2, p3));
		}
#pragma warning restore 0169

		IntPtr id_serveFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_;
		public unsafe global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response ServeFile (string p0, global::System.Collections.Generic.IDictionary<string, string> p1, global::Java.IO.File p2, string p3)
		{
			// Resolved on the first call, with the full signature whose return type is
			// NanoHTTPD$Response.
			if (id_serveFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_ == IntPtr.Zero)
				id_serveFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "serveFile", "(Ljava/lang/String;Ljava/util/Map;Ljava/io/File;Ljava/lang/String;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response;");
			// Three local references are made here, for the two strings and the map; p2 passes by
			// its own handle, so the three deletes below match them.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JavaDictionary<string, string>.ToLocalJniHandle (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// The Response peer takes over the returned local reference, so only the argument
			// references are deleted afterwards.
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __ret = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (JNIEnv.CallObjectMethod (Handle, id_serveFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

	}

}
