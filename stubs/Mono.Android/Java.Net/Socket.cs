// A stand-in for the Xamarin.Android runtime (Mono.Android): the peer of java.net.Socket.
using System;
using Android.Runtime;

namespace Java.Net {

	[Register ("java/net/Socket", DoNotGenerateAcw = true)]
	public class Socket : Java.Lang.Object {
		protected Socket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
