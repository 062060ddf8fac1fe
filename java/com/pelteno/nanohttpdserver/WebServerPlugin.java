package com.pelteno.nanohttpdserver;

import java.io.File;
import java.util.Map;

/** Serves files of the MIME types it was registered for (see WebServerPluginInfo). */
public interface WebServerPlugin {
    boolean canServeUri(String uri, File rootDir);

    /** Called once at registration with the -X:name=value options (empty when none). */
    void initialize(Map<String, String> commandLineOptions);

    NanoHTTPD.Response serveFile(String uri, Map<String, String> headers, File file, String mimeType);
}
