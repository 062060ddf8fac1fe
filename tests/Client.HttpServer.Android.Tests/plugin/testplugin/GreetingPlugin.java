package testplugin;

import com.pelteno.nanohttpdserver.NanoHTTPD;
import com.pelteno.nanohttpdserver.WebServerPlugin;
import com.pelteno.nanohttpdserver.WebServerPluginInfo;
import java.io.File;
import java.io.IOException;
import java.nio.file.Files;
import java.util.Map;

/** The plugin test's provider: serves *.greeting files as "Hello, <file's text>". */
public class GreetingPlugin implements WebServerPluginInfo, WebServerPlugin {
	public String[] getMimeTypes () { return new String[] { "text/x-greeting" }; }
	public String[] getIndexFilesForMimeType (String mime) { return new String[] { "index.greeting" }; }
	public WebServerPlugin getWebServerPlugin (String mimeType) { return this; }
	public void initialize (Map<String, String> options) {}
	public boolean canServeUri (String uri, File rootDir) { return new File (rootDir, uri).isFile (); }

	public NanoHTTPD.Response serveFile (String uri, Map<String, String> headers, File file, String mimeType) {
		try {
			return new NanoHTTPD.Response (NanoHTTPD.Response.Status.OK, "text/plain", "Hello, " + Files.readString (file.toPath ()).trim ());
		} catch (IOException e) {
			return new NanoHTTPD.Response (NanoHTTPD.Response.Status.INTERNAL_ERROR, "text/plain", e.getMessage ());
		}
	}
}
