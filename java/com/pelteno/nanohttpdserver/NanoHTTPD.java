package com.pelteno.nanohttpdserver;

import java.io.BufferedInputStream;
import java.io.BufferedOutputStream;
import java.io.ByteArrayInputStream;
import java.io.ByteArrayOutputStream;
import java.io.File;
import java.io.FileOutputStream;
import java.io.FilterInputStream;
import java.io.IOException;
import java.io.InputStream;
import java.io.OutputStream;
import java.net.InetSocketAddress;
import java.net.ServerSocket;
import java.net.Socket;
import java.net.SocketException;
import java.nio.charset.StandardCharsets;
import java.time.Instant;
import java.time.ZoneOffset;
import java.time.format.DateTimeFormatter;
import java.util.ArrayList;
import java.util.Collections;
import java.util.HashMap;
import java.util.HashSet;
import java.util.LinkedHashMap;
import java.util.List;
import java.util.Locale;
import java.util.Map;
import java.util.Set;
import java.util.regex.Matcher;
import java.util.regex.Pattern;

/**
 * A small embeddable HTTP/1.1 server. Subclasses override one of the {@code serve} methods.
 * Methods are deliberately not final: a generated subclass may override them with native methods.
 */
public abstract class NanoHTTPD {
    public static final String MIME_PLAINTEXT = "text/plain";
    public static final String MIME_HTML = "text/html";
    /** Read timeout of client sockets, in milliseconds. */
    public static final int SOCKET_READ_TIMEOUT = 5000;

    /** Key under which the session keeps the raw query string in its parms. */
    private static final String QUERY_STRING_PARAMETER = "NanoHTTPD.queryString";
    private static final DateTimeFormatter HTTP_DATE =
            DateTimeFormatter.ofPattern("EEE, dd MMM yyyy HH:mm:ss 'GMT'", Locale.US).withZone(ZoneOffset.UTC);
    /** name=value or name="value" after ';' (or at the start) of a header value. */
    private static final Pattern HEADER_PARAM =
            Pattern.compile("(?:^|;)\\s*([A-Za-z0-9*_.-]+)\\s*=\\s*(\"([^\"]*)\"|[^;]*)");

    private final String hostname;
    private final int myPort;
    private volatile ServerSocket myServerSocket;
    private volatile Thread myThread;
    private final Set<Socket> openConnections = Collections.synchronizedSet(new HashSet<>());

    public NanoHTTPD(int port) {
        this(null, port);
    }

    /** A null hostname listens on all interfaces; port 0 takes any free port. */
    public NanoHTTPD(String hostname, int port) {
        this.hostname = hostname;
        this.myPort = port;
    }

    public void start() throws IOException {
        final ServerSocket ss = new ServerSocket();
        try {
            ss.bind(hostname != null ? new InetSocketAddress(hostname, myPort) : new InetSocketAddress(myPort));
        } catch (IOException e) {
            closeQuietly(ss);
            throw e;
        }
        Thread t = new Thread(() -> acceptLoop(ss), "NanoHTTPD-accept-" + ss.getLocalPort());
        t.setDaemon(true);
        myServerSocket = ss;
        myThread = t;
        t.start();
    }

    private void acceptLoop(ServerSocket ss) {
        while (!ss.isClosed()) {
            final Socket s;
            try {
                s = ss.accept();
            } catch (IOException e) {
                break; // closed by stop()
            }
            try {
                s.setSoTimeout(SOCKET_READ_TIMEOUT);
                registerConnection(s);
                if (ss.isClosed()) { // stopped meanwhile: closeAllConnections may have missed it
                    closeQuietly(s);
                }
                Thread t = new Thread(() -> serveConnection(s), "NanoHTTPD-connection");
                t.setDaemon(true);
                t.start();
            } catch (Exception e) {
                closeQuietly(s);
                safeUnRegister(s);
            }
        }
    }

    /** Serves the requests of one connection until it closes, times out or asks to close. */
    private void serveConnection(Socket s) {
        try {
            HTTPSession session = new HTTPSession(s.getInputStream(), s.getOutputStream());
            while (session.keepAlive && !s.isClosed()) {
                session.execute();
            }
        } catch (Exception e) {
            // client closed, read timed out or server stopped: end quietly
        } finally {
            closeQuietly(s);
            safeUnRegister(s);
        }
    }

    private void safeUnRegister(Socket s) {
        try {
            unRegisterConnection(s);
        } catch (RuntimeException e) {
            // an override failed; nothing else to do for this connection
        }
    }

    public void stop() {
        closeQuietly(myServerSocket);
        closeAllConnections();
        Thread t = myThread;
        if (t != null && t != Thread.currentThread()) {
            try {
                t.join();
            } catch (InterruptedException e) {
                Thread.currentThread().interrupt();
            }
        }
    }

    public void registerConnection(Socket socket) {
        openConnections.add(socket);
    }

    public void unRegisterConnection(Socket socket) {
        openConnections.remove(socket);
    }

    public void closeAllConnections() {
        for (Socket s : openConnections.toArray(new Socket[0])) {
            closeQuietly(s);
        }
    }

    /** The port the server listens on, or -1 when it is not listening. */
    public int getListeningPort() {
        ServerSocket ss = myServerSocket;
        return ss == null || ss.isClosed() ? -1 : ss.getLocalPort();
    }

    public boolean wasStarted() {
        return myServerSocket != null && myThread != null;
    }

    public boolean isAlive() {
        ServerSocket ss = myServerSocket;
        Thread t = myThread;
        return ss != null && t != null && !ss.isClosed() && t.isAlive();
    }

    /** Parses the body of POST and PUT requests, then calls the five-argument serve. */
    public Response serve(IHTTPSession session) {
        Map<String, String> files = new HashMap<>();
        Method method = session.getMethod();
        if (method == Method.POST || method == Method.PUT) {
            try {
                session.parseBody(files);
            } catch (IOException e) {
                return new Response(Response.Status.INTERNAL_ERROR, MIME_PLAINTEXT,
                        "Internal error: " + e.getMessage());
            } catch (ResponseException e) {
                return new Response(e.getStatus(), MIME_PLAINTEXT, e.getMessage());
            }
        }
        return serve(session.getUri(), method, session.getHeaders(), session.getParms(), files);
    }

    public Response serve(String uri, Method method, Map<String, String> headers,
                          Map<String, String> parms, Map<String, String> files) {
        return new Response(Response.Status.NOT_FOUND, MIME_PLAINTEXT, "Not Found");
    }

    /** Decodes %XX (UTF-8) and '+'; returns null when the text is malformed. */
    protected String decodePercent(String str) {
        if (str == null) {
            return null;
        }
        StringBuilder sb = new StringBuilder(str.length());
        ByteArrayOutputStream bytes = new ByteArrayOutputStream();
        for (int i = 0; i < str.length(); i++) {
            char c = str.charAt(i);
            if (c == '%') {
                if (i + 2 >= str.length()) {
                    return null;
                }
                int hi = Character.digit(str.charAt(i + 1), 16);
                int lo = Character.digit(str.charAt(i + 2), 16);
                if (hi < 0 || lo < 0) {
                    return null;
                }
                bytes.write(hi * 16 + lo);
                i += 2;
                continue;
            }
            if (bytes.size() > 0) { // consecutive %XX bytes form one UTF-8 sequence
                sb.append(bytes.toString(StandardCharsets.UTF_8));
                bytes.reset();
            }
            sb.append(c == '+' ? ' ' : c);
        }
        sb.append(bytes.toString(StandardCharsets.UTF_8));
        return sb.toString();
    }

    /** name=value&amp;... to name to decoded values; a name without '=' gets "". */
    protected Map<String, List<String>> decodeParameters(String queryString) {
        Map<String, List<String>> result = new LinkedHashMap<>();
        if (queryString == null || queryString.isEmpty()) {
            return result;
        }
        for (String pair : queryString.split("&")) {
            if (pair.isEmpty()) {
                continue;
            }
            int eq = pair.indexOf('=');
            String rawName = eq >= 0 ? pair.substring(0, eq) : pair;
            String rawValue = eq >= 0 ? pair.substring(eq + 1) : "";
            String name = decodePercent(rawName);
            String value = decodePercent(rawValue);
            // malformed escapes are kept as they came
            result.computeIfAbsent(name != null ? name : rawName, k -> new ArrayList<>())
                    .add(value != null ? value : rawValue);
        }
        return result;
    }

    /** The same for the raw query string that the session keeps in its parms. */
    protected Map<String, List<String>> decodeParameters(Map<String, String> parms) {
        return decodeParameters(parms == null ? null : parms.get(QUERY_STRING_PARAMETER));
    }

    static String httpDate(long millis) {
        return HTTP_DATE.format(Instant.ofEpochMilli(millis));
    }

    /** Parameters (lower-case names) of a header value such as {@code form-data; name="a"}. */
    static Map<String, String> headerParams(String value) {
        Map<String, String> m = new HashMap<>();
        if (value != null) {
            Matcher mt = HEADER_PARAM.matcher(value);
            while (mt.find()) {
                String v = mt.group(3) != null ? mt.group(3) : mt.group(2).trim();
                m.putIfAbsent(mt.group(1).toLowerCase(Locale.ROOT), v);
            }
        }
        return m;
    }

    /** Adds a "Name: value" line to the headers, the name in lower case. */
    static void putHeader(Map<String, String> headers, String line) {
        int colon = line.indexOf(':');
        if (colon > 0) {
            headers.put(line.substring(0, colon).trim().toLowerCase(Locale.ROOT), line.substring(colon + 1).trim());
        }
    }

    static void closeQuietly(AutoCloseable c) {
        if (c != null) {
            try {
                c.close();
            } catch (Exception e) {
                // ignored
            }
        }
    }

    /** HTTP request methods. */
    public enum Method {
        GET, PUT, POST, DELETE, HEAD, OPTIONS;

        static Method lookup(String name) {
            for (Method m : values()) {
                if (m.name().equals(name)) {
                    return m;
                }
            }
            return null;
        }
    }

    /** An HTTP response: status, MIME type, headers and a body stream. */
    public static class Response {
        private Status status;
        private String mimeType;
        private InputStream data;
        private Method requestMethod;
        private boolean chunkedTransfer;
        private final List<String[]> headers = new ArrayList<>();
        /** Body length when known (-1: read the stream to learn it). */
        long dataLength = -1;
        /** False when the connection closes after this response. */
        boolean keepAlive = true;

        public Response(Status status, String mimeType, InputStream data) {
            this.status = status;
            this.mimeType = mimeType;
            this.data = data;
        }

        /** A text body sent as UTF-8; null means an empty body. */
        public Response(Status status, String mimeType, String txt) {
            this(status, mimeType, (InputStream) null);
            byte[] bytes = txt == null ? new byte[0] : txt.getBytes(StandardCharsets.UTF_8);
            this.data = new ByteArrayInputStream(bytes);
            this.dataLength = bytes.length;
        }

        /** 200 OK, text/html. */
        public Response(String msg) {
            this(Status.OK, MIME_HTML, msg);
        }

        public InputStream getData() {
            return data;
        }

        public void setData(InputStream data) {
            this.data = data;
            this.dataLength = -1;
        }

        public String getMimeType() {
            return mimeType;
        }

        public void setMimeType(String mimeType) {
            this.mimeType = mimeType;
        }

        public Method getRequestMethod() {
            return requestMethod;
        }

        public void setRequestMethod(Method requestMethod) {
            this.requestMethod = requestMethod;
        }

        public Status getStatus() {
            return status;
        }

        public void setStatus(Status status) {
            this.status = status;
        }

        public void addHeader(String name, String value) {
            synchronized (headers) {
                headers.add(new String[] {name, value});
            }
        }

        public void setChunkedTransfer(boolean chunkedTransfer) {
            this.chunkedTransfer = chunkedTransfer;
        }

        private boolean hasHeader(String name) {
            for (String[] h : headers) {
                if (h[0].equalsIgnoreCase(name)) {
                    return true;
                }
            }
            return false;
        }

        /** Writes the status line, headers and (unless HEAD) the body, then flushes. */
        void send(OutputStream out) throws IOException {
            InputStream in = data;
            try {
                Status st = status != null ? status : Status.INTERNAL_ERROR;
                boolean head = requestMethod == Method.HEAD;
                StringBuilder sb = new StringBuilder("HTTP/1.1 ").append(st.getDescription()).append("\r\n");
                synchronized (headers) {
                    if (mimeType != null && !hasHeader("Content-Type")) {
                        sb.append("Content-Type: ").append(mimeType).append("\r\n");
                    }
                    if (!hasHeader("Date")) {
                        sb.append("Date: ").append(httpDate(System.currentTimeMillis())).append("\r\n");
                    }
                    for (String[] h : headers) {
                        sb.append(h[0]).append(": ").append(h[1]).append("\r\n");
                    }
                }
                byte[] whole = null;
                long length = dataLength;
                if (chunkedTransfer) {
                    sb.append("Transfer-Encoding: chunked\r\n");
                } else {
                    if (in == null) {
                        length = 0;
                    } else if (length < 0) {
                        whole = in.readAllBytes();
                        length = whole.length;
                    }
                    sb.append("Content-Length: ").append(length).append("\r\n");
                }
                sb.append("Connection: ").append(keepAlive ? "keep-alive" : "close").append("\r\n\r\n");
                out.write(sb.toString().getBytes(StandardCharsets.UTF_8));
                if (!head && in != null) {
                    if (chunkedTransfer) {
                        sendChunked(in, out);
                    } else if (whole != null) {
                        out.write(whole);
                    } else {
                        copy(in, out, length);
                    }
                }
                out.flush();
            } finally {
                closeQuietly(in);
            }
        }

        private static void sendChunked(InputStream in, OutputStream out) throws IOException {
            byte[] buf = new byte[16384];
            int n;
            while ((n = in.read(buf)) >= 0) {
                if (n > 0) {
                    out.write((Integer.toHexString(n) + "\r\n").getBytes(StandardCharsets.US_ASCII));
                    out.write(buf, 0, n);
                    out.write(CRLF);
                }
            }
            out.write("0\r\n\r\n".getBytes(StandardCharsets.US_ASCII));
        }

        private static void copy(InputStream in, OutputStream out, long length) throws IOException {
            byte[] buf = new byte[16384];
            while (length > 0) {
                int n = in.read(buf, 0, (int) Math.min(buf.length, length));
                if (n < 0) {
                    throw new IOException("Response data shorter than its length");
                }
                out.write(buf, 0, n);
                length -= n;
            }
        }

        private static final byte[] CRLF = {'\r', '\n'};

        /** HTTP status codes. */
        public enum Status {
            OK(200, "OK"),
            CREATED(201, "Created"),
            ACCEPTED(202, "Accepted"),
            NO_CONTENT(204, "No Content"),
            PARTIAL_CONTENT(206, "Partial Content"),
            REDIRECT(301, "Moved Permanently"),
            NOT_MODIFIED(304, "Not Modified"),
            BAD_REQUEST(400, "Bad Request"),
            UNAUTHORIZED(401, "Unauthorized"),
            FORBIDDEN(403, "Forbidden"),
            NOT_FOUND(404, "Not Found"),
            METHOD_NOT_ALLOWED(405, "Method Not Allowed"),
            RANGE_NOT_SATISFIABLE(416, "Requested Range Not Satisfiable"),
            INTERNAL_ERROR(500, "Internal Server Error");

            private final int requestStatus;
            private final String reason;

            Status(int requestStatus, String reason) {
                this.requestStatus = requestStatus;
                this.reason = reason;
            }

            public int getRequestStatus() {
                return requestStatus;
            }

            /** Code and reason, e.g. "200 OK". */
            public String getDescription() {
                return requestStatus + " " + reason;
            }
        }
    }

    /** Thrown to answer a request with a given status and message. */
    public static final class ResponseException extends Exception {
        private static final long serialVersionUID = 1L;
        private final Response.Status status;

        public ResponseException(Response.Status status, String message) {
            super(message);
            this.status = status;
        }

        public ResponseException(Response.Status status, String message, Exception e) {
            super(message, e);
            this.status = status;
        }

        public Response.Status getStatus() {
            return status;
        }
    }

    /** One HTTP request as seen by serve. */
    public interface IHTTPSession {
        void execute() throws IOException;

        CookieHandler getCookies();

        Map<String, String> getHeaders();

        InputStream getInputStream();

        Method getMethod();

        Map<String, String> getParms();

        String getUri();

        void parseBody(Map<String, String> files) throws IOException, ResponseException;
    }

    /** The request's cookies; cookies set or deleted go out as Set-Cookie headers. */
    public static class CookieHandler {
        private final Map<String, String> cookies = new LinkedHashMap<>();
        private final List<String> queue = new ArrayList<>();

        CookieHandler(String cookieHeader) {
            if (cookieHeader != null) {
                for (String pair : cookieHeader.split(";")) {
                    int eq = pair.indexOf('=');
                    if (eq > 0) {
                        cookies.put(pair.substring(0, eq).trim(), pair.substring(eq + 1).trim());
                    }
                }
            }
        }

        public synchronized String read(String name) {
            return cookies.get(name);
        }

        public synchronized void set(String name, String value, int expiresDays) {
            long expires = System.currentTimeMillis() + expiresDays * 86400000L;
            queue.add(name + "=" + (value == null ? "" : value) + "; expires=" + httpDate(expires));
        }

        /** Sends the cookie back already expired. */
        public void delete(String name) {
            set(name, "", -30);
        }

        synchronized void unloadQueue(Response response) {
            for (String cookie : queue) {
                response.addHeader("Set-Cookie", cookie);
            }
            queue.clear();
        }
    }

    /** Reads at most {@code remaining} bytes of another stream. */
    static class BoundedInputStream extends FilterInputStream {
        private long remaining;
        private final boolean closeUnderlying;

        BoundedInputStream(InputStream in, long limit, boolean closeUnderlying) {
            super(in);
            this.remaining = limit;
            this.closeUnderlying = closeUnderlying;
        }

        @Override
        public int read() throws IOException {
            if (remaining <= 0) {
                return -1;
            }
            int c = in.read();
            remaining = c < 0 ? 0 : remaining - 1;
            return c;
        }

        @Override
        public int read(byte[] b, int off, int len) throws IOException {
            if (remaining <= 0) {
                return -1;
            }
            if (len == 0) {
                return 0;
            }
            int n = in.read(b, off, (int) Math.min(len, remaining));
            remaining = n < 0 ? 0 : remaining - n;
            return n;
        }

        @Override
        public long skip(long n) throws IOException {
            long s = in.skip(Math.min(n, remaining));
            remaining -= Math.max(s, 0);
            return s;
        }

        @Override
        public int available() throws IOException {
            return (int) Math.min(in.available(), remaining);
        }

        @Override
        public boolean markSupported() {
            return false;
        }

        @Override
        public void close() throws IOException {
            if (closeUnderlying) { // a request body must not close the socket
                in.close();
            }
        }
    }

    /** The session of one connection, reused for each request on it. */
    class HTTPSession implements IHTTPSession {
        private final BufferedInputStream in;
        private final OutputStream out;
        private Method method;
        private String uri;
        private Map<String, String> headers = new LinkedHashMap<>();
        private Map<String, String> parms = new LinkedHashMap<>();
        private CookieHandler cookies = new CookieHandler(null);
        private InputStream body = new ByteArrayInputStream(new byte[0]);
        private byte[] bodyBytes;
        private final List<File> tempFiles = new ArrayList<>();
        boolean keepAlive = true;

        HTTPSession(InputStream in, OutputStream out) {
            this.in = new BufferedInputStream(in);
            this.out = new BufferedOutputStream(out, 16384);
        }

        @Override
        public void execute() throws IOException {
            method = null;
            uri = null;
            bodyBytes = null;
            headers = new LinkedHashMap<>();
            parms = new LinkedHashMap<>();
            cookies = new CookieHandler(null);
            body = new BoundedInputStream(in, 0, false);
            try {
                Response r = readAndServe();
                r.setRequestMethod(method);
                cookies.unloadQueue(r);
                r.keepAlive = keepAlive;
                r.send(out);
                if (keepAlive) { // skip what serve left of the body
                    byte[] buf = new byte[8192];
                    while (body.read(buf) >= 0) {
                        // discard
                    }
                }
            } finally {
                for (File f : tempFiles) {
                    if (!f.delete()) {
                        f.deleteOnExit();
                    }
                }
                tempFiles.clear();
            }
        }

        /** Reads the request line and headers and calls serve; never returns null. */
        private Response readAndServe() throws IOException {
            String line;
            do {
                line = readLine();
                if (line == null) {
                    throw new SocketException("NanoHTTPD: connection closed by the client");
                }
            } while (line.isEmpty());
            String[] parts = line.trim().split("\\s+");
            method = parts.length == 2 || parts.length == 3 ? Method.lookup(parts[0]) : null;
            if (method == null || parts.length == 3 && !parts[2].startsWith("HTTP/")) {
                return badRequest("Bad request line");
            }
            for (line = readLine(); line != null && !line.isEmpty(); line = readLine()) {
                putHeader(headers, line);
            }
            if (line == null) {
                throw new SocketException("NanoHTTPD: connection closed inside the headers");
            }
            if ("close".equalsIgnoreCase(headers.get("connection"))) {
                keepAlive = false;
            }
            long length = 0;
            String cl = headers.get("content-length");
            if (cl != null) {
                try {
                    length = Long.parseLong(cl.trim());
                } catch (NumberFormatException e) {
                    length = -1;
                }
                if (length < 0) {
                    return badRequest("Bad Content-Length");
                }
            }
            body = new BoundedInputStream(in, length, false);
            try {
                String target = parts[1];
                int q = target.indexOf('?');
                uri = decodePercent(q >= 0 ? target.substring(0, q) : target);
                if (uri == null) {
                    return badRequest("Bad URI");
                }
                if (q >= 0) {
                    String query = target.substring(q + 1);
                    for (Map.Entry<String, List<String>> e : decodeParameters(query).entrySet()) {
                        if (!e.getValue().isEmpty()) {
                            parms.put(e.getKey(), e.getValue().get(0));
                        }
                    }
                    parms.put(QUERY_STRING_PARAMETER, query);
                }
                cookies = new CookieHandler(headers.get("cookie"));
                Response r = serve(this);
                return r != null ? r : new Response(Response.Status.INTERNAL_ERROR, MIME_PLAINTEXT,
                        "serve returned no response");
            } catch (Exception e) { // includes failures of overrides called through JNI
                if (e instanceof ResponseException) { // checked, but a native override may throw it
                    return new Response(((ResponseException) e).getStatus(), MIME_PLAINTEXT, e.getMessage());
                }
                String msg = e.getMessage() != null ? e.getMessage() : e.toString();
                return new Response(Response.Status.INTERNAL_ERROR, MIME_PLAINTEXT, msg);
            }
        }

        private Response badRequest(String message) {
            keepAlive = false;
            return new Response(Response.Status.BAD_REQUEST, MIME_PLAINTEXT, message);
        }

        /** One line without its CRLF (UTF-8), or null at the end of the stream. */
        private String readLine() throws IOException {
            ByteArrayOutputStream buf = new ByteArrayOutputStream();
            int c;
            while ((c = in.read()) != '\n') {
                if (c < 0) {
                    return null;
                }
                buf.write(c);
            }
            String s = buf.toString(StandardCharsets.UTF_8);
            return s.endsWith("\r") ? s.substring(0, s.length() - 1) : s;
        }

        @Override
        public CookieHandler getCookies() {
            return cookies;
        }

        @Override
        public Map<String, String> getHeaders() {
            return headers;
        }

        /** The body (limited to Content-Length); after parseBody, the body it read. */
        @Override
        public InputStream getInputStream() {
            return bodyBytes != null ? new ByteArrayInputStream(bodyBytes) : body;
        }

        @Override
        public Method getMethod() {
            return method;
        }

        @Override
        public Map<String, String> getParms() {
            return parms;
        }

        @Override
        public String getUri() {
            return uri;
        }

        @Override
        public void parseBody(Map<String, String> files) throws IOException, ResponseException {
            if (bodyBytes == null) {
                bodyBytes = body.readAllBytes();
            }
            byte[] data = bodyBytes;
            if (method == Method.PUT) {
                files.put("content", saveTmpFile(data, 0, data.length));
                return;
            }
            if (method != Method.POST) {
                return;
            }
            String contentType = headers.get("content-type");
            String type = contentType == null ? "" : contentType.toLowerCase(Locale.ROOT).trim();
            if (type.startsWith("multipart/form-data")) {
                String boundary = headerParams(contentType).get("boundary");
                if (boundary == null || boundary.isEmpty()) {
                    throw new ResponseException(Response.Status.BAD_REQUEST,
                            "Bad request: multipart/form-data without a boundary");
                }
                parseMultipart(data, boundary, files);
            } else if (type.startsWith("application/x-www-form-urlencoded")) {
                String text = new String(data, StandardCharsets.UTF_8).trim();
                for (Map.Entry<String, List<String>> e : decodeParameters(text).entrySet()) {
                    if (!e.getValue().isEmpty()) {
                        parms.put(e.getKey(), e.getValue().get(0));
                    }
                }
            } else {
                files.put("postData", new String(data, StandardCharsets.UTF_8));
            }
        }

        private void parseMultipart(byte[] data, String boundary, Map<String, String> files)
                throws IOException, ResponseException {
            byte[] delimiter = ("--" + boundary).getBytes(StandardCharsets.UTF_8);
            byte[] nextDelimiter = ("\r\n--" + boundary).getBytes(StandardCharsets.UTF_8);
            int pos = indexOf(data, delimiter, 0);
            if (pos < 0) {
                throw malformed();
            }
            pos += delimiter.length;
            while (true) {
                if (pos + 1 < data.length && data[pos] == '-' && data[pos + 1] == '-') {
                    return; // closing delimiter
                }
                int headersStart = indexOf(data, new byte[] {'\r', '\n'}, pos);
                int headersEnd = indexOf(data, new byte[] {'\r', '\n', '\r', '\n'}, pos);
                if (headersStart < 0 || headersEnd < 0) {
                    throw malformed();
                }
                Map<String, String> partHeaders = new HashMap<>();
                String headerText = new String(data, headersStart + 2, Math.max(0, headersEnd - headersStart - 2),
                        StandardCharsets.UTF_8);
                for (String h : headerText.split("\r\n")) {
                    putHeader(partHeaders, h);
                }
                int contentStart = headersEnd + 4;
                int contentEnd = indexOf(data, nextDelimiter, contentStart);
                if (contentEnd < 0) {
                    throw malformed();
                }
                Map<String, String> disposition = headerParams(partHeaders.get("content-disposition"));
                String name = disposition.get("name");
                if (name != null) {
                    String fileName = disposition.get("filename");
                    if (fileName != null) {
                        files.put(name, saveTmpFile(data, contentStart, contentEnd - contentStart));
                        parms.put(name, fileName);
                    } else {
                        parms.put(name, new String(data, contentStart, contentEnd - contentStart,
                                StandardCharsets.UTF_8));
                    }
                }
                pos = contentEnd + nextDelimiter.length;
            }
        }

        private ResponseException malformed() {
            return new ResponseException(Response.Status.BAD_REQUEST, "Malformed multipart body");
        }

        /** Writes bytes to a new temporary file, deleted after the response; returns its path. */
        private String saveTmpFile(byte[] data, int offset, int length) throws IOException {
            File f = File.createTempFile("NanoHTTPD-", "");
            tempFiles.add(f);
            try (OutputStream o = new FileOutputStream(f)) {
                o.write(data, offset, length);
            }
            return f.getAbsolutePath();
        }
    }

    private static int indexOf(byte[] data, byte[] pattern, int from) {
        outer:
        for (int i = Math.max(from, 0); i <= data.length - pattern.length; i++) {
            for (int j = 0; j < pattern.length; j++) {
                if (data[i + j] != pattern[j]) {
                    continue outer;
                }
            }
            return i;
        }
        return -1;
    }
}
