package com.pelteno.nanohttpdserver;

/**
 * A provider of plugins, found by java.util.ServiceLoader
 * (META-INF/services/com.pelteno.nanohttpdserver.WebServerPluginInfo).
 */
public interface WebServerPluginInfo {
    /** Index file names for the MIME type (added to SimpleWebServer.INDEX_FILE_NAMES), or null. */
    String[] getIndexFilesForMimeType(String mime);

    String[] getMimeTypes();

    WebServerPlugin getWebServerPlugin(String mimeType);
}
