/*
 * Bridges an embedded HTTP server's session interface, its request-method enum and its response
 * class between managed code and Java through JNI. Each session member has three parts. A cached
 * delegate lets the Java runtime call into managed code, and a static n_ callback turns the Java
 * handle back into the managed object and forwards the call. A managed property or method looks up
 * the Java method ID once and then calls the Java object. The session wrapper holds a global
 * reference to its Java object's class, taken in the constructor after Validate accepts the handle
 * and released in Dispose.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Stream = System.IO.Stream;
using Android.Runtime;

namespace Com.Pelteno.Nanohttpdserver
{
	public abstract partial class NanoHTTPD : Java.Lang.Object
	{
		internal partial class IHTTPSessionInvoker : Java.Lang.Object, IHTTPSession {

#pragma warning disable 0169
			/// <summary>
			/// Builds the delegate for getCookies only on first request and keeps it in
			/// cb_getCookies, so every later lookup hands the Java runtime the same delegate.
			/// </summary>
			static Delegate GetGetCookiesHandler ()
			{
				if (cb_getCookies == null)
					cb_getCookies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCookies);
				return cb_getCookies;
			}

			/// <summary>
			/// Runs when Java code calls getCookies on a managed implementation. DoNotTransfer
			/// leaves the incoming reference owned by the caller, and the cookie object goes back
			/// as a new local reference that belongs to the returning native frame.
			/// </summary>
			static IntPtr n_GetCookies (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Cookies);
			}
#pragma warning restore 0169
			public NanoHTTPD.CookieHandler Cookies {
				get {
					// The method ID is resolved once and kept in a static field, with IntPtr.Zero
					// meaning not yet looked up. TransferLocalRef then lets GetObject take over
					// and free the local reference returned by the call.
					if (id_getCookies == IntPtr.Zero)
						id_getCookies = JNIEnv.GetMethodID (class_ref, "getCookies", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$CookieHandler;");
					return global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.CookieHandler> (JNIEnv.CallObjectMethod (Handle, id_getCookies), JniHandleOwnership.TransferLocalRef);
				}
			}
			
#pragma warning disable 0169
			static Delegate GetGetHeadersHandler ()
			{
				if (cb_getHeaders == null)
					cb_getHeaders = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeaders);
				return cb_getHeaders;
			}

			static IntPtr n_GetHeaders (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed header dictionary is handed back to Java as a java.util.Map in a new
				// local reference.
				return JavaDictionary<string, string>.ToLocalJniHandle (__this.Headers);
			}
#pragma warning restore 0169
			public IDictionary<string, string> Headers {
				get {
					if (id_getHeaders == IntPtr.Zero)
						id_getHeaders = JNIEnv.GetMethodID (class_ref, "getHeaders", "()Ljava/util/Map;");
					// The JNI signature ()Ljava/util/Map; carries no key or value types, so the
					// string-to-string typing comes from this wrapper and is not checked on the
					// Java side.
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getHeaders), JniHandleOwnership.TransferLocalRef);
				}
			}
			
#pragma warning disable 0169
			static Delegate GetGetInputStreamHandler ()
			{
				if (cb_getInputStream == null)
					cb_getInputStream = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetInputStream);
				return cb_getInputStream;
			}

			static IntPtr n_GetInputStream (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A managed Stream has no Java form, so InputStreamAdapter presents it to the Java
				// caller as a java.io.InputStream.
				return InputStreamAdapter.ToLocalJniHandle (__this.InputStream);
			}
#pragma warning restore 0169
			public Stream InputStream {
				get {
					if (id_getInputStream == IntPtr.Zero)
						id_getInputStream = JNIEnv.GetMethodID (class_ref, "getInputStream", "()Ljava/io/InputStream;");
					// InputStreamInvoker does the reverse of the adapter above, exposing the Java
					// stream as a System.IO.Stream.
					return InputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getInputStream), JniHandleOwnership.TransferLocalRef);
				}
			}
			
#pragma warning disable 0169
			static Delegate GetGetMethodHandler ()
			{
				if (cb_getMethod == null)
					cb_getMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMethod);
				return cb_getMethod;
			}

			static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The request method is already a Java enum object, so its handle is passed back
				// as a new local reference with no name lookup.
				return JNIEnv.ToLocalJniHandle (__this.Method);
			}
#pragma warning restore 0169
			public NanoHTTPD.Method Method {
				get {
					if (id_getMethod == IntPtr.Zero)
						id_getMethod = JNIEnv.GetMethodID (class_ref, "getMethod", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
					// Wraps the returned enum handle as a Method. The handle is converted
					// directly, so no valueOf call by name takes place.
					return global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.CallObjectMethod (Handle, id_getMethod), JniHandleOwnership.TransferLocalRef);
				}
			}
			
#pragma warning disable 0169
			static Delegate GetGetParmsHandler ()
			{
				if (cb_getParms == null)
					cb_getParms = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParms);
				return cb_getParms;
			}

			static IntPtr n_GetParms (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Same conversion as the headers callback: the parameter dictionary goes back to
				// Java as a Map.
				return JavaDictionary<string, string>.ToLocalJniHandle (__this.Parms);
			}
#pragma warning restore 0169
			public IDictionary<string, string> Parms {
				get {
					if (id_getParms == IntPtr.Zero)
						id_getParms = JNIEnv.GetMethodID (class_ref, "getParms", "()Ljava/util/Map;");
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getParms), JniHandleOwnership.TransferLocalRef);
				}
			}
			
#pragma warning disable 0169
			static Delegate GetGetUriHandler ()
			{
				if (cb_getUri == null)
					cb_getUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUri);
				return cb_getUri;
			}

			static IntPtr n_GetUri (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Strings share no handle between the two sides, so the managed Uri is copied into
				// a new Java string for the caller.
				return JNIEnv.NewString (__this.Uri);
			}
#pragma warning restore 0169
			public String Uri {
				get {
					if (id_getUri == IntPtr.Zero)
						id_getUri = JNIEnv.GetMethodID (class_ref, "getUri", "()Ljava/lang/String;");
					// GetString copies the Java string into a managed string, and TransferLocalRef
					// frees the local reference after the copy.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUri), JniHandleOwnership.TransferLocalRef);
				}
			}
			
#pragma warning disable 0169
			/// <summary>
			/// Execute takes no arguments and returns nothing, so its delegate is an Action over
			/// just the JNI environment and the object handle.
			/// </summary>
			static Delegate GetExecuteHandler ()
			{
				if (cb_execute == null)
					cb_execute = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Execute);
				return cb_execute;
			}

			static void n_Execute (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Execute ();
			}
#pragma warning restore 0169
			public void Execute ()
			{
				if (id_execute == IntPtr.Zero)
					id_execute = JNIEnv.GetMethodID (class_ref, "execute", "()V");
				// CallVoidMethod runs execute on the wrapped Java session, so the work itself
				// happens on the Java side.
				JNIEnv.CallVoidMethod (Handle, id_execute);
			}
			
#pragma warning disable 0169
			static Delegate GetParseBody_Ljava_util_Map_Handler ()
			{
				if (cb_parseBody_Ljava_util_Map_ == null)
					cb_parseBody_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseBody_Ljava_util_Map_);
				return cb_parseBody_Ljava_util_Map_;
			}

			/// <summary>
			/// The map argument stays owned by the Java caller through DoNotTransfer, and the
			/// managed implementation sees it through a dictionary wrapper.
			/// </summary>
			static void n_ParseBody_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ParseBody (p0);
			}
#pragma warning restore 0169
			public void ParseBody (IDictionary<string, string> p0)
			{
				if (id_parseBody_Ljava_util_Map_ == IntPtr.Zero)
					id_parseBody_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "parseBody", "(Ljava/util/Map;)V");
				// The dictionary becomes a Java Map in a local reference that is deleted right
				// after the call. Without DeleteLocalRef, each call would hold one more slot in
				// the JNI local-reference table until the native frame ends.
				IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
				JNIEnv.CallVoidMethod  (Handle, id_parseBody_Ljava_util_Map_, new JValue (native_p0));
				JNIEnv.DeleteLocalRef (native_p0);
			}
			
			/// <summary>
			/// Resolved once, when the type is first used. Validate checks each incoming handle
			/// against this interface class.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/pelteno/nanohttpdserver/NanoHTTPD$IHTTPSession");

			/// <summary>
			/// Points at the runtime class of the wrapped object, captured in the constructor, not
			/// at the interface class in java_class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IHTTPSessionInvoker); }
			}

			/// <summary>
			/// Validate runs inside the base-constructor argument, so an incompatible handle throws
			/// before the wrapper takes it. The class from GetObjectClass is promoted to a global
			/// reference because the local one stops being valid once this native frame ends.
			/// </summary>
			public IHTTPSessionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Example: a handle to a java.lang.String fails IsInstanceOf, and the
			/// InvalidCastException names java.lang.String as the source type.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.pelteno.nanohttpdserver.NanoHTTPD.IHTTPSession"));
				return handle;
			}
			
			/// <summary>
			/// Deletes the class global reference and zeroes it, so a repeated Dispose skips the
			/// delete. This runs before base.Dispose releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

		}
		
		/// <summary>
		/// Managed view of the Java enum of HTTP methods. DoNotGenerateAcw means no Java class is
		/// emitted for it, so instances only wrap existing Java constants.
		/// </summary>
		[Register ("com/pelteno/nanohttpdserver/NanoHTTPD$Method", DoNotGenerateAcw=true)]
		public sealed class Method : Java.Lang.Enum
		{
			internal static IntPtr java_class_handle;
			/// <summary>
			/// FindClass with a ref argument fills java_class_handle on first access, and later
			/// reads of class_ref reuse that cached handle.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/pelteno/nanohttpdserver/NanoHTTPD$Method", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Method); }
			}

			/// <summary>
			/// Internal, so Method wrappers are made only around handles to existing Java
			/// constants, never created from managed code.
			/// </summary>
			internal Method (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached static field ID for DELETE. Each constant below keeps its own ID, resolved on
			/// first read or write.
			/// </summary>
			static IntPtr DELETE_jfieldId;
			[Register ("DELETE")]
			public static Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method Delete {
				get {
					if (DELETE_jfieldId == IntPtr.Zero)
						DELETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DELETE", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
					// Each read fetches the static field again and wraps the returned local
					// reference. TransferLocalRef frees that reference once the wrapper holds the
					// object.
					return global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.GetStaticObjectField (class_ref, DELETE_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				private set {
					if (DELETE_jfieldId == IntPtr.Zero)
						DELETE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "DELETE", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
				// Private: the Java field is a final enum constant, which no caller may replace.
				// The managed value is turned into a temporary local reference for the store. It
				// is released right after SetStaticField, since the Java field then holds its own
				// reference.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, DELETE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr GET_jfieldId;
			[Register ("GET")]
			public static Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method Get {
				get {
					if (GET_jfieldId == IntPtr.Zero)
						GET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GET", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
					// Same pattern as Delete. Reading the Java static field each time means the
					// wrapper always reflects the current Java value.
					return global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.GetStaticObjectField (class_ref, GET_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				private set {
					if (GET_jfieldId == IntPtr.Zero)
						GET_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "GET", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, GET_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr HEAD_jfieldId;
			[Register ("HEAD")]
			public static Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method Head {
				get {
					if (HEAD_jfieldId == IntPtr.Zero)
						HEAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAD", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
					// HEAD follows the same field lookup; the signature string must match the
					// enum's own type for GetStaticFieldID to succeed.
					return global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.GetStaticObjectField (class_ref, HEAD_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				private set {
					if (HEAD_jfieldId == IntPtr.Zero)
						HEAD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HEAD", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, HEAD_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr OPTIONS_jfieldId;
			[Register ("OPTIONS")]
			public static Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method Options {
				get {
					if (OPTIONS_jfieldId == IntPtr.Zero)
						OPTIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPTIONS", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
					// OPTIONS is read through its own cached field ID, which is independent of the
					// IDs for the other constants.
					return global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.GetStaticObjectField (class_ref, OPTIONS_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				private set {
					if (OPTIONS_jfieldId == IntPtr.Zero)
						OPTIONS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OPTIONS", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, OPTIONS_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr POST_jfieldId;
			[Register ("POST")]
			public static Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method Post {
				get {
					if (POST_jfieldId == IntPtr.Zero)
						POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POST", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
					// POST uses the same lazily resolved static field ID and local-reference
					// transfer as the other constants.
					return global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.GetStaticObjectField (class_ref, POST_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				private set {
					if (POST_jfieldId == IntPtr.Zero)
						POST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "POST", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, POST_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr PUT_jfieldId;
			[Register ("PUT")]
			public static Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method Put {
				get {
					if (PUT_jfieldId == IntPtr.Zero)
						PUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUT", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
					// PUT is the last constant exposed here. Values returns every constant the
					// Java enum declares, including any that have no property in this class.
					return global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.GetStaticObjectField (class_ref, PUT_jfieldId), JniHandleOwnership.TransferLocalRef);
				}
				private set {
					if (PUT_jfieldId == IntPtr.Zero)
						PUT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PUT", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					JNIEnv.SetStaticField (class_ref, PUT_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
				}
			}

			static IntPtr id_valueOf_Ljava_lang_String_;
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;", "")]
			public static unsafe Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method ValueOf (string p0)
			{
				if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
					id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
				// The name is passed as a temporary Java string, which is deleted after the result
				// is wrapped. Java's valueOf matches names exactly, so "post" does not find POST,
				// and a name that matches no constant makes the Java call throw
				// IllegalArgumentException.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method __ret = global::Java.Lang.Object.GetObject<Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static IntPtr id_values;
			[Register ("values", "()[Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;", "")]
			public static unsafe Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method[] Values ()
			{
				if (id_values == IntPtr.Zero)
					id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
				// values returns a new Java array. GetArray copies it into a managed Method array
				// with one wrapper per constant, in the Java enum's declaration order.
				return (Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method));
			}

		}

		
		[Register ("com/pelteno/nanohttpdserver/NanoHTTPD$Response", DoNotGenerateAcw=true)]
		public partial class Response : Java.Lang.Object
		{

			internal static IntPtr java_class_handle;
			/// <summary>
			/// Same class-handle caching as Method, keyed to the Response class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/pelteno/nanohttpdserver/NanoHTTPD$Response", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Response); }
			}

			/// <summary>
			/// Used when wrapping an existing Java Response handle rather than creating a new Java
			/// object.
			/// </summary>
			protected Response (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Constructor method IDs cached in statics, with IntPtr.Zero meaning not yet looked
			/// up.
			/// </summary>
			static IntPtr id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_String_;
			static IntPtr id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_io_InputStream_;
			static IntPtr id_ctor_Ljava_lang_String_;
			[Register (".ctor", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/lang/String;)V", "")]
			public unsafe Response (NanoHTTPD.Response.Status p0, string p1, string p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base call passes IntPtr.Zero, so Handle is normally zero at this point. A
				// nonzero Handle means this instance is already bound to a Java object, so no
				// second one is created.
				if (Handle != IntPtr.Zero)
					return;

				// Both strings become Java local references. Each branch below deletes them after
				// the Java constructor has run.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				IntPtr native_p2 = JNIEnv.NewString (p2);
				// A managed subclass has its own Java peer class, so it is built from GetType()
				// and the signature string rather than from the fixed Response class.
				// StartCreateInstance allocates the object, and FinishCreateInstance runs the Java
				// constructor once the handle is set.
				if (GetType () != typeof (Response)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2));
					JNIEnv.DeleteLocalRef (native_p1);
					JNIEnv.DeleteLocalRef (native_p2);
					return;
				}

				// For Response itself, the <init> method ID is resolved on first construction and
				// reused by every later one.
				if (id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/lang/String;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
						JniHandleOwnership.TransferLocalRef);
				// The constructor arguments are passed a second time because FinishCreateInstance
				// is the step that actually invokes <init> on the allocated object.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
			
			static Delegate cb_getData;
			static Delegate cb_setData_Ljava_io_InputStream_;
			static IntPtr id_getData;
			static IntPtr id_setData_Ljava_io_InputStream_;
			
			static Delegate cb_getMimeType;
			static Delegate cb_setMimeType_Ljava_lang_String_;
			static IntPtr id_getMimeType;
			static IntPtr id_setMimeType_Ljava_lang_String_;
			
			static Delegate cb_getRequestMethod;
			static Delegate cb_setRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_;
			static IntPtr id_getRequestMethod;
			static IntPtr id_setRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_;
			
			static Delegate cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
			static IntPtr id_addHeader_Ljava_lang_String_Ljava_lang_String_;
			
			static Delegate cb_getStatus;
			static IntPtr id_getStatus;
			
			static Delegate cb_setChunkedTransfer_Z;
			static IntPtr id_setChunkedTransfer_Z;

			static Delegate cb_setStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_;
			static IntPtr id_setStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_;
		}
	}
}
