// A stand-in for the Xamarin.Android runtime (Mono.Android): the small types of Android.Runtime
// that the binding uses (RegisterAttribute, IJavaObject, JniHandleOwnership, JValue).
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {

		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	/// <summary>JNI's jvalue: an 8-byte union.</summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] long j;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] IntPtr l;

		/// <summary>
		/// This stub offers JValue constructors only for IntPtr, int, bool and IJavaObject;
		/// Mono.Android's JValue also has them for long, double and other primitives.
		/// </summary>
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (bool value) : this () { z = value ? (byte) 1 : (byte) 0; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}
}
