/*
 * Serves temporary folders through SimpleWebServer and checks its file lookup across roots,
 * ranges, path and folder rules and ETags. It does this over HTTP and by calling Serve directly.
 * It also covers the static index file names and a plugin found on the Java class path.
 */
using System.Net;
using System.Net.Http.Headers;
using Android.Runtime;
using Com.Pelteno.Nanohttpdserver;
using Xunit;

namespace Client.HttpServer.Android.Tests;

// One class, so that these tests, which share SimpleWebServer's static index file names, run one after another.
public class SimpleWebServerTests {

	[Fact]
	public async Task ServesFilesFromSeveralRoots ()
	{
		string first = Http.MakeFolder (("index.html", "<h1>home</h1>"), ("notes.txt", "0123456789"));
		string second = Http.MakeFolder (("extra.txt", "second root"));
		// Two roots: a file in either one is served, as the notes.txt and extra.txt requests show.
		var server = new SimpleWebServer ("127.0.0.1", 0, new List<Java.IO.File> { new (first), new (second) }, true);
		server.Start ();
		try {
			var client = Http.ClientFor (server);
			var notes = await client.GetAsync ("/notes.txt");
			Assert.Equal ("text/plain", notes.Content.Headers.ContentType.MediaType);
			Assert.Equal ("0123456789", await notes.Content.ReadAsStringAsync ());
			// "/" serves index.html from the first root.
			Assert.Equal ("<h1>home</h1>", await client.GetStringAsync ("/"));
			Assert.Equal ("second root", await client.GetStringAsync ("/extra.txt"));
			Assert.Equal (HttpStatusCode.NotFound, (await client.GetAsync ("/missing.txt")).StatusCode);

			var range = new HttpRequestMessage (HttpMethod.Get, "/notes.txt");
			// The inclusive range of bytes 2 to 5 of "0123456789" gives 206 and "2345".
			range.Headers.Range = new RangeHeaderValue (2, 5);
			var part = await client.SendAsync (range);
			Assert.Equal (HttpStatusCode.PartialContent, part.StatusCode);
			Assert.Equal ("2345", await part.Content.ReadAsStringAsync ());
		} finally {
			server.Stop ();
		}
	}

	[Fact]
	public async Task AnswersByTheRulesOfStaticFiles ()
	{
		string root = Http.MakeFolder (("notes.txt", "0123456789"), ("sub/page.txt", "page"));
		var server = new SimpleWebServer ("127.0.0.1", 0, new Java.IO.File (root), true);
		server.Start ();
		try {
			var client = Http.ClientFor (server);
			// Sent raw because HttpClient's Uri would remove the ".." segments before sending; a
			// path that climbs above the root gets 403.
			Assert.StartsWith ("HTTP/1.1 403", Http.Raw (server.ListeningPort, "GET /sub/../../etc/passwd HTTP/1.1\r\nHost: t\r\nConnection: close\r\n\r\n"));

			var folder = await client.GetAsync ("/sub");
			Assert.Equal (HttpStatusCode.MovedPermanently, folder.StatusCode);
			// A folder asked for without its trailing slash gets a 301 to the same path with one;
			// ClientFor turns off redirects so this can be seen.
			Assert.Equal ("/sub/", folder.Headers.Location.OriginalString);

			// headers filled from C#, read by the Java server
			var pastEnd = new JavaDictionary<string, string> { ["range"] = "bytes=50-" };
			// Serve is called directly, with a JavaDictionary and plain Dictionaries as its maps.
			// A range starting at byte 50 of a 10-byte file gives 416.
			var none = new Dictionary<string, string> ();
			Assert.Equal (NanoHTTPD.Response.Status.RangeNotSatisfiable, server.Serve ("/notes.txt", NanoHTTPD.Method.Get, pastEnd, none, none).GetStatus ());

			var again = new HttpRequestMessage (HttpMethod.Get, "/notes.txt");
			// Sending back the ETag of a first GET as If-None-Match gives 304.
			again.Headers.IfNoneMatch.Add ((await client.GetAsync ("/notes.txt")).Headers.ETag);
			Assert.Equal (HttpStatusCode.NotModified, (await client.SendAsync (again)).StatusCode);
		} finally {
			server.Stop ();
		}
	}

	[Fact]
	public async Task IndexFileNamesCanBeReplaced ()
	{
		string root = Http.MakeFolder (("index.html", "index"), ("home.html", "home"));
		var server = new SimpleWebServer ("127.0.0.1", 0, new Java.IO.File (root), true);
		// IndexFileNames is static and shared by every server, so it is copied here and restored
		// in finally for the other tests.
		var saved = SimpleWebServer.IndexFileNames.Cast<string> ().ToList ();
		Assert.Equal (new [] { "index.html", "index.htm" }, saved.Take (2));
		// Set after the server was built and still used at request time, so "/" serves home.html
		// even though index.html exists.
		SimpleWebServer.IndexFileNames = new List<string> { "home.html" };
		server.Start ();
		try {
			Assert.Equal ("home", await Http.ClientFor (server).GetStringAsync ("/"));
		} finally {
			server.Stop ();
			SimpleWebServer.IndexFileNames = saved;
		}
	}

	[Fact]
	public async Task PluginOnTheClassPathServesItsMimeType ()
	{
		// There is no index.html here, so "/" is answered from index.greeting, an index name the
		// plugin adds.
		string root = Http.MakeFolder (("hi.greeting", "reader"), ("index.greeting", "index"));
		var server = new SimpleWebServer ("127.0.0.1", 0, new Java.IO.File (root), true);
		server.Start ();
		try {
			var client = Http.ClientFor (server);
			Assert.Equal ("Hello, reader", await client.GetStringAsync ("/hi.greeting"));
			Assert.Equal ("Hello, index", await client.GetStringAsync ("/"));
		} finally {
			server.Stop ();
		}

		// Creates the plugin's Java object directly through JNI: find the class and its
		// no-argument constructor, then allocate and run it.
		IntPtr jclass = JNIEnv.FindClass ("testplugin/GreetingPlugin");
		IntPtr ctor = JNIEnv.GetMethodID (jclass, "<init>", "()V");
		IntPtr instance = JNIEnv.StartCreateInstance (jclass, ctor);
		JNIEnv.FinishCreateInstance (instance, jclass, ctor);
		// TransferLocalRef hands the local reference over to the returned peer, a wrapper typed by
		// the interface.
		var info = Java.Lang.Object.GetObject<IWebServerPluginInfo> (instance, JniHandleOwnership.TransferLocalRef);
		Assert.Equal (new [] { "text/x-greeting" }, info.GetMimeTypes ());
		Assert.Equal (new [] { "index.greeting" }, info.GetIndexFilesForMimeType ("text/x-greeting"));
		var plugin = info.GetWebServerPlugin ("text/x-greeting");
		plugin.Initialize (new Dictionary<string, string> { ["greeting"] = "hi" });
		Assert.True (plugin.CanServeUri ("/hi.greeting", new Java.IO.File (root)));
		var response = plugin.ServeFile ("/hi.greeting", new Dictionary<string, string> (), new Java.IO.File (Path.Combine (root, "hi.greeting")), "text/x-greeting");
		// Data reads the Java response body as a .NET stream.
		Assert.Equal ("Hello, reader", new StreamReader (response.Data).ReadToEnd ());
	}
}
