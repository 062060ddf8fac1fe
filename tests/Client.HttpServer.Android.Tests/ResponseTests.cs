/*
 * Checks that a Response built and changed from C# is sent as last set. Also checks that the
 * Status and Method enum constants read their values from Java.
 */
using System.Net;
using System.Text;
using Com.Pelteno.Nanohttpdserver;
using Xunit;
using Status = Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status;

namespace Client.HttpServer.Android.Tests;

public class ResponseTests {

	class ResponseServer : NanoHTTPD {
		public ResponseServer () : base ("127.0.0.1", 0) {}

		public override Response Serve (IHTTPSession session)
		{
			var response = new Response (Status.Ok, MimeHtml, "first");
			response.MimeType = "text/x-custom";
			response.SetStatus (Status.Accepted);
			response.RequestMethod = session.Method;
			// Reads the body the constructor set, before Data is replaced, to show the string body
			// is readable as a stream.
			string first = new StreamReader (response.Data).ReadToEnd ();
			response.Data = new MemoryStream (Encoding.UTF8.GetBytes ("streamed body"));
			response.SetChunkedTransfer (true);
			// The header packs what the getters return after the setters, so one assertion checks
			// status, type, method and first body together.
			response.AddHeader ("X-Check", $"{response.GetStatus ().Description}|{response.MimeType}|{response.RequestMethod}|{first}");
			return response;
		}
	}

	[Fact]
	public async Task ResponseBuiltInCSharpIsSentAsSet ()
	{
		var server = new ResponseServer ();
		server.Start ();
		try {
			var answer = await Http.ClientFor (server).GetAsync ("/");
			Assert.Equal (HttpStatusCode.Accepted, answer.StatusCode);
			Assert.Equal ("text/x-custom", answer.Content.Headers.ContentType.MediaType);
			Assert.True (answer.Headers.TransferEncodingChunked);
			Assert.Equal ("202 Accepted|text/x-custom|GET|first", answer.Headers.GetValues ("X-Check").Single ());
			Assert.Equal ("streamed body", await answer.Content.ReadAsStringAsync ());
		} finally {
			server.Stop ();
		}

		// The one-argument constructor defaults to 200 and HTML.
		var page = new NanoHTTPD.Response ("<p>hi</p>");
		Assert.Equal (Status.Ok, page.GetStatus ());
		Assert.Equal (NanoHTTPD.MimeHtml, page.MimeType);
	}

	[Fact]
	public void EnumConstantsComeFromJava ()
	{
		Assert.Equal (404, Status.NotFound.RequestStatus);
		Assert.Equal ("416 Requested Range Not Satisfiable", Status.RangeNotSatisfiable.Description);
		Assert.Equal (Status.BadRequest, Status.ValueOf ("BAD_REQUEST"));
		// Values and ValueOf go through the Java enum, so 14 is its number of constants and
		// "BAD_REQUEST" is its Java name.
		Assert.Equal (14, Status.Values ().Length);
		Assert.Equal (NanoHTTPD.Method.Get, NanoHTTPD.Method.ValueOf ("GET"));
		// Method values keep the Java declaration order, and ToString gives the Java names.
		Assert.Equal (new [] { "GET", "PUT", "POST", "DELETE", "HEAD", "OPTIONS" }, NanoHTTPD.Method.Values ().Select (m => m.ToString ()));
	}
}
