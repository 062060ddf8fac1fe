/*
 * Exposes the Java NanoHTTPD.Response class and its nested Status enum to C#, forwarding each
 * member across JNI to the Java object held in Handle. A call from C# looks up a JNI method ID
 * once and caches it in a static field. It then turns the arguments into local JNI references,
 * invokes the Java method and releases those references. Calls the other way, from Java into a
 * managed subclass that overrides a member, enter through the static n_ functions, which Java
 * reaches via the Get...Handler delegates named in each Register attribute. Strings, streams and
 * Java objects are converted at every crossing, and each returned local reference is handed to the
 * wrapper that receives it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Java.Net;
using Java.Util;

namespace Com.Pelteno.Nanohttpdserver
{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']"
		public abstract partial class NanoHTTPD : global::Java.Lang.Object {

			// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']"
			public partial class Response : global::Java.Lang.Object {

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']/constructor[@name='NanoHTTPD.Response' and count(parameter)=3 and parameter[1][@type='NanoHTTPD.Response.Status'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.io.InputStream']]"
				[Register (".ctor", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/io/InputStream;)V", "")]
				public unsafe Response (global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status p0, string? p1, global::System.IO.Stream? p2)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// The base constructor ran with IntPtr.Zero, so a non-zero Handle here means a
					// Java peer was attached before this body ran; creating another Java instance
					// would leave this wrapper bound to the wrong object.
					if (Handle != IntPtr.Zero)
						return;

					// The string becomes a local JNI reference that the Java constructor reads;
					// the finally block below releases it whatever happens.
					IntPtr native_p1 = JNIEnv.NewString (p1);
					// The .NET Stream is wrapped so Java sees it as a java.io.InputStream, also as
					// a local reference released in the finally block.
					IntPtr native_p2 = InputStreamAdapter.ToLocalJniHandle (p2);
					try {

						// A managed subclass needs an instance of its own Java class, so that Java
						// calls to overridden members reach the n_ callbacks; passing GetType()
						// creates that class instead of the plain Response class.
						if (GetType () != typeof (Response)) {
							// TransferLocalRef hands the new object's local reference to this
							// wrapper, which takes over managing it.
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/io/InputStream;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
									JniHandleOwnership.TransferLocalRef);
							// Creation is split in two: the handle is stored before
							// FinishCreateInstance runs the Java constructor, so any callback the
							// constructor makes into managed code already finds this peer.
							JNIEnv.FinishCreateInstance (Handle, "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/io/InputStream;)V", new JValue (p0), new JValue (native_p1), new JValue (native_p2));
							// Returning skips the path below, which would construct a second,
							// plain Response object.
							return;
						}

						// The constructor ID is looked up on first use and kept in a static field
						// shared by every instance.
						if (id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_io_InputStream_ == IntPtr.Zero)
							id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/io/InputStream;)V");
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_io_InputStream_, new JValue (p0), new JValue (native_p1), new JValue (native_p2)),
								JniHandleOwnership.TransferLocalRef);
						// Same two-step construction as the subclass path, but against the cached
						// class reference and constructor ID.
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_io_InputStream_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
					} finally {
						// Runs on every exit, including an exception from the Java constructor, so
						// neither argument reference outlives the call.
						JNIEnv.DeleteLocalRef (native_p1);
						JNIEnv.DeleteLocalRef (native_p2);
					}
				}

				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']/constructor[@name='NanoHTTPD.Response' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register (".ctor", "(Ljava/lang/String;)V", "")]
				public unsafe Response (string? p0)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// Same guard as the three-argument constructor: a peer already attached means
					// no new Java object is made.
					if (Handle != IntPtr.Zero)
						return;

					// This constructor follows the same steps as the one above but carries only
					// one string argument.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					try {

						// Subclasses get their own Java class instance, as in the three-argument
						// constructor.
						if (GetType () != typeof (Response)) {
							SetHandle (
									JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_p0)),
									JniHandleOwnership.TransferLocalRef);
							JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", new JValue (native_p0));
							return;
						}

						if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
							id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
						SetHandle (
								JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0)),
								JniHandleOwnership.TransferLocalRef);
						// The handle was stored by SetHandle just above, so the Java constructor
						// runs against this wrapper's object.
						JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0));
					} finally {
						// Releases the argument string on success and on failure alike.
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}

#pragma warning disable 0169
				/// <summary>
				/// Creates the delegate that the getData Register attribute names only on first
				/// request, then returns the same cached instance every time.
				/// </summary>
				static Delegate GetGetDataHandler ()
				{
					if (cb_getData == null)
						cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
					return cb_getData;
				}

				/// <summary>
				/// Entry point when Java calls getData on an object whose managed subclass
				/// overrides Data. DoNotTransfer is used because Java still owns native__this. The
				/// result is returned as a new local reference for Java to take.
				/// </summary>
				static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// The property is read through C#, so an override of Data in the subclass
					// supplies the value.
					return InputStreamAdapter.ToLocalJniHandle (__this.Data);
				}
#pragma warning restore 0169

#pragma warning disable 0169
				/// <summary>
				/// Lazily builds and caches the delegate for setData, in the same way as the
				/// getter's handler.
				/// </summary>
				static Delegate GetSetData_Ljava_io_InputStream_Handler ()
				{
					if (cb_setData_Ljava_io_InputStream_ == null)
						cb_setData_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_Ljava_io_InputStream_);
					return cb_setData_Ljava_io_InputStream_;
				}

				/// <summary>
				/// Java hands the stream in without transferring ownership, so it is wrapped with
				/// DoNotTransfer and Java stays responsible for that reference.
				/// </summary>
				static void n_SetData_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					global::System.IO.Stream? p0 = InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
					// Assigning through the property lets a managed override receive the value.
					__this.Data = p0;
				}
#pragma warning restore 0169

				/// <summary>
				/// Reading and writing both go to Java's getData and setData, so the value lives
				/// only on the Java object and nothing is stored in C#.
				/// </summary>
				public virtual unsafe global::System.IO.Stream? Data {
					[Register ("getData", "()Ljava/io/InputStream;", "GetGetDataHandler")]
					get {
						if (id_getData == IntPtr.Zero)
							id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/io/InputStream;");
						// When the runtime type is the bound type, a normal virtual call is made.
						// For a managed subclass the call is non-virtual against ThresholdClass,
						// so Java runs its own implementation instead of dispatching back into the
						// managed override, which would recurse. The same rule applies to every
						// member below.
						if (GetType () == ThresholdType)
							return Android.Runtime.InputStreamInvoker.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
						else
							return Android.Runtime.InputStreamInvoker.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Ljava/io/InputStream;")), JniHandleOwnership.TransferLocalRef);
					}
					// The Register attribute links setData to the handler that lets Java call a
					// managed override.
					[Register ("setData", "(Ljava/io/InputStream;)V", "GetSetData_Ljava_io_InputStream_Handler")]
					set {
						if (id_setData_Ljava_io_InputStream_ == IntPtr.Zero)
							id_setData_Ljava_io_InputStream_ = JNIEnv.GetMethodID (class_ref, "setData", "(Ljava/io/InputStream;)V");
						// The stream is wrapped as a Java InputStream local reference for the
						// duration of the call.
						IntPtr native_value = Android.Runtime.InputStreamAdapter.ToLocalJniHandle (value);
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setData_Ljava_io_InputStream_, new JValue (native_value));
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setData", "(Ljava/io/InputStream;)V"), new JValue (native_value));
						// Deleting the local reference does not affect a reference Java may have
						// stored in a field during setData.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

#pragma warning disable 0169
				/// <summary>
				/// Caches the getMimeType delegate on first request.
				/// </summary>
				static Delegate GetGetMimeTypeHandler ()
				{
					if (cb_getMimeType == null)
						cb_getMimeType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMimeType);
					return cb_getMimeType;
				}

				/// <summary>
				/// Entry point when Java calls getMimeType on an object whose managed subclass
				/// overrides MimeType.
				/// </summary>
				static IntPtr n_GetMimeType (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// NewString creates a Java copy of the managed string whose local reference is
					// returned to Java.
					return JNIEnv.NewString (__this.MimeType);
				}
#pragma warning restore 0169

#pragma warning disable 0169
				static Delegate GetSetMimeType_Ljava_lang_String_Handler ()
				{
					if (cb_setMimeType_Ljava_lang_String_ == null)
						cb_setMimeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMimeType_Ljava_lang_String_);
					return cb_setMimeType_Ljava_lang_String_;
				}

				/// <summary>
				/// Java passes the new MIME type as a string reference it still owns.
				/// </summary>
				static void n_SetMimeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// GetString copies the characters into a managed string; DoNotTransfer leaves
					// releasing the reference to Java.
					string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.MimeType = p0;
				}
#pragma warning restore 0169

				/// <summary>
				/// Stored only on the Java side through getMimeType and setMimeType, with the same
				/// dispatch rule as Data.
				/// </summary>
				public virtual unsafe string? MimeType {
					[Register ("getMimeType", "()Ljava/lang/String;", "GetGetMimeTypeHandler")]
					get {
						if (id_getMimeType == IntPtr.Zero)
							id_getMimeType = JNIEnv.GetMethodID (class_ref, "getMimeType", "()Ljava/lang/String;");
						if (GetType () == ThresholdType)
							return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMimeType), JniHandleOwnership.TransferLocalRef);
						else
							return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMimeType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
					}
					[Register ("setMimeType", "(Ljava/lang/String;)V", "GetSetMimeType_Ljava_lang_String_Handler")]
					set {
						if (id_setMimeType_Ljava_lang_String_ == IntPtr.Zero)
							id_setMimeType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMimeType", "(Ljava/lang/String;)V");
						// The value is copied into a fresh Java string that exists only for this
						// call.
						IntPtr native_value = JNIEnv.NewString (value);
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setMimeType_Ljava_lang_String_, new JValue (native_value));
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMimeType", "(Ljava/lang/String;)V"), new JValue (native_value));
						// The string reference is freed straight after the call; Java keeps its
						// own reference if it stored the string.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

#pragma warning disable 0169
				/// <summary>
				/// Caches the getRequestMethod delegate on first request.
				/// </summary>
				static Delegate GetGetRequestMethodHandler ()
				{
					if (cb_getRequestMethod == null)
						cb_getRequestMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestMethod);
					return cb_getRequestMethod;
				}

				/// <summary>
				/// Entry point when Java calls getRequestMethod on an object whose managed subclass
				/// overrides RequestMethod.
				/// </summary>
				static IntPtr n_GetRequestMethod (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// ToLocalJniHandle gives Java its own local reference to the Java object
					// behind the managed Method wrapper.
					return JNIEnv.ToLocalJniHandle (__this.RequestMethod);
				}
#pragma warning restore 0169

#pragma warning disable 0169
				/// <summary>
				/// Caches the setRequestMethod delegate on first request.
				/// </summary>
				static Delegate GetSetRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Handler ()
				{
					if (cb_setRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_ == null)
						cb_setRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_);
					return cb_setRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_;
				}

				static void n_SetRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// GetObject maps the Java Method object to its managed wrapper without taking
					// ownership of Java's reference.
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method? p0 = Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.RequestMethod = p0;
				}
#pragma warning restore 0169

				/// <summary>
				/// Reads and writes Java's getRequestMethod and setRequestMethod, with the same
				/// dispatch rule as Data.
				/// </summary>
				public virtual unsafe global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method? RequestMethod {
					[Register ("getRequestMethod", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;", "GetGetRequestMethodHandler")]
					get {
						if (id_getRequestMethod == IntPtr.Zero)
							id_getRequestMethod = JNIEnv.GetMethodID (class_ref, "getRequestMethod", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;");
						if (GetType () == ThresholdType)
							return Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.CallObjectMethod (Handle, id_getRequestMethod), JniHandleOwnership.TransferLocalRef);
						else
							return Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRequestMethod", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;")), JniHandleOwnership.TransferLocalRef);
					}
					[Register ("setRequestMethod", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;)V", "GetSetRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_Handler")]
					set {
						if (id_setRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_ == IntPtr.Zero)
							id_setRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_ = JNIEnv.GetMethodID (class_ref, "setRequestMethod", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;)V");
						// The Method wrapper is passed by its existing handle, so no local
						// reference is created and none needs deleting, unlike the string and
						// stream setters.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setRequestMethod_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Method_, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRequestMethod", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;)V"), new JValue (value));
					}
				}

#pragma warning disable 0169
				/// <summary>
				/// Caches the addHeader delegate on first request.
				/// </summary>
				static Delegate GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler ()
				{
					if (cb_addHeader_Ljava_lang_String_Ljava_lang_String_ == null)
						cb_addHeader_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddHeader_Ljava_lang_String_Ljava_lang_String_);
					return cb_addHeader_Ljava_lang_String_Ljava_lang_String_;
				}

				/// <summary>
				/// Entry point when Java calls addHeader on an object whose managed subclass
				/// overrides AddHeader.
				/// </summary>
				static void n_AddHeader_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// Both header strings are copied into managed strings; Java keeps ownership of
					// the original references.
					string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
					string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
					// Calling through the virtual method lets a managed override handle the
					// header.
					__this.AddHeader (p0, p1);
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']/method[@name='addHeader' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
				[Register ("addHeader", "(Ljava/lang/String;Ljava/lang/String;)V", "GetAddHeader_Ljava_lang_String_Ljava_lang_String_Handler")]
				public virtual unsafe void AddHeader (string? p0, string? p1)
				{
					// Forwards a header name and value pair to Java's addHeader, resolving the
					// method ID once.
					if (id_addHeader_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
						id_addHeader_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addHeader", "(Ljava/lang/String;Ljava/lang/String;)V");
					// Each argument becomes its own Java string for the duration of the call.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					IntPtr native_p1 = JNIEnv.NewString (p1);
					// Same dispatch rule as Data: virtual for the bound type, non-virtual toward
					// ThresholdClass for subclasses.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_addHeader_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addHeader", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
					// Both references are released only after the call returns, since Java reads
					// them during addHeader.
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}

#pragma warning disable 0169
				/// <summary>
				/// Caches the getStatus delegate on first request.
				/// </summary>
				static Delegate GetGetStatusHandler ()
				{
					if (cb_getStatus == null)
						cb_getStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStatus);
					return cb_getStatus;
				}

				/// <summary>
				/// Entry point when Java calls getStatus on an object whose managed subclass
				/// overrides GetStatus.
				/// </summary>
				static IntPtr n_GetStatus (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// Java receives a new local reference to the Status enum constant's Java
					// object.
					return JNIEnv.ToLocalJniHandle (__this.GetStatus ());
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']/method[@name='getStatus' and count(parameter)=0]"
				[Register ("getStatus", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;", "GetGetStatusHandler")]
				public virtual unsafe global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status GetStatus ()
				{
					// Asks the Java object for its status and wraps the returned enum constant.
					if (id_getStatus == IntPtr.Zero)
						id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
					// The null-forgiving ! only silences the nullable warning for the non-nullable
					// return type; it performs no runtime check.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.CallObjectMethod (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef)!;
					else
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStatus", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;")), JniHandleOwnership.TransferLocalRef)!;
				}

#pragma warning disable 0169
				/// <summary>
				/// Caches the setChunkedTransfer delegate on first request.
				/// </summary>
				static Delegate GetSetChunkedTransfer_ZHandler ()
				{
					if (cb_setChunkedTransfer_Z == null)
						cb_setChunkedTransfer_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetChunkedTransfer_Z);
					return cb_setChunkedTransfer_Z;
				}

				/// <summary>
				/// The boolean arrives as a plain value, so there is no reference to convert or
				/// release.
				/// </summary>
				static void n_SetChunkedTransfer_Z (IntPtr jnienv, IntPtr native__this, bool p0)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// Calling through the virtual method lets a managed override see the flag.
					__this.SetChunkedTransfer (p0);
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']/method[@name='setChunkedTransfer' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setChunkedTransfer", "(Z)V", "GetSetChunkedTransfer_ZHandler")]
				public virtual unsafe void SetChunkedTransfer (bool p0)
				{
					// Forwards the flag to Java's setChunkedTransfer; a bool needs no JNI
					// reference, so nothing is deleted afterwards.
					if (id_setChunkedTransfer_Z == IntPtr.Zero)
						id_setChunkedTransfer_Z = JNIEnv.GetMethodID (class_ref, "setChunkedTransfer", "(Z)V");
					// Same dispatch rule as Data.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setChunkedTransfer_Z, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChunkedTransfer", "(Z)V"), new JValue (p0));
				}

#pragma warning disable 0169
				/// <summary>
				/// Caches the setStatus delegate on first request.
				/// </summary>
				static Delegate GetSetStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Handler ()
				{
					if (cb_setStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_ == null)
						cb_setStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_);
					return cb_setStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_;
				}

				/// <summary>
				/// Entry point when Java calls setStatus on an object whose managed subclass
				/// overrides SetStatus.
				/// </summary>
				static void n_SetStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response __this = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// GetObject maps the Java enum constant to its managed Status wrapper, leaving
					// ownership of the reference with Java.
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status? p0 = Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (native_p0, JniHandleOwnership.DoNotTransfer);
					__this.SetStatus (p0);
				}
#pragma warning restore 0169

				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']/method[@name='setStatus' and count(parameter)=1 and parameter[1][@type='NanoHTTPD.Response.Status']]"
				[Register ("setStatus", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;)V", "GetSetStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Handler")]
				public virtual unsafe void SetStatus (global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status p0)
				{
					// Sends a Status constant to Java's setStatus, resolving the method ID once.
					if (id_setStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_ == IntPtr.Zero)
						id_setStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_ = JNIEnv.GetMethodID (class_ref, "setStatus", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;)V");
					// Status is a Java object, so, like RequestMethod, it travels by its existing
					// handle and leaves no local reference to release.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setStatus_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_, new JValue (p0));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStatus", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;)V"), new JValue (p0));
				}

				// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']/nested-class[@name='Status']"
				[global::Android.Runtime.Register ("com/pelteno/nanohttpdserver/NanoHTTPD$Response$Status", DoNotGenerateAcw=true)]
				public sealed partial class Status : global::Java.Lang.Enum {

					/// <summary>
					/// One cached static field ID per enum constant, fourteen in all, each zero
					/// until first looked up, as Accepted does below.
					/// </summary>
					static IntPtr ACCEPTED_jfieldId;
					static IntPtr BAD_REQUEST_jfieldId;
					static IntPtr CREATED_jfieldId;
					static IntPtr FORBIDDEN_jfieldId;
					static IntPtr INTERNAL_ERROR_jfieldId;
					static IntPtr METHOD_NOT_ALLOWED_jfieldId;
					static IntPtr NOT_FOUND_jfieldId;
					static IntPtr NOT_MODIFIED_jfieldId;
					static IntPtr NO_CONTENT_jfieldId;
					static IntPtr OK_jfieldId;
					static IntPtr PARTIAL_CONTENT_jfieldId;
					static IntPtr RANGE_NOT_SATISFIABLE_jfieldId;
					static IntPtr REDIRECT_jfieldId;
					static IntPtr UNAUTHORIZED_jfieldId;

					// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD']/nested-class[@name='Response']/nested-class[@name='Status']/field[@name='ACCEPTED']"
					[Register ("ACCEPTED")]
					public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status? Accepted {
						// Each read fetches the constant from Java's static field rather than from
						// a managed copy.
						get {
							// The field ID is resolved once against class_ref and reused on every
							// later read.
							if (ACCEPTED_jfieldId == IntPtr.Zero)
								ACCEPTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACCEPTED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
							// GetStatic returns a local reference that TransferLocalRef hands to
							// GetObject, which yields the managed wrapper for that constant.
							return Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, ACCEPTED_jfieldId), JniHandleOwnership.TransferLocalRef);
						}
						private set {
							if (ACCEPTED_jfieldId == IntPtr.Zero)
								ACCEPTED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ACCEPTED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
							// Private: the Java field is a final enum constant, which no caller may
							// replace.
							IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
							// The value is written into Java's static field through its temporary
							// local reference.
							JNIEnv.SetStaticField (class_ref, ACCEPTED_jfieldId, native_value);
							// The temporary reference made for the write is released once the
							// field holds the value.
							JNIEnv.DeleteLocalRef (native_value);
						}
					}

					internal static IntPtr java_class_handle;

					/// <summary>
					/// Cached method IDs for the enum's Java methods, each zero until its first
					/// lookup.
					/// </summary>
					static IntPtr id_getDescription;
					static IntPtr id_getRequestStatus;
					static IntPtr id_valueOf_Ljava_lang_String_;
					static IntPtr id_values;
				}
			}
		}
}
