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
builder.Services.AddMcpServer().WithStdioServerTransport().WithTools(Tools.All(dispatcher.Forward));

await builder.Build().RunAsync();
