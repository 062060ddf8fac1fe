// A stand-in for the Xamarin.Android runtime (Mono.Android): the peer of java.io.File.
using System;
using Android.Runtime;

namespace Java.IO {

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object {

		static IntPtr class_ref, id_ctor;

		protected File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public File (string path) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			IntPtr native_path = JNIEnv.NewString (path);
			// Always makes a plain java.io.File, even for a managed subclass, unlike
			// Mono.Android's binding, which creates the subclass's own Java type.
			SetHandle (JNIEnv.NewObject ("java/io/File", ref class_ref, ref id_ctor, "(Ljava/lang/String;)V", new JValue (native_path)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_path);
		}
	}
}
