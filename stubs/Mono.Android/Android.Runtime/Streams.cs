// A stand-in for the Xamarin.Android runtime (Mono.Android): InputStreamInvoker, a read-only .NET
// Stream over a java.io.InputStream, and InputStreamAdapter, which hands a .NET Stream to Java
// (its bytes in a java.io.ByteArrayInputStream).
using System;
using System.IO;

namespace Android.Runtime {

	/// <summary>
	/// InputStreamAdapter.ToLocalJniHandle below copies the rest of the stream into memory and
	/// gives Java a java.io.ByteArrayInputStream over those bytes. Mono.Android instead wraps the
	/// .NET stream in a Java InputStream that reads from it only as Java asks.
	/// </summary>
	public class InputStreamInvoker : Stream {

		static IntPtr input_stream_class, id_read, id_close;
		IntPtr handle;

		InputStreamInvoker (IntPtr javaStream, JniHandleOwnership transfer)
		{
			handle = JNIEnv.NewGlobalRef (javaStream);
			JNIEnv.Release (javaStream, transfer);
		}

		internal IntPtr Handle => handle;

		public static Stream FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
			=> handle == IntPtr.Zero ? null : new InputStreamInvoker (handle, transfer);

		public override int Read (byte[] buffer, int offset, int count)
		{
			if (count == 0)
				return 0;
			IntPtr array = JNIEnv.NewByteArray (buffer, offset, count);
			try {
				int n = JNIEnv.CallIntMethod (handle, JNIEnv.Method ("java/io/InputStream", ref input_stream_class, ref id_read, "read", "([BII)I"),
						new JValue (array), new JValue (0), new JValue (count));
				if (n <= 0)
					return 0;
				JNIEnv.GetByteArrayRegion (array, n, buffer, offset);
				return n;
			} finally {
				JNIEnv.DeleteLocalRef (array);
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero) {
				JNIEnv.CallVoidMethod (handle, JNIEnv.Method ("java/io/InputStream", ref input_stream_class, ref id_close, "close", "()V"));
				JNIEnv.DeleteGlobalRef (handle);
				handle = IntPtr.Zero;
			}
			base.Dispose (disposing);
		}

		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => false;
		public override long Length => throw new NotSupportedException ();
		public override long Position { get => throw new NotSupportedException (); set => throw new NotSupportedException (); }
		public override void Flush () {}
		public override long Seek (long offset, SeekOrigin origin) => throw new NotSupportedException ();
		public override void SetLength (long value) => throw new NotSupportedException ();
		public override void Write (byte[] buffer, int offset, int count) => throw new NotSupportedException ();
	}

	public static class InputStreamAdapter {

		static IntPtr byte_array_input_stream_class, id_ctor;

		public static IntPtr ToLocalJniHandle (Stream stream)
		{
			if (stream == null)
				return IntPtr.Zero;
			if (stream is InputStreamInvoker invoker)
				return JNIEnv.NewLocalRef (invoker.Handle);
			var bytes = new MemoryStream ();
			stream.CopyTo (bytes);
			IntPtr array = JNIEnv.NewByteArray (bytes.GetBuffer (), 0, (int) bytes.Length);
			IntPtr r = JNIEnv.NewObject ("java/io/ByteArrayInputStream", ref byte_array_input_stream_class, ref id_ctor, "([B)V", new JValue (array));
			JNIEnv.DeleteLocalRef (array);
			return r;
		}
	}
}
