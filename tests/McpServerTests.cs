/*
 * Starts the built server as a child process in a temporary folder and speaks JSON-RPC to it, one
 * line per message, over its standard input and output. The constructor sends the initialize
 * request and then the initialized notification, which must come before any tool call. Request
 * numbers each request from the shared id counter and reads lines until the answer with that id
 * appears, passing over notifications. Receive bounds each read at 30 seconds so a silent server
 * fails the test instead of hanging it, and Dispose kills the process tree and removes the folder.
 */
using System.Diagnostics;
using System.Text.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// The MCP server as a client meets it: the built server process, spoken to in JSON-RPC on stdio.
/// </summary>
public sealed class McpServerTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("powerpointmcp-tests-").FullName;
    private readonly Process server;
    /// <summary>
    /// The last request id sent; Request and the batch test both increment it, so ids stay unique
    /// within one server process.
    /// </summary>
    private int id;

    public McpServerTests()
    {
        var start = new ProcessStartInfo("dotnet", [Path.Combine(AppContext.BaseDirectory, "PowerPointMcp.Server.dll")])
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = folder,
        };
        server = Process.Start(start)!;
        // Standard error is redirected and drained by an empty handler, because an unread
        // redirected stream can fill its pipe buffer and block the server's writes.
        server.ErrorDataReceived += (_, _) => { };
        server.BeginErrorReadLine();
        Request("initialize", new { protocolVersion = "2025-06-18", capabilities = new { }, clientInfo = new { name = "tests", version = "1" } });
        // A notification has no id, so it goes through Send and no answer is awaited.
        Send(new { jsonrpc = "2.0", method = "notifications/initialized" });
    }

    public void Dispose()
    {
        // Kill(true) also ends any processes the server started.
        server.Kill(true);
        server.Dispose();
        try { Directory.Delete(folder, true); } catch (IOException) { }
    }

    private void Send(object message)
    {
        server.StandardInput.WriteLine(JsonSerializer.Serialize(message));
        server.StandardInput.Flush();
    }

    /// <summary>Sends a request and returns its result, skipping any other message.</summary>
    private JsonNode Request(string method, object parameters)
    {
        Send(new { jsonrpc = "2.0", id = ++id, method, @params = parameters });
        while (true)
        {
            var message = Receive();
            // A message with no id or another id is skipped; a matching answer without a result is
            // an error response and is thrown with its JSON text.
            if (message["id"]?.GetValue<int>() == id)
                return message["result"] ?? throw new InvalidOperationException(message.ToJsonString());
        }
    }

    /// <summary>Reads the server's next message; the read is bounded.</summary>
    private JsonNode Receive()
    {
        // WaitAsync bounds the wait; on timeout, Result throws an AggregateException wrapping the
        // TimeoutException. A null line means the server closed its output.
        var line = server.StandardOutput.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(30)).Result;
        return JsonNode.Parse(line ?? throw new EndOfStreamException("The server closed its output."))!;
    }

    private JsonNode Call(string tool, object arguments) => Request("tools/call", new { name = tool, arguments });

    /// <summary>
    /// A tool result carries its JSON answer as text in the first content item, which callers parse
    /// again.
    /// </summary>
    private static string Text(JsonNode result) => result["content"]![0]!["text"]!.GetValue<string>();

    [Fact]
    public void ToolsAreListedAndASlideIsAddedThroughTheSlideTool()
    {
        var tools = Request("tools/list", new { })["tools"]!.AsArray().Select(t => t!["name"]!.GetValue<string>());
        // Order sorts the names, so the check does not depend on the order in which the server
        // lists its tools.
        Assert.Equal(["animation", "chart", "export", "image", "layout", "master", "notes", "session", "shape", "slide", "smartart", "table", "textframe"], tools.Order());

        var session = JsonNode.Parse(Text(Call("session", new { action = "create", path = Path.Combine(folder, "deck.pptx") })))!;
        var sessionId = session["sessionId"]!.GetValue<string>();
        Call("slide", new { action = "add-blank", sessionId });
        var count = JsonNode.Parse(Text(Call("slide", new { action = "get-count", sessionId })))!;
        Assert.Equal(1, count["slideCount"]!.GetValue<int>());

        // Tool calls sent together, as a client may make them in parallel, each add their own shape.
        server.StandardInput.Write(string.Concat(Enumerable.Range(0, 2000).Select(_ => JsonSerializer.Serialize(new
        {
            jsonrpc = "2.0", id = ++id, method = "tools/call",
            @params = new { name = "shape", arguments = new { action = "add-rectangle", sessionId, slideIndex = 1, left = 1, top = 1, width = 5, height = 5 } },
        }) + "\n")));
        server.StandardInput.Flush();
        // All 2000 requests are written at once; the loop counts only messages with an id, and the
        // set must end with 2000 distinct shape ids, so no two concurrent calls got the same
        // shape.
        var shapeIds = new HashSet<int>();
        for (var answers = 0; answers < 2000;)
        {
            var message = Receive();
            if (message["id"] == null)
                continue;
            answers++;
            shapeIds.Add(JsonNode.Parse(Text(message["result"]!))!["shapeId"]!.GetValue<int>());
        }
        Assert.Equal(2000, shapeIds.Count);
        // The final count confirms that every add took effect, not only that each answer was
        // unique.
        Assert.Equal(2000, JsonNode.Parse(Text(Call("shape", new { action = "get-count", sessionId, slideIndex = 1 })))!["shapeCount"]!.GetValue<int>());
    }

    [Fact]
    public void AnEmptyRequiredValueComesBackAsAToolErrorNamingIt()
    {
        // The session id is not one that was created, yet the test expects the message about the
        // empty text, so the required-value check is reported first.
        var result = Call("notes", new { action = "set-notes-text", sessionId = "any", slideIndex = 1, text = "" });
        Assert.True(result["isError"]!.GetValue<bool>());
        Assert.StartsWith("text is required", Text(result));
    }
}
