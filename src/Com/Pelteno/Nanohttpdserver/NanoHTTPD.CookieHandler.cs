/*
 * Wraps the Java class com.pelteno.nanohttpdserver.NanoHTTPD$CookieHandler as a managed peer with
 * no members of its own. The Java class handle is looked up on first use and cached, and the two
 * Threshold overrides tell the Java.Lang.Object base which Java class and managed type this peer
 * stands for.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelteno.Nanohttpdserver {
	public abstract partial class NanoHTTPD : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/class[@name='NanoHTTPD.CookieHandler']"
		[global::Android.Runtime.Register ("com/pelteno/nanohttpdserver/NanoHTTPD$CookieHandler", DoNotGenerateAcw=true)]
		public partial class CookieHandler : global::Java.Lang.Object {

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/pelteno/nanohttpdserver/NanoHTTPD$CookieHandler", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CookieHandler); }
			}

			/// <summary>
			/// Runs when the runtime wraps an existing Java instance; transfer says what the peer
			/// does with the reference it is handed.
			/// </summary>
			protected CookieHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		}

	}
}
