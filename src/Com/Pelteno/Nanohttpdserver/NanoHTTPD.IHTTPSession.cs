/*
 * Declares the managed view of the Java interface NanoHTTPD$IHTTPSession: six read-only properties
 * and two methods, each tied by its [Register] attribute to a Java method name, a JNI signature
 * and a connector in IHTTPSessionInvoker. A Java session object reaches C# wrapped in
 * IHTTPSessionInvoker, the type the interface's own attribute names. That invoker's part here
 * holds the wrapped object's class reference and, for each of the eight Java methods, a callback
 * delegate and a method id.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelteno.Nanohttpdserver {
	public abstract partial class NanoHTTPD : global::Java.Lang.Object {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']"
		[Register ("com/pelteno/nanohttpdserver/NanoHTTPD$IHTTPSession", "", "Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker")]
		public interface IHTTPSession : IJavaObject, IDisposable {

			/// <summary>
			/// The Java getter returns a CookieHandler, which reaches C# as its managed peer.
			/// </summary>
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.CookieHandler Cookies {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']/method[@name='getCookies' and count(parameter)=0]"
				[Register ("getCookies", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$CookieHandler;", "GetGetCookiesHandler:Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker, Client.HttpServer.Android")] get;
			}

			/// <summary>
			/// The Java getter returns a java.util.Map, per its signature, and C# sees it as an
			/// IDictionary&lt;string, string&gt;.
			/// </summary>
			global::System.Collections.Generic.IDictionary<string, string> Headers {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']/method[@name='getHeaders' and count(parameter)=0]"
				[Register ("getHeaders", "()Ljava/util/Map;", "GetGetHeadersHandler:Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker, Client.HttpServer.Android")] get;
			}

			/// <summary>
			/// A java.io.InputStream on the Java side, surfaced to C# as a System.IO.Stream.
			/// </summary>
			global::System.IO.Stream InputStream {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']/method[@name='getInputStream' and count(parameter)=0]"
				[Register ("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler:Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker, Client.HttpServer.Android")] get;
			}

			/// <summary>
			/// The example compares this with Method.Post and serves the form for any other value.
			/// </summary>
			global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Method Method {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']/method[@name='getMethod' and count(parameter)=0]"
				[Register ("getMethod", "()Lcom/pelteno/nanohttpdserver/NanoHTTPD$Method;", "GetGetMethodHandler:Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker, Client.HttpServer.Android")] get;
			}

			/// <summary>
			/// Another java.util.Map seen as IDictionary&lt;string, string&gt;; the example reads
			/// the form field "name" from it after calling ParseBody.
			/// </summary>
			global::System.Collections.Generic.IDictionary<string, string> Parms {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']/method[@name='getParms' and count(parameter)=0]"
				[Register ("getParms", "()Ljava/util/Map;", "GetGetParmsHandler:Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker, Client.HttpServer.Android")] get;
			}

			/// <summary>
			/// A Java String, per the signature, converted to a managed string.
			/// </summary>
			string Uri {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']/method[@name='getUri' and count(parameter)=0]"
				[Register ("getUri", "()Ljava/lang/String;", "GetGetUriHandler:Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker, Client.HttpServer.Android")] get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']/method[@name='execute' and count(parameter)=0]"
			[Register ("execute", "()V", "GetExecuteHandler:Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker, Client.HttpServer.Android")]
			void Execute ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='NanoHTTPD.IHTTPSession']/method[@name='parseBody' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
			[Register ("parseBody", "(Ljava/util/Map;)V", "GetParseBody_Ljava_util_Map_Handler:Com.Pelteno.Nanohttpdserver.NanoHTTPD+IHTTPSessionInvoker, Client.HttpServer.Android")]
			void ParseBody (global::System.Collections.Generic.IDictionary<string, string> p0);

		}

		internal partial class IHTTPSessionInvoker {

			// Per Java object: the class of the wrapped instance, a global reference.
			IntPtr class_ref;

			/// <summary>
			/// Each cb_ field holds the delegate given to the JVM for one Java method of the
			/// interface, and the id_ field after it holds that method's JNI method id; the pairs
			/// follow the order of the interface members.
			/// </summary>
			static Delegate cb_getCookies;
			static IntPtr id_getCookies;

			static Delegate cb_getHeaders;
			static IntPtr id_getHeaders;

			static Delegate cb_getInputStream;
			static IntPtr id_getInputStream;

			static Delegate cb_getMethod;
			static IntPtr id_getMethod;

			static Delegate cb_getParms;
			static IntPtr id_getParms;

			static Delegate cb_getUri;
			static IntPtr id_getUri;

			static Delegate cb_execute;
			static IntPtr id_execute;

			static Delegate cb_parseBody_Ljava_util_Map_;
			static IntPtr id_parseBody_Ljava_util_Map_;

		}

	}
}
