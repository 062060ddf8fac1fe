// A stand-in for the Xamarin.Android runtime (Mono.Android): JNIEnv runs the binding's JNI calls
// against a real JVM, the machine's libjvm.so, loaded into this process through JNI's invocation
// API on the first call. The JNI functions are called through the JNIEnv function table
// (indices: the order of struct JNINativeInterface_ in the JDK's include/jni.h).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace Android.Runtime {

	public static unsafe partial class JNIEnv {

		const int JNI_VERSION_1_8 = 0x00010008;

		static IntPtr jvm;
		static readonly object start_lock = new object ();
		[ThreadStatic] static IntPtr env;

		internal static string ClassPath;
		internal static string ClassesDir;

		/// <summary>This thread's JNIEnv*: from GetEnv, or a .NET thread attached as a daemon.</summary>
		internal static IntPtr Env {
			get {
				IntPtr e = env;
				if (e == IntPtr.Zero)
					env = e = AttachThread ();
				return e;
			}
		}

		static IntPtr* Table (IntPtr e) => *(IntPtr**) e;

		static IntPtr AttachThread ()
		{
			StartJvm ();
			IntPtr e;
			IntPtr* vm = *(IntPtr**) jvm;
			if (((delegate* unmanaged<IntPtr, IntPtr*, int, int>) vm [6]) (jvm, &e, JNI_VERSION_1_8) == 0)
				return e;
			if (((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>) vm [7]) (jvm, &e, IntPtr.Zero) != 0)
				throw new InvalidOperationException ("AttachCurrentThreadAsDaemon failed");
			return e;
		}

		static void StartJvm ()
		{
			if (Volatile.Read (ref jvm) != IntPtr.Zero)
				return;
			lock (start_lock) {
				if (jvm != IntPtr.Zero)
					return;
				// This creates a JVM inside the process, found through JAVA_HOME or the java on
				// PATH, with a class path of only the jars beside the assemblies and ClassesDir.
				// In Xamarin.Android, the Android runtime is already running the VM before any
				// managed code starts, and the app's class loader supplies the app's classes, so
				// no JVM is loaded or created there.
				IntPtr lib = NativeLibrary.Load (Path.Combine (FindJavaHome (), "lib", "server", "libjvm.so"));
				var create = (delegate* unmanaged<IntPtr*, IntPtr*, void*, int>) NativeLibrary.GetExport (lib, "JNI_CreateJavaVM");

				// Class path: every jar beside the running assemblies, and a folder for the
				// classes generated for managed subclasses.
				ClassesDir = Directory.CreateTempSubdirectory ("acw-").FullName;
				AppDomain.CurrentDomain.ProcessExit += (s, a) => { try { Directory.Delete (ClassesDir, true); } catch (IOException) { } };
				ClassPath = string.Join (":", Directory.GetFiles (AppContext.BaseDirectory, "*.jar").OrderBy (f => f).Append (ClassesDir));
				string[] opts = { "-Djava.class.path=" + ClassPath, "-Xrs" };

				IntPtr* options = stackalloc IntPtr [opts.Length * 2];
				for (int i = 0; i < opts.Length; i++) {
					options [i * 2] = Marshal.StringToCoTaskMemUTF8 (opts [i]);
					options [i * 2 + 1] = IntPtr.Zero;
				}
				// JavaVMInitArgs: jint version, jint nOptions, JavaVMOption *options, jboolean ignoreUnrecognized
				byte* args = stackalloc byte [24];
				*(int*) args = JNI_VERSION_1_8;
				*(int*) (args + 4) = opts.Length;
				*(IntPtr**) (args + 8) = options;
				args [16] = 0;
				IntPtr vm, e;
				int rc = create (&vm, &e, args);
				for (int i = 0; i < opts.Length; i++)
					Marshal.FreeCoTaskMem (options [i * 2]);
				if (rc != 0)
					throw new InvalidOperationException ("JNI_CreateJavaVM failed: " + rc);
				AddAltStackFlag ();
				env = e;
				RegisterTypePackages ();
				Volatile.Write (ref jvm, vm);
			}
		}

		static string FindJavaHome ()
		{
			string home = Environment.GetEnvironmentVariable ("JAVA_HOME");
			if (!string.IsNullOrEmpty (home) && File.Exists (Path.Combine (home, "lib", "server", "libjvm.so")))
				return home;
			foreach (string dir in (Environment.GetEnvironmentVariable ("PATH") ?? "").Split (':')) {
				var java = new FileInfo (Path.Combine (dir, "java"));
				if (!java.Exists)
					continue;
				string real = java.ResolveLinkTarget (true)?.FullName ?? java.FullName;
				return Path.GetDirectoryName (Path.GetDirectoryName (real));
			}
			throw new InvalidOperationException ("No JVM found: set JAVA_HOME or put java on PATH");
		}

		[DllImport ("libc.so.6")]
		static extern int sigaction (int signum, byte* act, byte* oldact);

		/// <summary>
		/// The JVM's handlers for SIGSEGV, SIGBUS, SIGFPE and SIGILL are set again with SA_ONSTACK,
		/// so that .NET's NullReferenceException handling works on every thread.
		/// </summary>
		static void AddAltStackFlag ()
		{
			const int SA_ONSTACK = 0x08000000;
			byte* act = stackalloc byte [256];
			foreach (int sig in new [] { 11, 7, 8, 4 }) {
				new Span<byte> (act, 256).Clear ();
				if (sigaction (sig, null, act) != 0)
					continue;
				*(int*) (act + 136) |= SA_ONSTACK; // sa_flags, after the handler and the 128-byte sa_mask
				sigaction (sig, act, null);
			}
		}

		static void RegisterTypePackages ()
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies ()) {
				var m = a.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke (null, null);
			}
		}

		/// <summary>A pending Java exception is cleared and thrown as its managed peer.</summary>
		static void Check (IntPtr e)
		{
			IntPtr t = ((delegate* unmanaged<IntPtr, IntPtr>) Table (e) [15]) (e);
			if (t == IntPtr.Zero)
				return;
			((delegate* unmanaged<IntPtr, void>) Table (e) [17]) (e);
			throw (Exception) Java.Lang.Object.GetObject (t, JniHandleOwnership.TransferLocalRef, typeof (Java.Lang.Throwable));
		}

		/// <summary>A managed exception leaving a callback becomes a pending Java exception.</summary>
		internal static void RaiseInJava (Exception ex)
		{
			if (ex is TargetInvocationException && ex.InnerException != null)
				ex = ex.InnerException;
			IntPtr e = Env;
			if (ex is IJavaObject peer && peer.Handle != IntPtr.Zero) {
				((delegate* unmanaged<IntPtr, IntPtr, int>) Table (e) [13]) (e, peer.Handle);
				return;
			}
			// A managed exception with no Java peer reaches Java as a new
			// java.lang.RuntimeException that keeps only the message, and Check later throws the
			// peer of that RuntimeException. The managed exception's type and stack trace are lost
			// on the way. Xamarin.Android instead raises a Java throwable that carries the managed
			// exception itself.
			IntPtr msg = Marshal.StringToCoTaskMemUTF8 (ex.Message);
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, int>) Table (e) [14]) (e, FindClass ("java/lang/RuntimeException", ref runtime_exception_class), msg);
			Marshal.FreeCoTaskMem (msg);
		}
		static IntPtr runtime_exception_class;

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			else if (transfer == JniHandleOwnership.TransferGlobalRef)
				DeleteGlobalRef (handle);
		}

		// Classes and members

		/// <summary>Returns a global reference to the class.</summary>
		public static IntPtr FindClass (string classname)
		{
			IntPtr e = Env;
			IntPtr name = Marshal.StringToCoTaskMemUTF8 (classname);
			// Only the JVM's own FindClass is used, so only classes on the class path set in
			// StartJvm can be found. A missing class becomes a pending NoClassDefFoundError, which
			// Check throws. Xamarin.Android also falls back on the app's class loader for classes
			// this default lookup misses.
			IntPtr local = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Table (e) [6]) (e, name);
			Marshal.FreeCoTaskMem (name);
			Check (e);
			IntPtr global = NewGlobalRef (local);
			DeleteLocalRef (local);
			return global;
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle != IntPtr.Zero)
				return cachedJniClassHandle;
			IntPtr c = FindClass (classname);
			if (Interlocked.CompareExchange (ref cachedJniClassHandle, c, IntPtr.Zero) != IntPtr.Zero)
				DeleteGlobalRef (c);
			return cachedJniClassHandle;
		}

		static IntPtr GetId (int index, IntPtr jclass, string name, string sig)
		{
			IntPtr e = Env;
			IntPtr n = Marshal.StringToCoTaskMemUTF8 (name), s = Marshal.StringToCoTaskMemUTF8 (sig);
			IntPtr id = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) Table (e) [index]) (e, jclass, n, s);
			Marshal.FreeCoTaskMem (n);
			Marshal.FreeCoTaskMem (s);
			Check (e);
			return id;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => GetId (33, kls, name, signature);
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) => GetId (113, jclass, name, sig);
		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig) => GetId (144, jclass, name, sig);

		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>) Table (e) [145]) (e, jclass, jfieldID);
			Check (e);
			return r;
		}

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, void>) Table (e) [154]) (e, jclass, jfieldID, val);
			Check (e);
		}

		// Calls (the jvalue* "A" forms; a params JValue[] overload beside each)

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Table (e) [36]) (e, jobject, jmethod, parms);
			Check (e);
			return r;
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return CallObjectMethod (jobject, jmethod, p);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = Env;
			byte r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, byte>) Table (e) [39]) (e, jobject, jmethod, parms);
			Check (e);
			return r != 0;
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return CallBooleanMethod (jobject, jmethod, p);
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = Env;
			int r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) Table (e) [51]) (e, jobject, jmethod, parms);
			Check (e);
			return r;
		}

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return CallIntMethod (jobject, jmethod, p);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) Table (e) [63]) (e, jobject, jmethod, parms);
			Check (e);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				CallVoidMethod (jobject, jmethod, p);
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Table (e) [66]) (e, jobject, jclass, jmethod, parms);
			Check (e);
			return r;
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return CallNonvirtualObjectMethod (jobject, jclass, jmethod, p);
		}

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, JValue*, void>) Table (e) [93]) (e, jobject, jclass, jmethod, parms);
			Check (e);
		}

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				CallNonvirtualVoidMethod (jobject, jclass, jmethod, p);
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, IntPtr>) Table (e) [116]) (e, jclass, jmethod, parms);
			Check (e);
			return r;
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				return CallStaticObjectMethod (jclass, jmethod, p);
		}

		internal static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			IntPtr e = Env;
			int r;
			fixed (JValue* p = parms)
				r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, int>) Table (e) [131]) (e, jclass, jmethod, p);
			Check (e);
			return r;
		}

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms)
		{
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JValue*, void>) Table (e) [143]) (e, jclass, jmethod, parms);
			Check (e);
		}

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			fixed (JValue* p = parms)
				CallStaticVoidMethod (jclass, jmethod, p);
		}

		// Object creation: allocate first, run the constructor after the managed peer holds the handle.

		static IntPtr AllocObject (IntPtr jclass)
		{
			IntPtr e = Env;
			IntPtr r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Table (e) [27]) (e, jclass);
			Check (e);
			return r;
		}

		/// <summary>
		/// The constructor id and arguments are ignored here: the object is only allocated, and its
		/// constructor runs only when FinishCreateInstance is called, so a caller that skips that
		/// call holds an unconstructed Java object. Xamarin.Android can instead construct the
		/// object here with NewObject when its runtime requires it, and FinishCreateInstance then
		/// does nothing.
		/// </summary>
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) => AllocObject (jclass);
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => AllocObject (jclass);

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
			=> CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
			=> CallNonvirtualVoidMethod (instance, jclass, constructorId, constructorParameters);

		/// <summary>Allocates an object of the Java class generated for a managed subclass.</summary>
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
			=> AllocObject (CallableWrappers.GetClass (type));

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
			=> AllocObject (CallableWrappers.GetClass (type));

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
		{
			IntPtr jclass = GetObjectClass (instance);
			try {
				CallNonvirtualVoidMethod (instance, jclass, GetMethodID (jclass, "<init>", jniCtorSignature), constructorParameters);
			} finally {
				DeleteLocalRef (jclass);
			}
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			fixed (JValue* p = constructorParameters)
				FinishCreateInstance (instance, jniCtorSignature, p);
		}

		// References and objects

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Table (e) [21]) (e, jobject);
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return;
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, void>) Table (e) [22]) (e, jobject);
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			if (jobject == IntPtr.Zero)
				return;
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, void>) Table (e) [23]) (e, jobject);
		}

		internal static IntPtr NewLocalRef (IntPtr jobject)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Table (e) [25]) (e, jobject);
		}

		internal static bool IsSameObject (IntPtr a, IntPtr b)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Table (e) [24]) (e, a, b) != 0;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
			=> value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : NewLocalRef (value.Handle);

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Table (e) [31]) (e, jobject);
		}

		internal static IntPtr GetSuperclass (IntPtr jclass)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>) Table (e) [10]) (e, jclass);
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			IntPtr e = Env;
			return ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, byte>) Table (e) [32]) (e, obj, clazz) != 0;
		}

		static IntPtr class_class, id_getName, system_class, id_identityHashCode;

		/// <summary>The Java name of a class, in JNI form ("java/lang/String").</summary>
		internal static string GetClassName (IntPtr jclass)
		{
			if (id_getName == IntPtr.Zero)
				id_getName = GetMethodID (FindClass ("java/lang/Class", ref class_class), "getName", "()Ljava/lang/String;");
			return GetString (CallObjectMethod (jclass, id_getName), JniHandleOwnership.TransferLocalRef).Replace ('.', '/');
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			IntPtr jclass = GetObjectClass (jobject);
			try {
				return GetClassName (jclass);
			} finally {
				DeleteLocalRef (jclass);
			}
		}

		internal static int IdentityHash (IntPtr jobject)
		{
			IntPtr system = FindClass ("java/lang/System", ref system_class);
			if (id_identityHashCode == IntPtr.Zero)
				id_identityHashCode = GetStaticMethodID (system, "identityHashCode", "(Ljava/lang/Object;)I");
			return CallStaticIntMethod (system, id_identityHashCode, new JValue (jobject));
		}

		internal static void RegisterNatives (IntPtr jclass, (string name, string sig, IntPtr fn)[] methods)
		{
			// JNINativeMethod: char *name, char *signature, void *fnPtr
			IntPtr* m = stackalloc IntPtr [methods.Length * 3];
			for (int i = 0; i < methods.Length; i++) {
				m [i * 3] = Marshal.StringToCoTaskMemUTF8 (methods [i].name);
				m [i * 3 + 1] = Marshal.StringToCoTaskMemUTF8 (methods [i].sig);
				m [i * 3 + 2] = methods [i].fn;
			}
			IntPtr e = Env;
			((delegate* unmanaged<IntPtr, IntPtr, IntPtr*, int, int>) Table (e) [215]) (e, jclass, m, methods.Length);
			for (int i = 0; i < methods.Length * 3; i += 3) {
				Marshal.FreeCoTaskMem (m [i]);
				Marshal.FreeCoTaskMem (m [i + 1]);
			}
			Check (e);
		}
	}
}
