using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Pelteno.Nanohttpdserver {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='WebServerPluginInfo']"
	[Register ("com/pelteno/nanohttpdserver/WebServerPluginInfo", "", "Com.Pelteno.Nanohttpdserver.IWebServerPluginInfoInvoker")]
	public interface IWebServerPluginInfo : IJavaObject, IDisposable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='WebServerPluginInfo']/method[@name='getIndexFilesForMimeType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getIndexFilesForMimeType", "(Ljava/lang/String;)[Ljava/lang/String;", "GetGetIndexFilesForMimeType_Ljava_lang_String_Handler:Com.Pelteno.Nanohttpdserver.IWebServerPluginInfoInvoker, Client.HttpServer.Android")]
		string[] GetIndexFilesForMimeType (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='WebServerPluginInfo']/method[@name='getMimeTypes' and count(parameter)=0]"
		[Register ("getMimeTypes", "()[Ljava/lang/String;", "GetGetMimeTypesHandler:Com.Pelteno.Nanohttpdserver.IWebServerPluginInfoInvoker, Client.HttpServer.Android")]
		string[] GetMimeTypes ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.pelteno.nanohttpdserver']/interface[@name='WebServerPluginInfo']/method[@name='getWebServerPlugin' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getWebServerPlugin", "(Ljava/lang/String;)Lcom/pelteno/nanohttpdserver/WebServerPlugin;", "GetGetWebServerPlugin_Ljava_lang_String_Handler:Com.Pelteno.Nanohttpdserver.IWebServerPluginInfoInvoker, Client.HttpServer.Android")]
		global::Com.Pelteno.Nanohttpdserver.IWebServerPlugin GetWebServerPlugin (string p0);

	}
}
