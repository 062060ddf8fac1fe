using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelteno.Nanohttpdserver {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='WebServerPlugin']"
	[Register ("com/pelteno/nanohttpdserver/WebServerPlugin", "", "Com.Pelteno.Nanohttpdserver.IWebServerPluginInvoker")]
	public interface IWebServerPlugin : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='WebServerPlugin']/method[@name='canServeUri' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.io.File']]"
		[Register ("canServeUri", "(Ljava/lang/String;Ljava/io/File;)Z", "GetCanServeUri_Ljava_lang_String_Ljava_io_File_Handler:Com.Pelteno.Nanohttpdserver.IWebServerPluginInvoker, Client.HttpServer.Android")]
		bool CanServeUri (string p0, global::Java.IO.File p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='WebServerPlugin']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("initialize", "(Ljava/util/Map;)V", "GetInitialize_Ljava_util_Map_Handler:Com.Pelteno.Nanohttpdserver.IWebServerPluginInvoker, Client.HttpServer.Android")]
		void Initialize (global::System.Collections.Generic.IDictionary<string, string> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='WebServerPlugin']/method[@name='serveFile' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='java.io.File'] and parameter[4][@type='java.lang.String']]"
		[Register ("serveFile", "(Ljava/lang/String;Ljava/util/Map;Ljava/io/File;Ljava/lang/String;)Lcom/pelteno/nanohttpdserver/NanoHTTPD$Response;", "GetServeFile_Ljava_lang_String_Ljava_util_Map_Ljava_io_File_Ljava_lang_String_Handler:Com.Pelteno.Nanohttpdserver.IWebServerPluginInvoker, Client.HttpServer.Android")]
		global::Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response ServeFile (string p0, global::System.Collections.Generic.IDictionary<string, string> p1, global::Java.IO.File p2, string p3);

	}

}
