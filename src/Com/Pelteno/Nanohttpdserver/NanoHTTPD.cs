/*
 * Exposes a Java server class to C# over JNI, so managed code can create, start, stop and query
 * it, and managed subclasses can override its virtual members. Each member looks up its Java
 * method ID once and keeps it in a static field shared by all instances. It then invokes the Java
 * object behind Handle. Virtual members work both ways: outgoing calls use CallXMethod or
 * CallNonvirtualXMethod, and incoming Java calls arrive at the static n_ callbacks, which the
 * Get...Handler methods wrap as delegates under the connector names in each Register attribute.
 * Each local reference made for a string or map argument is deleted once the Java call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Pelteno.Nanohttpdserver {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']"
	[global::Android.Runtime.Register ("com/pelteno/nanohttpdserver/NanoHTTPD", DoNotGenerateAcw=true)]
	public abstract partial class NanoHTTPD : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/field[@name='MIME_HTML']"
		[Register ("MIME_HTML")]
		public const string MimeHtml = "text/html";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/field[@name='MIME_PLAINTEXT']"
		[Register ("MIME_PLAINTEXT")]
		public const string MimePlaintext = "text/plain";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/field[@name='SOCKET_READ_TIMEOUT']"
		[Register ("SOCKET_READ_TIMEOUT")]
		public const int SocketReadTimeout = 5000;
		/// <summary>
		/// Holds the JNI class reference once it has been found; the new modifier hides the
		/// inherited member of the same name, so lookups in this class read this field's cached
		/// value.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// FindClass fills java_class_handle on the first read and returns the cached handle on
		/// later reads, so every method-ID lookup here resolves against the same Java class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/pelteno/nanohttpdserver/NanoHTTPD", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together decide how each virtual wrapper dispatches:
		/// when the runtime type equals ThresholdType the call is virtual, otherwise it is
		/// non-virtual against ThresholdClass so that the Java implementation of this class runs.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NanoHTTPD); }
		}

		/// <summary>
		/// Builds a managed wrapper around a Java object that already exists, such as one passed
		/// into an n_ callback; transfer says whether the wrapper takes ownership of javaReference.
		/// </summary>
		protected NanoHTTPD (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Caches the method ID of the Java (int) constructor; it is used only on the branch where
		/// the runtime type is exactly NanoHTTPD.
		/// </summary>
		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/constructor[@name='NanoHTTPD' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public NanoHTTPD (int p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java instance is bound to this wrapper, and
			// creating another here would leave two Java objects for one managed object.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java instance is created from the Java class bound to
			// GetType(), so Java calls to overridden members can reach that subclass through the
			// n_ callbacks; constructing such a subclass with p0 = 8080 passes 8080 through
			// signature (I)V to that class's constructor.
			if (GetType () != typeof (NanoHTTPD)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(I)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// Creation has two steps: StartCreateInstance allocates the Java object and
				// SetHandle binds it before FinishCreateInstance runs the Java constructor. This
				// lets the constructor find the managed peer if it calls an overridden member.
				JNIEnv.FinishCreateInstance (Handle, "(I)V", new JValue (p0));
				return;
			}

			// The constructor ID is looked up once and reused by every later instance.
			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_I, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, new JValue (p0));
		}

		/// <summary>
		/// Caches the method ID of the Java (String, int) constructor, following the same lookup
		/// rule as id_ctor_I.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/constructor[@name='NanoHTTPD' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public NanoHTTPD (string p0, int p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a JNI local reference before either branch, because both the
			// allocation and the constructor call take it as an argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () != typeof (NanoHTTPD)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;I)V", new JValue (native_p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;I)V", new JValue (native_p0), new JValue (p1));
				// The reference is released only after FinishCreateInstance, since the Java
				// constructor reads it during that call; each of the two return paths deletes it
				// exactly once.
				JNIEnv.DeleteLocalRef (native_p0);
				return;
			}

			if (id_ctor_Ljava_lang_String_I == IntPtr.Zero)
				id_ctor_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_I, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached method ID for isAlive; the property is not virtual in C#, so the getter always
		/// calls the Java method virtually.
		/// </summary>
		static IntPtr id_isAlive;
		public bool IsAlive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='isAlive' and count(parameter)=0]"
			[Register ("isAlive", "()Z", "GetIsAliveHandler")]
			get {
				if (id_isAlive == IntPtr.Zero)
					id_isAlive = JNIEnv.GetMethodID (class_ref, "isAlive", "()Z");
				// The boolean is read from Java on every access; nothing is cached on the managed
				// side.
				return JNIEnv.CallBooleanMethod  (Handle, id_isAlive);
			}
		}

		/// <summary>
		/// Cached method ID for getListeningPort; like IsAlive it is read with a virtual call only,
		/// and the int returns unchanged from Java.
		/// </summary>
		static IntPtr id_getListeningPort;
		public int ListeningPort {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='getListeningPort' and count(parameter)=0]"
			[Register ("getListeningPort", "()I", "GetGetListeningPortHandler")]
			get {
				if (id_getListeningPort == IntPtr.Zero)
					id_getListeningPort = JNIEnv.GetMethodID (class_ref, "getListeningPort", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getListeningPort);
			}
		}

		/// <summary>
		/// Holds the delegate Java uses to reach CloseAllConnections; it is built on first request
		/// and the same instance is handed out afterwards.
		/// </summary>
		static Delegate cb_closeAllConnections;
		#pragma warning disable 0169
		/// <summary>
		/// Reached through the connector name in the Register attribute of CloseAllConnections, not
		/// by any direct call in this file.
		/// </summary>
		static Delegate GetCloseAllConnectionsHandler ()
		{
			if (cb_closeAllConnections == null)
				cb_closeAllConnections = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CloseAllConnections);
			return cb_closeAllConnections;
		}

		/// <summary>
		/// Entry point when Java invokes closeAllConnections on an object bound to a managed
		/// subclass: it finds the managed wrapper for native__this and calls the C# method, so a
		/// subclass override runs.
		/// </summary>
		static void n_CloseAllConnections (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the Java caller; the lookup does not
			// delete it.
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CloseAllConnections ();
		}
		#pragma warning restore 0169

		static IntPtr id_closeAllConnections;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='closeAllConnections' and count(parameter)=0]"
		[Register ("closeAllConnections", "()V", "GetCloseAllConnectionsHandler")]
		public virtual unsafe void CloseAllConnections ()
		{
			// Only the virtual-call ID is cached; the non-virtual branch below looks its ID up
			// against ThresholdClass on every call.
			if (id_closeAllConnections == IntPtr.Zero)
				id_closeAllConnections = JNIEnv.GetMethodID (class_ref, "closeAllConnections", "()V");
			// Worked case: a subclass overrides CloseAllConnections and calls base. Its type
			// differs from ThresholdType, so the base call uses CallNonvirtualVoidMethod and runs
			// the Java implementation in NanoHTTPD. A virtual call would land in the Java
			// subclass, which would call n_CloseAllConnections and the C# override again,
			// recursing without end.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_closeAllConnections);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeAllConnections", "()V"));
		}

		/// <summary>
		/// Delegate cache for Java calls into DecodeParameters(string), paired with the handler and
		/// callback below.
		/// </summary>
		static Delegate cb_decodeParameters_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetDecodeParameters_Ljava_lang_String_Handler ()
		{
			if (cb_decodeParameters_Ljava_lang_String_ == null)
				cb_decodeParameters_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecodeParameters_Ljava_lang_String_);
			return cb_decodeParameters_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java argument to a C# string, runs DecodeParameters(string) on the managed
		/// object, and turns the resulting dictionary into a new local reference that becomes the
		/// Java return value.
		/// </summary>
		static IntPtr n_DecodeParameters_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Read without taking ownership, so the Java caller's reference stays valid.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (__this.DecodeParameters (p0));
		}
		#pragma warning restore 0169

		static IntPtr id_decodeParameters_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='decodeParameters' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("decodeParameters", "(Ljava/lang/String;)Ljava/util/Map;", "GetDecodeParameters_Ljava_lang_String_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> DecodeParameters (string p0)
		{
			// The signature must match the Java method exactly, including the Map return type, or
			// the ID lookup fails.
			if (id_decodeParameters_Ljava_lang_String_ == IntPtr.Zero)
				id_decodeParameters_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "decodeParameters", "(Ljava/lang/String;)Ljava/util/Map;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> __ret;
			// TransferLocalRef lets the JavaDictionary wrapper take over the returned map
			// reference, so only the argument reference needs an explicit delete below.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_decodeParameters_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decodeParameters", "(Ljava/lang/String;)Ljava/util/Map;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Deleted after the Java call has returned, because Java reads the string during the
			// call.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_decodeParameters_Ljava_util_Map_;
		#pragma warning disable 0169
		static Delegate GetDecodeParameters_Ljava_util_Map_Handler ()
		{
			if (cb_decodeParameters_Ljava_util_Map_ == null)
				cb_decodeParameters_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecodeParameters_Ljava_util_Map_);
			return cb_decodeParameters_Ljava_util_Map_;
		}

		/// <summary>
		/// Java passes a Map of String to String; it is wrapped as an IDictionary without taking
		/// ownership and handed to the managed override, and the resulting map of string lists goes
		/// back to Java as a new local reference.
		/// </summary>
		static IntPtr n_DecodeParameters_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (__this.DecodeParameters (p0));
		}
		#pragma warning restore 0169

		static IntPtr id_decodeParameters_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='decodeParameters' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("decodeParameters", "(Ljava/util/Map;)Ljava/util/Map;", "GetDecodeParameters_Ljava_util_Map_Handler")]
		protected virtual unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> DecodeParameters (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			if (id_decodeParameters_Ljava_util_Map_ == IntPtr.Zero)
				id_decodeParameters_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "decodeParameters", "(Ljava/util/Map;)Ljava/util/Map;");
			// The argument dictionary becomes a local reference owned by this method for the
			// length of the call and is released afterwards.
			IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
			global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_decodeParameters_Ljava_util_Map_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decodeParameters", "(Ljava/util/Map;)Ljava/util/Map;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_decodePercent_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetDecodePercent_Ljava_lang_String_Handler ()
		{
			if (cb_decodePercent_Ljava_lang_String_ == null)
				cb_decodePercent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_DecodePercent_Ljava_lang_String_);
			return cb_decodePercent_Ljava_lang_String_;
		}

		/// <summary>
		/// Callback for Java calls to decodePercent: the string is read without ownership, the
		/// managed DecodePercent runs, and its result returns to Java as a new local string
		/// reference.
		/// </summary>
		static IntPtr n_DecodePercent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DecodePercent (p0));
		}
		#pragma warning restore 0169

		static IntPtr id_decodePercent_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='decodePercent' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("decodePercent", "(Ljava/lang/String;)Ljava/lang/String;", "GetDecodePercent_Ljava_lang_String_Handler")]
		protected virtual unsafe string DecodePercent (string p0)
		{
			if (id_decodePercent_Ljava_lang_String_ == IntPtr.Zero)
				id_decodePercent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "decodePercent", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret;
			// GetString with TransferLocalRef also releases the returned string reference, so only
			// native_p0 is deleted explicitly.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_decodePercent_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "decodePercent", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_registerConnection_Ljava_net_Socket_;
		#pragma warning disable 0169
		static Delegate GetRegisterConnection_Ljava_net_Socket_Handler ()
		{
			if (cb_registerConnection_Ljava_net_Socket_ == null)
				cb_registerConnection_Ljava_net_Socket_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterConnection_Ljava_net_Socket_);
			return cb_registerConnection_Ljava_net_Socket_;
		}

		/// <summary>
		/// Callback for registerConnection: the incoming reference is wrapped as a Java.Net.Socket
		/// without taking ownership and passed to the managed RegisterConnection, so a subclass
		/// override sees each registered socket.
		/// </summary>
		static void n_RegisterConnection_Ljava_net_Socket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.Socket p0 = global::Java.Lang.Object.GetObject<global::Java.Net.Socket> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterConnection (p0);
		}
		#pragma warning restore 0169

		static IntPtr id_registerConnection_Ljava_net_Socket_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='registerConnection' and count(parameter)=1 and parameter[1][@type='java.net.Socket']]"
		[Register ("registerConnection", "(Ljava/net/Socket;)V", "GetRegisterConnection_Ljava_net_Socket_Handler")]
		public virtual unsafe void RegisterConnection (global::Java.Net.Socket p0)
		{
			if (id_registerConnection_Ljava_net_Socket_ == IntPtr.Zero)
				id_registerConnection_Ljava_net_Socket_ = JNIEnv.GetMethodID (class_ref, "registerConnection", "(Ljava/net/Socket;)V");
			// The Socket goes across as its own handle inside the JValue, so no local reference is
			// created here and none needs deleting.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_registerConnection_Ljava_net_Socket_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerConnection", "(Ljava/net/Socket;)V"), new JValue (p0));
		}

		static Delegate cb_serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_;
		#pragma warning disable 0169
		static Delegate GetServe_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_Handler ()
		{
			if (cb_serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_ == null)
				cb_serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_);
			return cb_serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_;
		}

		/// <summary>
		/// Callback for serve(IHTTPSession): wraps the session, calls the managed Serve, and hands
		/// the Response back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession p0 = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Serve (p0));
		}
		#pragma warning restore 0169

		static IntPtr id_serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='serve' and count(parameter)=1 and parameter[1][@type='com.pelteno.nanohttpdserver.NanoHTTPD.IHTTPSession']]"
		[Register ("serve", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$IHTTPSession;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response;", "GetServe_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_Handler")]
		public virtual unsafe global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response Serve (global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.IHTTPSession p0)
		{
			if (id_serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_ == IntPtr.Zero)
				id_serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_ = JNIEnv.GetMethodID (class_ref, "serve", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$IHTTPSession;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response;");
			// GetObject takes over the returned Response reference through TransferLocalRef, so no
			// separate delete is needed here.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (JNIEnv.CallObjectMethod  (Handle, id_serve_Lcom_pelteno_nanohttpdserver_NanoHTTPD_IHTTPSession_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serve", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$IHTTPSession;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_;
		#pragma warning disable 0169
		static Delegate GetServe_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_Handler ()
		{
			if (cb_serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ == null)
				cb_serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_);
			return cb_serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_;
		}

		/// <summary>
		/// Callback for the five-argument serve: the three maps are wrapped without taking
		/// ownership, the Method argument is looked up as a Java object wrapper, and the managed
		/// Response is returned as a local reference.
		/// </summary>
		static IntPtr n_Serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method p1 = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p2 = JavaDictionary<string, string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p3 = JavaDictionary<string, string>.FromJniHandle (native_p3, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, string> p4 = JavaDictionary<string, string>.FromJniHandle (native_p4, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Serve (p0, p1, p2, p3, p4));
		}
		#pragma warning restore 0169

		static IntPtr id_serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='serve' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.pelteno.nanohttpdserver.NanoHTTPD.Method'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[4][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[5][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("serve", "(Ljava/lang/String;Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;Ljava/util/Map;Ljava/util/Map;Ljava/util/Map;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response;", "GetServe_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_Handler")]
		public virtual unsafe global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response Serve (string p0, global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method p1, global::System.Collections.Generic.IDictionary<string, string> p2, global::System.Collections.Generic.IDictionary<string, string> p3, global::System.Collections.Generic.IDictionary<string, string> p4)
		{
			// The full five-parameter signature is what separates this overload from
			// serve(IHTTPSession) in the lookup.
			if (id_serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
				id_serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "serve", "(Ljava/lang/String;Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;Ljava/util/Map;Ljava/util/Map;Ljava/util/Map;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response;");
			// One string and three maps become local references before the call; p1 needs none
			// because it already wraps a Java object.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JavaDictionary<string, string>.ToLocalJniHandle (p2);
			IntPtr native_p3 = JavaDictionary<string, string>.ToLocalJniHandle (p3);
			IntPtr native_p4 = JavaDictionary<string, string>.ToLocalJniHandle (p4);
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __ret;
			// Same dispatch rule as CloseAllConnections: virtual for an exact NanoHTTPD wrapper,
			// non-virtual against ThresholdClass for subclasses, so a subclass calling base.Serve
			// reaches the Java implementation instead of looping into its own override.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (JNIEnv.CallObjectMethod  (Handle, id_serve_Ljava_lang_String_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Ljava_util_Map_Ljava_util_Map_Ljava_util_Map_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3), new JValue (native_p4)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serve", "(Ljava/lang/String;Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;Ljava/util/Map;Ljava/util/Map;Ljava/util/Map;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response;"), new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3), new JValue (native_p4)), JniHandleOwnership.TransferLocalRef);
			// All four argument references are released only after the Java call returns; deleting
			// one before the call would leave Java reading an invalid reference, while their order
			// among themselves does not matter.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			return __ret;
		}

		static Delegate cb_setAsyncRunner_Lcom_pelteno_nanohttpdserver_NanoHTTPD_AsyncRunner_;
		static IntPtr id_setAsyncRunner_Lcom_pelteno_nanohttpdserver_NanoHTTPD_AsyncRunner_;

		static Delegate cb_setTempFileManagerFactory_Lcom_pelteno_nanohttpdserver_NanoHTTPD_TempFileManagerFactory_;
		static IntPtr id_setTempFileManagerFactory_Lcom_pelteno_nanohttpdserver_NanoHTTPD_TempFileManagerFactory_;

		/// <summary>
		/// Delegate and method ID caches for start, shared by every instance.
		/// </summary>
		static Delegate cb_start;
		static IntPtr id_start;
		#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Lets Java reach a managed Start override; whether the Java start logic then runs depends
		/// on the override calling base.Start.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			// Same lazy ID and two-way dispatch as CloseAllConnections; the non-virtual ID is
			// looked up again on each call.
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_start);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
		}

		static Delegate cb_stop;
		static IntPtr id_stop;
		#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Java-to-managed path for stop, built the same way as n_Start.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stop);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
		}

		static Delegate cb_unRegisterConnection_Ljava_net_Socket_;
		static IntPtr id_unRegisterConnection_Ljava_net_Socket_;
		#pragma warning disable 0169
		static Delegate GetUnRegisterConnection_Ljava_net_Socket_Handler ()
		{
			if (cb_unRegisterConnection_Ljava_net_Socket_ == null)
				cb_unRegisterConnection_Ljava_net_Socket_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnRegisterConnection_Ljava_net_Socket_);
			return cb_unRegisterConnection_Ljava_net_Socket_;
		}

		/// <summary>
		/// Counterpart of n_RegisterConnection: the Socket is wrapped without ownership and handed
		/// to the managed UnRegisterConnection.
		/// </summary>
		static void n_UnRegisterConnection_Ljava_net_Socket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.Socket p0 = global::Java.Lang.Object.GetObject<global::Java.Net.Socket> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnRegisterConnection (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='unRegisterConnection' and count(parameter)=1 and parameter[1][@type='java.net.Socket']]"
		[Register ("unRegisterConnection", "(Ljava/net/Socket;)V", "GetUnRegisterConnection_Ljava_net_Socket_Handler")]
		public virtual unsafe void UnRegisterConnection (global::Java.Net.Socket p0)
		{
			// As in RegisterConnection, the Socket travels as its own handle, so there is no local
			// reference to clean up.
			if (id_unRegisterConnection_Ljava_net_Socket_ == IntPtr.Zero)
				id_unRegisterConnection_Ljava_net_Socket_ = JNIEnv.GetMethodID (class_ref, "unRegisterConnection", "(Ljava/net/Socket;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_unRegisterConnection_Ljava_net_Socket_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unRegisterConnection", "(Ljava/net/Socket;)V"), new JValue (p0));
		}

		/// <summary>
		/// Cached method ID for wasStarted; the property is not virtual in C#, so its getter always
		/// calls the Java method virtually.
		/// </summary>
		static IntPtr id_wasStarted;
		public bool WasStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/method[@name='wasStarted' and count(parameter)=0]"
			[Register ("wasStarted", "()Z", "GetWasStartedHandler")]
			get {
				if (id_wasStarted == IntPtr.Zero)
					id_wasStarted = JNIEnv.GetMethodID (class_ref, "wasStarted", "()Z");
				// Read from Java on every access, so the value follows the Java object's current
				// state rather than a managed copy.
				return JNIEnv.CallBooleanMethod  (Handle, id_wasStarted);
			}
		}

	}
}
