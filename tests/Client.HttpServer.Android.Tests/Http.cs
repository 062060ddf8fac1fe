/*
 * Test helpers: HttpClients aimed at a port, a raw TCP exchange, and temporary folders of files
 * for the servers to serve.
 */
using System.Net.Sockets;
using System.Text;
using Com.Pelteno.Nanohttpdserver;

namespace Client.HttpServer.Android.Tests;

/// <summary>Clients for the servers under test, all on 127.0.0.1.</summary>
static class Http {

	/// <summary>
	/// Redirects are not followed, so tests can see a 301 and its Location.
	/// </summary>
	public static HttpClient ClientFor (int port)
		=> new HttpClient (new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri ($"http://127.0.0.1:{port}"), Timeout = TimeSpan.FromSeconds (20) };

	public static HttpClient ClientFor (NanoHTTPD server) => ClientFor (server.ListeningPort);

	/// <summary>Sends a request as written and reads the answer until the server closes.</summary>
	public static string Raw (int port, string request)
	{
		using var tcp = new TcpClient ("127.0.0.1", port);
		var stream = tcp.GetStream ();
		stream.ReadTimeout = 10000;
		stream.Write (Encoding.ASCII.GetBytes (request));
		// ReadToEnd returns only when the server closes the connection, so the request should ask
		// for "Connection: close"; otherwise the read fails after the 10 s timeout.
		return new StreamReader (stream).ReadToEnd ();
	}

	public static string MakeFolder (params (string path, string text)[] files)
	{
		string root = Directory.CreateTempSubdirectory ("www-").FullName;
		foreach (var (path, text) in files) {
			// Makes the parent folders of nested paths such as "sub/page.txt" first.
			Directory.CreateDirectory (Path.GetDirectoryName (Path.Combine (root, path)));
			File.WriteAllText (Path.Combine (root, path), text);
		}
		return root;
	}
}
