/*
 * Exposes a Java enum of response statuses and a Java exception type that carries one of those
 * statuses to C#, with every member forwarding to the JVM through JNIEnv. Each member resolves its
 * JNI field or method ID on first use and keeps it in a static, so later calls skip the lookup.
 * Both types get their class handle through class_ref, which every lookup and call needs first.
 * Java references that come back are wrapped as managed peers or strings, and temporary local
 * references made for arguments are deleted after the call.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Com.Pelteno.Nanohttpdserver {
	public abstract partial class NanoHTTPD : global::Java.Lang.Object {


		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response']"
		public partial class Response : global::Java.Lang.Object {


			// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']"
			public sealed partial class Status : global::Java.Lang.Enum {


				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='BAD_REQUEST']"
				[Register ("BAD_REQUEST")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status BadRequest {
					get {
						// A zero ID means the field has not been looked up yet; once
						// GetStaticFieldID fills it in, the getter and setter share it and no
						// further lookup is done.
						if (BAD_REQUEST_jfieldId == IntPtr.Zero)
							BAD_REQUEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BAD_REQUEST", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						// The static field is read fresh on every access.
						// TransferLocalRef makes the wrapper own the returned local reference,
						// which keeps the JNI local table from growing on repeated reads.
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, BAD_REQUEST_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (BAD_REQUEST_jfieldId == IntPtr.Zero)
							BAD_REQUEST_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BAD_REQUEST", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						// Private: the Java field is a final enum constant, which no caller may
						// replace. The managed value is turned into a temporary local handle;
						// setting null stores a Java null.
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						// The Java field now holds its own reference to the object, so the local
						// handle is no longer needed after this call.
						JNIEnv.SetStaticField (class_ref, BAD_REQUEST_jfieldId, native_value);
						// This deletion must come after SetStaticField; deleting first would pass
						// a dead handle to the JVM.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='CREATED']"
				[Register ("CREATED")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status Created {
					// The descriptor string uses JNI form, with '$' joining the nested class names
					// and a trailing ';'; if it does not match the Java declaration exactly,
					// GetStaticFieldID cannot resolve the field.
					get {
						if (CREATED_jfieldId == IntPtr.Zero)
							CREATED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						// GetObject maps the returned Java reference to a managed Status wrapper,
						// building one through the internal (IntPtr, JniHandleOwnership)
						// constructor when it needs a new peer.
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, CREATED_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (CREATED_jfieldId == IntPtr.Zero)
							CREATED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CREATED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						// ToLocalJniHandle turns the managed wrapper back into a JNI handle that
						// SetStaticField can accept.
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, CREATED_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='FORBIDDEN']"
				[Register ("FORBIDDEN")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status Forbidden {
					// Same pattern as BadRequest with the field name "FORBIDDEN"; the string
					// passed to GetStaticFieldID is the Java constant name, not the C# property
					// name.
					get {
						if (FORBIDDEN_jfieldId == IntPtr.Zero)
							FORBIDDEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORBIDDEN", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						// class_ref is evaluated again on every access, but FindClass returns the
						// cached class handle after the first lookup.
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, FORBIDDEN_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (FORBIDDEN_jfieldId == IntPtr.Zero)
							FORBIDDEN_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FORBIDDEN", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, FORBIDDEN_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='INTERNAL_ERROR']"
				[Register ("INTERNAL_ERROR")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status InternalError {
					// The getter and setter check the same INTERNAL_ERROR_jfieldId, so whichever
					// runs first performs the lookup for both.
					get {
						if (INTERNAL_ERROR_jfieldId == IntPtr.Zero)
							INTERNAL_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL_ERROR", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, INTERNAL_ERROR_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (INTERNAL_ERROR_jfieldId == IntPtr.Zero)
							INTERNAL_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "INTERNAL_ERROR", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						// The local handle lives only for the SetStaticField call and is released
						// on the next line.
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, INTERNAL_ERROR_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='METHOD_NOT_ALLOWED']"
				[Register ("METHOD_NOT_ALLOWED")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status MethodNotAllowed {
					// Reads the "METHOD_NOT_ALLOWED" constant; the descriptor names the field's
					// type, which here is this same enum class.
					get {
						if (METHOD_NOT_ALLOWED_jfieldId == IntPtr.Zero)
							METHOD_NOT_ALLOWED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "METHOD_NOT_ALLOWED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						// TransferLocalRef hands the JNI local reference to GetObject, so this
						// getter keeps nothing open after it returns.
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, METHOD_NOT_ALLOWED_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (METHOD_NOT_ALLOWED_jfieldId == IntPtr.Zero)
							METHOD_NOT_ALLOWED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "METHOD_NOT_ALLOWED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, METHOD_NOT_ALLOWED_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='NOT_FOUND']"
				[Register ("NOT_FOUND")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status NotFound {
					// For example, NotFound.RequestStatus first reads this field, then calls
					// getRequestStatus on the returned constant and returns its int.
					get {
						if (NOT_FOUND_jfieldId == IntPtr.Zero)
							NOT_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_FOUND", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, NOT_FOUND_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					// Same three-step order as the other setters: resolve the ID, convert the
					// value to a local handle, store it and then free the handle.
					private set {
						if (NOT_FOUND_jfieldId == IntPtr.Zero)
							NOT_FOUND_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_FOUND", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, NOT_FOUND_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='NOT_MODIFIED']"
				[Register ("NOT_MODIFIED")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status NotModified {
					// Reads the "NOT_MODIFIED" constant through the shared class_ref and a lazily
					// cached field ID.
					get {
						if (NOT_MODIFIED_jfieldId == IntPtr.Zero)
							NOT_MODIFIED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_MODIFIED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, NOT_MODIFIED_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (NOT_MODIFIED_jfieldId == IntPtr.Zero)
							NOT_MODIFIED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NOT_MODIFIED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, NOT_MODIFIED_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='NO_CONTENT']"
				[Register ("NO_CONTENT")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status NoContent {
					// Reads the "NO_CONTENT" constant; its ID is looked up only when this property
					// is first touched, not when the class is loaded.
					get {
						if (NO_CONTENT_jfieldId == IntPtr.Zero)
							NO_CONTENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_CONTENT", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, NO_CONTENT_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (NO_CONTENT_jfieldId == IntPtr.Zero)
							NO_CONTENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NO_CONTENT", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, NO_CONTENT_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='OK']"
				[Register ("OK")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status Ok {
					// Reads the "OK" constant; the Java name and C# name differ only in case,
					// which is why the Register attribute records the Java spelling.
					get {
						if (OK_jfieldId == IntPtr.Zero)
							OK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OK", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, OK_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (OK_jfieldId == IntPtr.Zero)
							OK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "OK", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, OK_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='PARTIAL_CONTENT']"
				[Register ("PARTIAL_CONTENT")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status PartialContent {
					// Reads the "PARTIAL_CONTENT" constant; the underscore form is the Java field
					// name, and PartialContent is the C# name exposed for it.
					get {
						if (PARTIAL_CONTENT_jfieldId == IntPtr.Zero)
							PARTIAL_CONTENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARTIAL_CONTENT", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, PARTIAL_CONTENT_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (PARTIAL_CONTENT_jfieldId == IntPtr.Zero)
							PARTIAL_CONTENT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PARTIAL_CONTENT", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, PARTIAL_CONTENT_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='RANGE_NOT_SATISFIABLE']"
				[Register ("RANGE_NOT_SATISFIABLE")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status RangeNotSatisfiable {
					// Reads the "RANGE_NOT_SATISFIABLE" constant; its field ID is cached
					// separately from every other constant's ID.
					get {
						if (RANGE_NOT_SATISFIABLE_jfieldId == IntPtr.Zero)
							RANGE_NOT_SATISFIABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RANGE_NOT_SATISFIABLE", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, RANGE_NOT_SATISFIABLE_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (RANGE_NOT_SATISFIABLE_jfieldId == IntPtr.Zero)
							RANGE_NOT_SATISFIABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RANGE_NOT_SATISFIABLE", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, RANGE_NOT_SATISFIABLE_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='REDIRECT']"
				[Register ("REDIRECT")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status Redirect {
					// Reads the "REDIRECT" constant through the same lookup-then-wrap steps as the
					// other status properties.
					get {
						if (REDIRECT_jfieldId == IntPtr.Zero)
							REDIRECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REDIRECT", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, REDIRECT_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (REDIRECT_jfieldId == IntPtr.Zero)
							REDIRECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REDIRECT", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, REDIRECT_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/field[@name='UNAUTHORIZED']"
				[Register ("UNAUTHORIZED")]
				public static global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status Unauthorized {
					// Reads the "UNAUTHORIZED" constant, the last of the status properties in this
					// class.
					get {
						if (UNAUTHORIZED_jfieldId == IntPtr.Zero)
							UNAUTHORIZED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNAUTHORIZED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.GetStaticObjectField (class_ref, UNAUTHORIZED_jfieldId), JniHandleOwnership.TransferLocalRef);
					}
					private set {
						if (UNAUTHORIZED_jfieldId == IntPtr.Zero)
							UNAUTHORIZED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNAUTHORIZED", "Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
						IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
						JNIEnv.SetStaticField (class_ref, UNAUTHORIZED_jfieldId, native_value);
						JNIEnv.DeleteLocalRef (native_value);
					}
				}

				/// <summary>
				/// Every field, method and static call in Status starts from this handle; FindClass
				/// fills java_class_handle on the first call and returns it afterwards.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/pelteno/nanohttpdserver/NanoHTTPD$Response$Status", ref java_class_handle);
					}
				}

				/// <summary>
				/// ThresholdClass and ThresholdType report the Java class and the managed type that
				/// this wrapper binds, for use by the Java.Lang.Object base.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Status); }
				}

				/// <summary>
				/// Wraps an existing Java Status reference; transfer says whether this wrapper
				/// takes over that reference.
				/// </summary>
				internal Status (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/method[@name='getDescription' and count(parameter)=0]"
				public unsafe string Description {
					// The Register attribute ties this getter to the Java getDescription method
					// and its "()Ljava/lang/String;" signature.
					[Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
					get {
						if (id_getDescription == IntPtr.Zero)
							id_getDescription = JNIEnv.GetMethodID (class_ref, "getDescription", "()Ljava/lang/String;");
						// GetString converts the returned Java string to a managed string, and
						// TransferLocalRef releases the local reference during that conversion.
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDescription), JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/method[@name='getRequestStatus' and count(parameter)=0]"
				public unsafe int RequestStatus {
					[Register ("getRequestStatus", "()I", "GetGetRequestStatusHandler")]
					get {
						// Unlike the static constant getters, this uses an instance method ID and
						// calls through Handle, so it needs a constant that is already wrapped.
						if (id_getRequestStatus == IntPtr.Zero)
							id_getRequestStatus = JNIEnv.GetMethodID (class_ref, "getRequestStatus", "()I");
						// An int comes back by value, so there is no JNI reference to release
						// here.
						return JNIEnv.CallIntMethod (Handle, id_getRequestStatus);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("valueOf", "(Ljava/lang/String;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;", "")]
				public static unsafe global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status ValueOf (string p0)
				{
					// The static valueOf method is looked up once and cached in
					// id_valueOf_Ljava_lang_String_.
					if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
						id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
					// The name must be the Java constant name: ValueOf("NOT_FOUND") wraps the same
					// Java constant that NotFound reads, but ValueOf("NotFound") matches nothing.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					// The Java string is passed as a JValue argument, and the result is wrapped
					// with GetObject just as the constant getters do.
					global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status __ret = global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					// The argument string's local reference is no longer needed once the call has
					// returned.
					JNIEnv.DeleteLocalRef (native_p0);
					return __ret;
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.Response.Status']/method[@name='values' and count(parameter)=0]"
				[Register ("values", "()[Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;", "")]
				public static unsafe global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status[] Values ()
				{
					// The static values method is looked up once and reused by every later call.
					if (id_values == IntPtr.Zero)
						id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
					// GetArray turns the returned Java array into a managed Status[] in the Java
					// enum's declaration order, taking ownership of the array's local reference.
					return (global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status));
				}

			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.ResponseException']"
		[global::Android.Runtime.Register ("com/pelteno/nanohttpdserver/NanoHTTPD$ResponseException", DoNotGenerateAcw=true)]
		public sealed class ResponseException : global::Java.Lang.Exception {

			/// <summary>
			/// Holds the cached JNI ID of the two-argument Java constructor; it stays zero until
			/// the first instance is created.
			/// </summary>
			static IntPtr id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.ResponseException']/constructor[@name='NanoHTTPD.ResponseException' and count(parameter)=2 and parameter[1][@type='NanoHTTPD.Response.Status'] and parameter[2][@type='java.lang.String']]"
			[Register (".ctor", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;)V", "")]
			public unsafe ResponseException (global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The base constructor is given IntPtr.Zero, so a non-zero Handle here means a
				// Java object is already bound to this peer and no second one may be created.
				if (Handle != IntPtr.Zero)
					return;

				// The message becomes a Java string here and must stay alive until the Java
				// constructor has run.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (GetType () != typeof (ResponseException)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;)V", new JValue (p0), new JValue (native_p1));
					JNIEnv.DeleteLocalRef (native_p1);
					return;
				}

				// "<init>" is the JVM name for constructors; the descriptor picks the overload
				// that takes a Status and a String, with a void return.
				if (id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;)V");
				// StartCreateInstance makes the Java object, and SetHandle binds it to this peer
				// before the constructor runs, with TransferLocalRef letting the peer take over
				// the local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor with the same two arguments, in
				// the order the descriptor lists them.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
				// The Java object now has the message, so the temporary string reference is freed.
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Holds the cached ID of the three-argument constructor, which is kept apart from the
			/// two-argument one because the descriptors differ.
			/// </summary>
			static IntPtr id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_Exception_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.ResponseException']/constructor[@name='NanoHTTPD.ResponseException' and count(parameter)=3 and parameter[1][@type='NanoHTTPD.Response.Status'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Exception']]"
			[Register (".ctor", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/lang/Exception;)V", "")]
			public unsafe ResponseException (global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status p0, string p1, global::Java.Lang.Exception p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in the two-argument constructor, a peer that already has a Java object
				// returns at once.
				if (Handle != IntPtr.Zero)
					return;

				// Only the message needs converting; the Status and the Java exception are already
				// Java objects, so JValue wraps their existing handles.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (GetType () != typeof (ResponseException)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/lang/Exception;)V", new JValue (p0), new JValue (native_p1), new JValue (p2)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/lang/Exception;)V", new JValue (p0), new JValue (native_p1), new JValue (p2));
					JNIEnv.DeleteLocalRef (native_p1);
					return;
				}

				// This descriptor adds a java.lang.Exception parameter after the message, so it
				// resolves to a different constructor than the two-argument form.
				if (id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_Exception_ == IntPtr.Zero)
					id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;Ljava/lang/String;Ljava/lang/Exception;)V");
				// The three arguments go in Status, String, Exception order, which must match the
				// descriptor exactly.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_Exception_, new JValue (p0), new JValue (native_p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only after the handle is set, as in the two-argument
				// path.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_pelteno_nanohttpdserver_NanoHTTPD_Response_Status_Ljava_lang_String_Ljava_lang_Exception_, new JValue (p0), new JValue (native_p1), new JValue (p2));
				// The message's local reference is released last, after both creation steps have
				// used it.
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Holds the cached ID of getStatus, filled in on the first read of Status.
			/// </summary>
			static IntPtr id_getStatus;

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.ResponseException']/method[@name='getStatus' and count(parameter)=0]"
			public unsafe global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status Status {
				// Register maps this getter to the Java getStatus method that returns the nested
				// Status type.
				[Register ("getStatus", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;", "GetGetStatusHandler")]
				get {
					if (id_getStatus == IntPtr.Zero)
						id_getStatus = JNIEnv.GetMethodID (class_ref, "getStatus", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response$Status;");
					// Asks the Java exception for its status and wraps the returned reference as a
					// managed Status, taking over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status> (JNIEnv.CallObjectMethod  (Handle, id_getStatus), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Cache filled by FindClass on the first access to class_ref; it is zero before that.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The nested class path joins the outer and inner names with '$', as JNI
					// requires.
					return JNIEnv.FindClass ("com/pelteno/nanohttpdserver/NanoHTTPD$ResponseException", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports the ResponseException Java class to the Java.Lang.Object base.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Reports the managed type that pairs with ThresholdClass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (ResponseException); }
			}

			/// <summary>
			/// Wraps an existing Java ResponseException reference without running a Java
			/// constructor; transfer decides who owns the reference.
			/// </summary>
			internal ResponseException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
