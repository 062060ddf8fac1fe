/*
 * Starts the example program with dotnet in its own process and reads its port from the first line
 * it prints. It then sends requests, closes the program's standard input and expects it to exit
 * within 20 seconds.
 */
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Client.HttpServer.Android.Tests;

/// <summary>The example program, run as the README says, in a process of its own.</summary>
public class ExampleTests {

	static async Task RunExample (string arguments, Func<HttpClient, Task> use)
	{
		using var example = Process.Start (new ProcessStartInfo ("dotnet", "Example.dll " + arguments) {
			WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true,
		});
		try {
			string banner = example.StandardOutput.ReadLine ();
			await use (Http.ClientFor (int.Parse (Regex.Match (banner, @":(\d+)").Groups [1].Value)));
			// Closing standard input is what lets the program end; WaitForExit returns false after
			// 20 s and the assertion fails.
			example.StandardInput.Close ();
			Assert.True (example.WaitForExit (20000));
		} finally {
			// Kills the process when an assertion or exception left it running, so no server
			// outlives the test.
			if (!example.HasExited)
				example.Kill ();
		}
	}

	static FormUrlEncodedContent Form (string name) => new FormUrlEncodedContent (new Dictionary<string, string> { ["name"] = name });

	[Fact]
	public Task ExampleGreetsThroughItsForm () => RunExample ("-p 0", async client => {
		Assert.Contains ("<form", await client.GetStringAsync ("/"));
		Assert.Equal ("Hello, reader", await (await client.PostAsync ("/", Form ("reader"))).Content.ReadAsStringAsync ());
		// An empty name gets 400 rather than a greeting.
		Assert.Equal (HttpStatusCode.BadRequest, (await client.PostAsync ("/", Form (""))).StatusCode);
	});

	[Fact]
	public Task ExampleWithDirRunsSimpleWebServerMain ()
	{
		string root = Http.MakeFolder (("notes.txt", "served by main"));
		return RunExample ($"-d {root} -h 127.0.0.1 -p 0 -q", async client =>
			Assert.Equal ("served by main", await client.GetStringAsync ("/notes.txt")));
	}
}
