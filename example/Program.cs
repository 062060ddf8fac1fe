// The example: a C# subclass of NanoHTTPD on 127.0.0.1 that answers GET / with a form and POST /
// with a greeting; with -d DIR all the arguments go to SimpleWebServer.Main instead.
//   dotnet run --project example -- [-p PORT]
//   dotnet run --project example -- -d DIR [-h HOST] [-p PORT] [-q]
using Com.Pelteno.Nanohttpdserver;
using Status = Com.Pelteno.Nanohttpdserver.NanoHTTPD.Response.Status;

if (args.Contains ("-d")) {
	SimpleWebServer.Main (args);
	return;
}
int p = Array.IndexOf (args, "-p");
var server = new GreetingServer (p >= 0 ? int.Parse (args [p + 1]) : 8080);
server.Start ();
Console.WriteLine ($"Listening on http://127.0.0.1:{server.ListeningPort}/ (Enter stops)");
Console.ReadLine ();
server.Stop ();

class GreetingServer : NanoHTTPD {

	public GreetingServer (int port) : base ("127.0.0.1", port) {}

	public override Response Serve (IHTTPSession session)
	{
		if (!Method.Post.Equals (session.Method))
			return new Response (Status.Ok, MimeHtml, "<form method=\"post\"><input name=\"name\"> <button>Greet</button></form>");
		session.ParseBody (new Dictionary<string, string> ());
		if (!session.Parms.TryGetValue ("name", out string name) || name == "")
			return new Response (Status.BadRequest, MimePlaintext, "A name is needed");
		return new Response (Status.Ok, MimePlaintext, "Hello, " + name);
	}
}
