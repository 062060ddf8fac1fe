/*
 * Lets C# call a Java object that implements com.pelteno.nanohttpdserver.WebServerPluginInfo
 * through IWebServerPluginInfo, and gives the JVM static entry points for when that interface is
 * implemented in C#. The constructor checks the handle's class with Validate and then keeps a
 * global reference to the object's own class. Each of the three methods looks up its method id on
 * that class at its first call, calls through JNI, and converts strings, string arrays and peers
 * in both directions. Dispose drops the global class reference before the base disposes the
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelteno.Nanohttpdserver {

	internal partial class IWebServerPluginInfoInvoker : global::Java.Lang.Object, IWebServerPluginInfo {

		/// <summary>
		/// Looked up once for the type and used only by Validate; method ids come from the
		/// per-object class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/pelteno/nanohttpdserver/WebServerPluginInfo");

		/// <summary>
		/// Returns the wrapped object's concrete class rather than the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IWebServerPluginInfoInvoker); }
		}

		/// <summary>
		/// Global reference to the wrapped object's class; the constructor sets it and Dispose
		/// releases it, leaving IntPtr.Zero.
		/// </summary>
		IntPtr class_ref;

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so an object that does not
			// implement WebServerPluginInfo fails with both class names in the message instead of
			// becoming a peer.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.pelteno.nanohttpdserver.WebServerPluginInfo"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the reset to IntPtr.Zero make a second Dispose skip DeleteGlobalRef.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWebServerPluginInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that lives only for the current native frame,
			// so a global one is kept in class_ref and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getIndexFilesForMimeType_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Hands back the same delegate on every call; keeping it in a static field stops the
		/// garbage collector from freeing a delegate the JVM still calls.
		/// </summary>
		static Delegate GetGetIndexFilesForMimeType_Ljava_lang_String_Handler ()
		{
			if (cb_getIndexFilesForMimeType_Ljava_lang_String_ == null)
				cb_getIndexFilesForMimeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetIndexFilesForMimeType_Ljava_lang_String_);
			return cb_getIndexFilesForMimeType_Ljava_lang_String_;
		}

		/// <summary>
		/// The JVM calls this: it finds the managed object for native__this, reads the Java string
		/// without taking ownership, and returns the result as a new Java String[]; a null managed
		/// array gives a null Java reference.
		/// </summary>
		static IntPtr n_GetIndexFilesForMimeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.IWebServerPluginInfo __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.IWebServerPluginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetIndexFilesForMimeType (p0));
		}
#pragma warning restore 0169

		// Per instance, as class_ref is: a method id belongs to the class it was looked up in.
		IntPtr id_getIndexFilesForMimeType_Ljava_lang_String_;
		public unsafe string[] GetIndexFilesForMimeType (string p0)
		{
			// The id is looked up on the first call and reused after that.
			if (id_getIndexFilesForMimeType_Ljava_lang_String_ == IntPtr.Zero)
				id_getIndexFilesForMimeType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getIndexFilesForMimeType", "(Ljava/lang/String;)[Ljava/lang/String;");
			// A null p0 gives a null Java reference; a non-null one is a local reference that is
			// deleted once the call returns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// TransferLocalRef hands GetArray the returned array's local reference to release
			// after copying the elements; a null Java result gives a null managed array.
			string[] __ret = (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getIndexFilesForMimeType_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef, typeof (string));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_getMimeTypes;
#pragma warning disable 0169
		static Delegate GetGetMimeTypesHandler ()
		{
			if (cb_getMimeTypes == null)
				cb_getMimeTypes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMimeTypes);
			return cb_getMimeTypes;
		}

		static IntPtr n_GetMimeTypes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelteno.Nanohttpdserver.IWebServerPluginInfo __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.IWebServerPluginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetMimeTypes ());
		}
#pragma warning restore 0169

		IntPtr id_getMimeTypes;
		public unsafe string[] GetMimeTypes ()
		{
			if (id_getMimeTypes == IntPtr.Zero)
				id_getMimeTypes = JNIEnv.GetMethodID (class_ref, "getMimeTypes", "()[Ljava/lang/String;");
			// Same path as GetIndexFilesForMimeType, with no argument to convert or free.
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getMimeTypes), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getWebServerPlugin_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetWebServerPlugin_Ljava_lang_String_Handler ()
		{
			if (cb_getWebServerPlugin_Ljava_lang_String_ == null)
				cb_getWebServerPlugin_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetWebServerPlugin_Ljava_lang_String_);
			return cb_getWebServerPlugin_Ljava_lang_String_;
		}

		static IntPtr n_GetWebServerPlugin_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.IWebServerPluginInfo __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.IWebServerPluginInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed plugin returned by the C# implementation goes back to the JVM as a local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.GetWebServerPlugin (p0));
		}
#pragma warning restore 0169

		IntPtr id_getWebServerPlugin_Ljava_lang_String_;
		public unsafe global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin GetWebServerPlugin (string p0)
		{
			if (id_getWebServerPlugin_Ljava_lang_String_ == IntPtr.Zero)
				id_getWebServerPlugin_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getWebServerPlugin", "(Ljava/lang/String;)Lcom/pelteno/nanohttpdserver/WebServerPlugin;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The returned Java object is wrapped as an IWebServerPlugin peer that takes over its
			// local reference, while the argument string is freed separately.
			global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin __ret = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin> (JNIEnv.CallObjectMethod (Handle, id_getWebServerPlugin_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

	}

}
