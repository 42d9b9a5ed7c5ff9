using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Ralvetor.PowerPointMcp.ComInterop.Session;
using Ralvetor.PowerPointMcp.Server;

// The MCP server on stdio: stdout carries the protocol, so every log line goes to stderr.
var builder = Host.CreateApplicationBuilder(args);
builder.Logging.ClearProviders();
builder.Logging.AddConsole(o => o.LogToStandardErrorThreshold = LogLevel.Trace);

var dispatcher = new CommandDispatcher(new SessionManager());
builder.Services.AddMcpServer().WithStdioServerTransport().WithTools(Tools.All(Forward));

await builder.Build().RunAsync();

// A client may call tools in parallel; the presentations take one command at a time.
string Forward(string command, string? sessionId, object? request)
{
    lock (dispatcher)
        return dispatcher.Forward(command, sessionId, request);
}
