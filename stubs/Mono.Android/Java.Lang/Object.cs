// A stand-in for the Xamarin.Android runtime (Mono.Android): Java.Lang.Object, the managed peer of
// a Java object. It holds a global reference and is recorded under its Java object, so that
// GetObject finds the same peer again (a managed subclass's peer above all).
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject {

		IntPtr handle;

		public IntPtr Handle => handle;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => typeof (Object);

		/// <summary>Wraps an existing Java object.</summary>
		protected Object (IntPtr javaReference, JniHandleOwnership transfer)
		{
			if (javaReference != IntPtr.Zero)
				handle = Peers.Add (this, javaReference, transfer, false);
		}

		/// <summary>Takes the Java object that a constructor made for this peer.</summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = Peers.Add (this, value, transfer, CallableWrappers.IsManagedSubclass (GetType ()));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> (T) GetObject (handle, transfer, typeof (T));

		/// <summary>
		/// The recorded peer of the Java object, else a new wrapper: the bound type of the Java
		/// class or its nearest bound superclass, or the invoker of an interface.
		/// </summary>
		internal static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			IJavaObject peer = Peers.Find (handle, type);
			if (peer != null) {
				JNIEnv.Release (handle, transfer);
				return peer;
			}
			try {
				return (IJavaObject) Activator.CreateInstance (TypeMap.GetWrapperType (handle, type),
						BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Throw (e.InnerException);
				throw;
			}
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			Peers.Remove (ref handle);
		}

		~Object ()
		{
			Dispose (false);
		}

		static IntPtr object_class, id_toString;

		public override string ToString ()
			=> handle == IntPtr.Zero ? base.ToString () : JNIEnv.GetString (JNIEnv.CallObjectMethod (handle,
					JNIEnv.Method ("java/lang/Object", ref object_class, ref id_toString, "toString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

		/// <summary>Two peers are equal when they stand for the same Java object.</summary>
		public override bool Equals (object obj)
			=> obj is IJavaObject o && (ReferenceEquals (this, o) || handle != IntPtr.Zero && o.Handle != IntPtr.Zero && JNIEnv.IsSameObject (handle, o.Handle));

		public override int GetHashCode () => handle == IntPtr.Zero ? 0 : JNIEnv.IdentityHash (handle);
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object {
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>A Java Throwable's peer; it is a .NET exception, so a Java exception can be thrown in C#.</summary>
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject {

		IntPtr handle;

		public IntPtr Handle => handle;

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => typeof (Throwable);

		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			if (javaReference != IntPtr.Zero)
				handle = Peers.Add (this, javaReference, transfer, false);
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = Peers.Add (this, value, transfer, CallableWrappers.IsManagedSubclass (GetType ()));
		}

		static IntPtr throwable_class, id_getMessage;

		public override string Message => handle == IntPtr.Zero ? base.Message : JNIEnv.GetString (JNIEnv.CallObjectMethod (handle,
				JNIEnv.Method ("java/lang/Throwable", ref throwable_class, ref id_getMessage, "getMessage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			Peers.Remove (ref handle);
		}

		~Throwable ()
		{
			Dispose (false);
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable {
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
