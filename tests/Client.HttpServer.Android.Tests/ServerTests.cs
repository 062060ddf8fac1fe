using System.Net;
using System.Net.Sockets;
using System.Text;
using Com.Pelteno.Nanohttpdserver;
using Xunit;
using Status = Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status;

namespace Client.HttpServer.Android.Tests;

public class ServerTests {

	class HelloServer : NanoHTTPD {
		public HelloServer () : base ("127.0.0.1", 0) {}

		public override Response Serve (IHTTPSession session)
		{
			// Only "/fail" makes missing null, so the Length check below throws; every other uri
			// gets an empty string and goes on.
			string missing = session.Uri == "/fail" ? null : "";
			if (missing.Length > 0) // a NullReferenceException on the Java server's thread
				return null;
			if (session.Uri == "/refuse")
				throw new ResponseException (Status.Forbidden, "not for you");
			var response = new Response (Status.Created, "text/plain", "hello " + session.Uri);
			response.AddHeader ("X-Served-By", "csharp");
			return response;
		}
	}

	[Fact]
	public async Task ManagedServeOverrideAnswersOverHttp ()
	{
		var server = new HelloServer ();
		server.Start ();
		try {
			Assert.True (server.IsAlive);
			Assert.True (server.WasStarted);
			// The server was built with port 0; once started, ListeningPort gives the port
			// actually bound.
			Assert.True (server.ListeningPort > 0);
			var answer = await Http.ClientFor (server).GetAsync ("/world");
			Assert.Equal (HttpStatusCode.Created, answer.StatusCode);
			Assert.Equal ("text/plain", answer.Content.Headers.ContentType.MediaType);
			Assert.Equal ("csharp", answer.Headers.GetValues ("X-Served-By").Single ());
			Assert.Equal ("hello /world", await answer.Content.ReadAsStringAsync ());
		} finally {
			server.Stop ();
		}
		// IsAlive turns false once Stop has returned.
		Assert.False (server.IsAlive);
	}

	[Fact]
	public async Task ExceptionsCrossTheBridge ()
	{
		var server = new HelloServer ();
		server.Start ();
		try {
			var client = Http.ClientFor (server);
			// The NullReferenceException from "/fail" comes back as a 500.
			Assert.Equal (HttpStatusCode.InternalServerError, (await client.GetAsync ("/fail")).StatusCode);
			var refused = await client.GetAsync ("/refuse");
			Assert.Equal (HttpStatusCode.Forbidden, refused.StatusCode);
			Assert.Contains ("not for you", await refused.Content.ReadAsStringAsync ());
			// A request after both failures still gets 201, so an exception in Serve does not stop
			// the server.
			Assert.Equal (HttpStatusCode.Created, (await client.GetAsync ("/again")).StatusCode);
		} finally {
			server.Stop ();
		}

		// An unknown name makes the Java valueOf throw; it arrives as a Java.Lang.Exception whose
		// Message, read from Java, names the value.
		var e = Assert.ThrowsAny<Java.Lang.Exception> (() => Status.ValueOf ("NOPE"));
		Assert.Contains ("NOPE", e.Message);
	}

	class FormServer : NanoHTTPD {
		public FormServer () : base ("127.0.0.1", 0) {}

		/// <summary>
		/// Overrides the five-argument Serve: the form field arrives in parms, and header names are
		/// looked up in lower case.
		/// </summary>
		public override Response Serve (string uri, Method method, IDictionary<string, string> headers, IDictionary<string, string> parms, IDictionary<string, string> files)
			=> new Response (Status.Ok, MimePlaintext, $"{method} {uri} name={parms ["name"]} type={headers ["content-type"]}");
	}

	[Fact]
	public async Task FiveArgumentServeOverrideGetsThePostedForm ()
	{
		var server = new FormServer ();
		server.Start ();
		try {
			var answer = await Http.ClientFor (server).PostAsync ("/form", new FormUrlEncodedContent (new Dictionary<string, string> { ["name"] = "reader one" }));
			Assert.Equal ("POST /form name=reader one type=application/x-www-form-urlencoded", await answer.Content.ReadAsStringAsync ());
		} finally {
			server.Stop ();
		}
	}

	class CountingServer : NanoHTTPD {
		/// <summary>
		/// Public counters, bumped with Interlocked because the hooks run on the server's threads
		/// rather than the test's.
		/// </summary>
		public int Registered, Unregistered;

		public CountingServer () : base ("127.0.0.1", 0) {}

		public override void RegisterConnection (Java.Net.Socket p0)
		{
			Interlocked.Increment (ref Registered);
			// Calling the base keeps NanoHTTPD's own handling of the connection.
			base.RegisterConnection (p0);
		}

		public override void UnRegisterConnection (Java.Net.Socket p0)
		{
			Interlocked.Increment (ref Unregistered);
			base.UnRegisterConnection (p0);
		}

		public override Response Serve (IHTTPSession session) => new Response (Status.Ok, MimePlaintext, "ok");
	}

	[Fact]
	public void ConnectionHooksSeeEachConnectionAndStopClosesKeepAlive ()
	{
		var server = new CountingServer ();
		server.Start ();
		using var tcp = new TcpClient ("127.0.0.1", server.ListeningPort);
		var stream = tcp.GetStream ();
		stream.ReadTimeout = 10000;
		var buffer = new byte [4096];
		try {
			// HTTP/1.1 without "Connection: close" keeps the socket open after the answer.
			stream.Write (Encoding.ASCII.GetBytes ("GET / HTTP/1.1\r\nHost: test\r\n\r\n"));
			string answer = "";
			// The answer may arrive in pieces, so reads go on until the body "ok" ends it.
			while (!answer.EndsWith ("ok"))
				answer += Encoding.ASCII.GetString (buffer, 0, stream.Read (buffer));
			Assert.StartsWith ("HTTP/1.1 200 OK", answer);
			Assert.Equal (1, server.Registered);
		} finally {
			server.Stop ();
		}
		// A read of 0 bytes means the server closed the kept-alive connection when it stopped.
		Assert.Equal (0, stream.Read (buffer));
		// UnRegisterConnection may run on another thread after the socket closes, so the count is
		// awaited for up to 5 s.
		Assert.True (SpinWait.SpinUntil (() => server.Unregistered == 1, 5000));
	}
}
