/*
 * Checks what a C# Serve override reads through IHTTPSession: uri, parameters, headers, cookies,
 * the raw body and parsed uploads. Also checks that a subclass can call NanoHTTPD's protected
 * percent and parameter decoding.
 */
using System.Net.Http.Headers;
using System.Text;
using Android.Runtime;
using Com.Pelteno.Nanohttpdserver;
using Xunit;
using Status = Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status;

namespace Client.HttpServer.Android.Tests;

public class SessionTests {

	/// <summary>Answers with what it read from the session.</summary>
	class SessionServer : NanoHTTPD {
		public SessionServer () : base ("127.0.0.1", 0) {}

		public override Response Serve (IHTTPSession session)
		{
			string seen;
			if (session.Uri == "/raw") {
				seen = new StreamReader (session.InputStream).ReadToEnd ();
			} else if (Method.Get.Equals (session.Method)) {
				seen = $"{session.Uri} x={session.Parms ["x"]} header={session.Headers ["x-test"]} cookies={session.Cookies != null}";
			} else {
				// A Java-backed map that ParseBody fills. Each key is a field name, and its value
				// is the path of a temporary file holding that part's content, as read below.
				var files = new JavaDictionary<string, string> ();
				try {
					session.ParseBody (files);
				} catch (ResponseException e) {
					// Keeps the exception's status, so a malformed body answers 400 with
					// "refused".
					return new Response (e.Status, MimePlaintext, "refused");
				}
				var parms = session.Parms;
				// Each entry becomes key=name:text, with the name taken from Parms (empty when
				// absent). For example, a file field "upload" named notes.txt gives
				// "upload=notes.txt:file text".
				seen = string.Join (";", files.Keys.Select (k => $"{k}={(parms.TryGetValue (k, out string name) ? name : "")}:{File.ReadAllText (files [k])}"));
			}
			return new Response (Status.Ok, MimePlaintext, $"{session.Method} {seen}");
		}
	}

	[Fact]
	public async Task SessionGivesTheRequestAndItsBody ()
	{
		var server = new SessionServer ();
		server.Start ();
		try {
			var client = Http.ClientFor (server);
			var get = new HttpRequestMessage (HttpMethod.Get, "/a%20b?x=1%2B1");
			get.Headers.Add ("X-Test", "yes");
			get.Headers.Add ("Cookie", "c=v");
			// %20 and %2B are decoded in both the path and the query, so the path is "/a b" and x
			// is "1+1".
			Assert.Equal ("GET /a b x=1+1 header=yes cookies=True", await (await client.SendAsync (get)).Content.ReadAsStringAsync ());

			var upload = new MultipartFormDataContent { { new ByteArrayContent (Encoding.UTF8.GetBytes ("file text")), "upload", "notes.txt" } };
			Assert.Equal ("POST upload=notes.txt:file text", await (await client.PostAsync ("/", upload)).Content.ReadAsStringAsync ());

			// A PUT body lands under the key "content" with no parameter, hence "content=:put
			// text".
			Assert.Equal ("PUT content=:put text", await (await client.PutAsync ("/", new StringContent ("put text"))).Content.ReadAsStringAsync ());
			Assert.Equal ("POST raw body", await (await client.PostAsync ("/raw", new StringContent ("raw body"))).Content.ReadAsStringAsync ());
		} finally {
			server.Stop ();
		}
	}

	[Fact]
	public async Task MultipartBodyWithoutBoundaryIsABadRequest ()
	{
		var server = new SessionServer ();
		server.Start ();
		try {
			var body = new StringContent ("--x\r\n");
			// A multipart content type without a boundary makes ParseBody throw the
			// ResponseException caught above.
			body.Headers.ContentType = MediaTypeHeaderValue.Parse ("multipart/form-data");
			var answer = await Http.ClientFor (server).PostAsync ("/", body);
			Assert.Equal (400, (int) answer.StatusCode);
			Assert.Equal ("refused", await answer.Content.ReadAsStringAsync ());
		} finally {
			server.Stop ();
		}
	}

	class DecodingServer : NanoHTTPD {
		public DecodingServer () : base (0) {}

		public string Percent (string text) => DecodePercent (text);

		public IDictionary<string, IList<string>> Parameters (string query) => DecodeParameters (query);

		public override Response Serve (IHTTPSession session)
			=> new Response (Status.Ok, MimePlaintext, string.Join (",", DecodeParameters (session.Parms) ["q"]));
	}

	[Fact]
	public async Task SubclassDecodesQueries ()
	{
		var server = new DecodingServer ();
		Assert.Equal ("a b!", server.Percent ("a+b%21"));
		// An invalid percent escape gives null rather than an exception.
		Assert.Null (server.Percent ("%zz"));
		// A repeated key keeps all its values in order, here 1 then 2.
		var parameters = server.Parameters ("a=1&a=2&b=x%21");
		Assert.Equal (new [] { "1", "2" }, parameters ["a"]);
		Assert.Equal (new [] { "x!" }, parameters ["b"]);

		server.Start ();
		try {
			Assert.Equal ("1,2 3", await Http.ClientFor (server.ListeningPort).GetStringAsync ("/?q=1&q=2+3"));
		} finally {
			server.Stop ();
		}
	}
}
