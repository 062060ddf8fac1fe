package com.pelteno.nanohttpdserver;

import java.io.File;
import java.io.FileInputStream;
import java.io.IOException;
import java.io.InputStream;
import java.net.URLEncoder;
import java.nio.charset.StandardCharsets;
import java.util.ArrayList;
import java.util.Arrays;
import java.util.Collections;
import java.util.Comparator;
import java.util.HashMap;
import java.util.List;
import java.util.Locale;
import java.util.Map;
import java.util.Objects;
import java.util.ServiceLoader;
import java.util.concurrent.ConcurrentHashMap;

/** Serves files from one or more root folders (GET and HEAD), with plugins for MIME types. */
public class SimpleWebServer extends NanoHTTPD {
    public static final String MIME_DEFAULT_BINARY = "application/octet-stream";

    /** Index files looked for in a folder, in order. Mutable; may be replaced by another list. */
    public static List<String> INDEX_FILE_NAMES = new ArrayList<>(Arrays.asList("index.html", "index.htm"));

    /** File extension (lower case) to MIME type. */
    private static final Map<String, String> MIME_TYPES = new ConcurrentHashMap<>();
    /** MIME type to the plugin that serves it. */
    private static final Map<String, WebServerPlugin> PLUGINS = new ConcurrentHashMap<>();
    private static boolean pluginsRegistered;

    static {
        String[] table = {
            "html", "text/html", "htm", "text/html", "txt", "text/plain", "css", "text/css",
            "js", "application/javascript", "json", "application/json", "png", "image/png",
            "jpg", "image/jpeg", "jpeg", "image/jpeg", "gif", "image/gif", "svg", "image/svg+xml",
            "pdf", "application/pdf", "xml", "text/xml", "zip", "application/zip",
        };
        for (int i = 0; i < table.length; i += 2) {
            MIME_TYPES.put(table[i], table[i + 1]);
        }
    }

    private final List<File> rootDirs;
    private final boolean quiet;

    public SimpleWebServer(String host, int port, File wwwroot, boolean quiet) {
        this(host, port, Collections.singletonList(wwwroot), quiet);
    }

    public SimpleWebServer(String host, int port, List<File> wwwroots, boolean quiet) {
        super(host, port);
        this.rootDirs = new ArrayList<>(wwwroots);
        this.quiet = quiet;
        registerPlugins(Collections.emptyMap());
    }

    /** Registers, once, every WebServerPluginInfo that ServiceLoader finds. */
    private static synchronized void registerPlugins(Map<String, String> options) {
        if (pluginsRegistered) {
            return;
        }
        pluginsRegistered = true;
        for (WebServerPluginInfo info : ServiceLoader.load(WebServerPluginInfo.class,
                SimpleWebServer.class.getClassLoader())) {
            String[] mimeTypes = info.getMimeTypes();
            for (String mime : mimeTypes == null ? new String[0] : mimeTypes) {
                WebServerPlugin plugin = info.getWebServerPlugin(mime);
                if (plugin == null) {
                    continue;
                }
                plugin.initialize(options);
                String[] indexFiles = info.getIndexFilesForMimeType(mime);
                if (indexFiles != null) {
                    List<String> names = INDEX_FILE_NAMES;
                    for (String name : indexFiles) {
                        if (name != null && !names.contains(name)) {
                            names.add(name);
                        }
                    }
                }
                PLUGINS.put(mime, plugin);
                // "text/x-greeting" also maps the extension "greeting" (unless already in the table)
                int slash = mime.lastIndexOf('/');
                if (slash >= 0) {
                    String ext = mime.substring(slash + 1).toLowerCase(Locale.ROOT);
                    ext = ext.startsWith("x-") ? ext.substring(2) : ext;
                    if (!ext.isEmpty()) {
                        MIME_TYPES.putIfAbsent(ext, mime);
                    }
                }
            }
        }
    }

    @Override
    public Response serve(String uri, Method method, Map<String, String> headers,
                          Map<String, String> parms, Map<String, String> files) {
        Response r = respond(uri, method, headers != null ? headers : Collections.emptyMap());
        if (!quiet) {
            System.out.println(method + " '" + uri + "' " + (r != null && r.getStatus() != null
                    ? r.getStatus().getRequestStatus() : 500));
        }
        return r;
    }

    private Response respond(String uri, Method method, Map<String, String> headers) {
        if (method != Method.GET && method != Method.HEAD) {
            return text(Response.Status.METHOD_NOT_ALLOWED, "Method Not Allowed");
        }
        String path = uri == null ? "/" : uri;
        int q = path.indexOf('?');
        path = (q >= 0 ? path.substring(0, q) : path).replace('\\', '/');
        if (!path.startsWith("/")) {
            path = "/" + path;
        }
        if (path.contains("..")) {
            return text(Response.Status.FORBIDDEN, "Forbidden: the path leaves the root folder");
        }
        File root = null;
        File file = null;
        for (File r : rootDirs) {
            File candidate = new File(r, path);
            if (candidate.exists()) {
                root = r;
                file = candidate;
                break;
            }
        }
        if (file == null) {
            return text(Response.Status.NOT_FOUND, "Not found");
        }
        if (file.isDirectory()) {
            if (!path.endsWith("/")) {
                String location = encodePath(path + "/");
                Response r = new Response(Response.Status.REDIRECT, MIME_HTML,
                        "<html><body>Moved to <a href=\"" + location + "\">" + escape(path + "/")
                                + "</a></body></html>");
                r.addHeader("Location", location);
                return r;
            }
            List<String> indexNames = INDEX_FILE_NAMES; // always the current field
            for (String name : indexNames == null ? List.<String>of() : new ArrayList<>(indexNames)) {
                File index = new File(file, name);
                if (name != null && index.isFile()) {
                    return serveFile(path + name, headers, index, root);
                }
            }
            return new Response(Response.Status.OK, MIME_HTML, listDirectory(path, file));
        }
        return serveFile(path, headers, file, root);
    }

    private Response serveFile(String uri, Map<String, String> headers, File file, File root) {
        String mime = mimeTypeFor(file.getName());
        WebServerPlugin plugin = PLUGINS.get(mime);
        if (plugin != null && plugin.canServeUri(uri, root)) {
            return plugin.serveFile(uri, headers, file, mime);
        }
        long length = file.length();
        String etag = "\"" + Integer.toHexString((file.getAbsolutePath() + file.lastModified() + length).hashCode())
                + "\"";
        String ifNoneMatch = headers.get("if-none-match");
        if (ifNoneMatch != null) {
            for (String tag : ifNoneMatch.split(",")) {
                tag = tag.trim();
                if (tag.equals("*") || tag.equals(etag) || ("\"" + tag + "\"").equals(etag)) {
                    Response r = new Response(Response.Status.NOT_MODIFIED, mime, (String) null);
                    r.addHeader("ETag", etag);
                    return r;
                }
            }
        }
        try {
            Response r = null;
            long[] range = parseRange(headers.get("range"), length);
            if (range != null && range[0] >= length) {
                r = text(Response.Status.RANGE_NOT_SATISFIABLE, "");
                r.addHeader("Content-Range", "bytes */" + length);
            } else if (range != null) {
                long start = range[0];
                long end = Math.min(range[1], length - 1);
                InputStream in = new FileInputStream(file);
                in.skipNBytes(start);
                r = new Response(Response.Status.PARTIAL_CONTENT, mime,
                        new BoundedInputStream(in, end - start + 1, true));
                r.dataLength = end - start + 1;
                r.addHeader("Content-Range", "bytes " + start + "-" + end + "/" + length);
            } else {
                r = new Response(Response.Status.OK, mime, new FileInputStream(file));
                r.dataLength = length;
            }
            r.addHeader("ETag", etag);
            r.addHeader("Accept-Ranges", "bytes");
            return r;
        } catch (IOException e) {
            return text(Response.Status.FORBIDDEN, "Forbidden: the file can't be read");
        }
    }

    /**
     * {start, end} of a single "bytes=a-b", "bytes=a-" or "bytes=-n" range (end may exceed the file);
     * {length, length} when it can't be satisfied; null when there is no usable Range header.
     */
    private static long[] parseRange(String header, long length) {
        if (header == null || !header.trim().startsWith("bytes=") || header.contains(",")) {
            return null;
        }
        String spec = header.trim().substring(6).trim();
        int dash = spec.indexOf('-');
        if (dash < 0) {
            return null;
        }
        try {
            if (dash == 0) { // suffix: the last n bytes
                long n = Long.parseLong(spec.substring(1).trim());
                return n <= 0 || length == 0 ? new long[] {length, length} : new long[] {Math.max(0, length - n), length - 1};
            }
            long start = Long.parseLong(spec.substring(0, dash).trim());
            String last = spec.substring(dash + 1).trim();
            long end = last.isEmpty() ? length - 1 : Long.parseLong(last);
            if (start >= length) {
                return new long[] {length, length};
            }
            return end < start ? null : new long[] {start, end};
        } catch (NumberFormatException e) {
            return null;
        }
    }

    private static String mimeTypeFor(String fileName) {
        int dot = fileName.lastIndexOf('.');
        String type = dot >= 0 ? MIME_TYPES.get(fileName.substring(dot + 1).toLowerCase(Locale.ROOT)) : null;
        return type != null ? type : MIME_DEFAULT_BINARY;
    }

    private static String listDirectory(String uri, File dir) {
        String title = "Directory " + escape(uri);
        StringBuilder sb = new StringBuilder("<html><head><title>").append(title)
                .append("</title></head><body><h1>").append(title).append("</h1><ul>");
        if (uri.length() > 1) {
            sb.append("<li><a href=\"../\">..</a></li>");
        }
        File[] entries = dir.listFiles();
        if (entries != null) {
            Arrays.sort(entries, Comparator.comparing((File f) -> !f.isDirectory()).thenComparing(File::getName));
            for (File f : entries) {
                String name = f.getName() + (f.isDirectory() ? "/" : "");
                sb.append("<li><a href=\"").append(encodePath(uri + name)).append("\">")
                        .append(escape(name)).append("</a></li>");
            }
        }
        return sb.append("</ul></body></html>").toString();
    }

    /** Percent-encodes each segment of a path, keeping the slashes. */
    private static String encodePath(String path) {
        StringBuilder sb = new StringBuilder();
        String[] segments = path.split("/", -1);
        for (int i = 0; i < segments.length; i++) {
            if (i > 0) {
                sb.append('/');
            }
            sb.append(URLEncoder.encode(segments[i], StandardCharsets.UTF_8).replace("+", "%20"));
        }
        return sb.toString();
    }

    private static String escape(String s) {
        return s.replace("&", "&amp;").replace("<", "&lt;").replace(">", "&gt;").replace("\"", "&quot;");
    }

    private static Response text(Response.Status status, String message) {
        return new Response(status, MIME_PLAINTEXT, message);
    }

    /** Options: -h/--host, -p/--port, -d/--dir (repeatable), -q/--quiet, -X:name=value. */
    public static void main(String[] args) {
        String host = null;
        int port = 8080;
        boolean quiet = false;
        List<File> roots = new ArrayList<>();
        Map<String, String> options = new HashMap<>();
        for (int i = 0; i < (args == null ? 0 : args.length); i++) {
            String a = Objects.toString(args[i], "");
            boolean hasValue = i + 1 < args.length;
            if ((a.equals("-h") || a.equals("--host")) && hasValue) {
                host = args[++i];
            } else if ((a.equals("-p") || a.equals("--port")) && hasValue) {
                port = Integer.parseInt(args[++i].trim());
            } else if ((a.equals("-d") || a.equals("--dir")) && hasValue) {
                roots.add(new File(args[++i]));
            } else if (a.equals("-q") || a.equals("--quiet")) {
                quiet = true;
            } else if (a.startsWith("-X:")) {
                int eq = a.indexOf('=');
                if (eq > 3) {
                    options.put(a.substring(3, eq), a.substring(eq + 1));
                } else {
                    options.put(a.substring(3), "");
                }
            }
        }
        if (roots.isEmpty()) {
            roots.add(new File("."));
        }
        registerPlugins(options);
        SimpleWebServer server = new SimpleWebServer(host, port, roots, quiet);
        try {
            server.start();
        } catch (IOException e) {
            System.err.println("Couldn't start server: " + e);
            return;
        }
        System.out.println("Serving on " + (host == null ? "0.0.0.0" : host) + ":" + server.getListeningPort());
        System.out.flush();
        try { // until a line or the end of standard input
            int c;
            do {
                c = System.in.read();
            } while (c >= 0 && c != '\n');
        } catch (IOException e) {
            // treat as end of input
        }
        server.stop();
    }
}
