using System.Diagnostics;
using System.IO.Pipes;
using System.Reflection;
using System.Text.Json;
using Ralvetor.PowerPointMcp.ComInterop.Session;
using Ralvetor.PowerPointMcp.Generated;

namespace Ralvetor.PowerPointMcp.Cli;

/// <summary>
/// The session service: a background <c>pptcli service</c> process that holds the sessions, reached over
/// a local named pipe with one JSON request line and one JSON answer per connection.
/// </summary>
internal static class Service
{
    /// <summary>One request: the command, the session id, the command's arguments and the caller's folder.</summary>
    private sealed record Request(string Command, string? SessionId, JsonElement Args, string WorkingDirectory);

    /// <summary>The pipe, one per user.</summary>
    private static string PipeName => "pptcli-" + Environment.UserName;

    /// <summary>
    /// Sends a command to the service, starting the service when none answers, and returns its JSON answer.
    /// </summary>
    public static string Send(string command, string? sessionId, object? request)
    {
        var args = JsonSerializer.SerializeToElement(request ?? new { }, ServiceRegistry.DispatchJsonOptions);
        using var pipe = Connect();
        using var writer = new StreamWriter(pipe, leaveOpen: true);
        writer.WriteLine(JsonSerializer.Serialize(new Request(command, sessionId, args, Environment.CurrentDirectory), JsonSerializerOptions.Web));
        writer.Flush();
        return new StreamReader(pipe).ReadToEnd().Trim();
    }

    private static NamedPipeClientStream Connect()
    {
        var pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut);
        try
        {
            pipe.Connect(1000);
            return pipe;
        }
        catch (TimeoutException)
        {
            pipe.Dispose();
        }
        Start();
        pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut);
        pipe.Connect(30000);
        return pipe;
    }

    /// <summary>Starts <c>pptcli service</c> in the background, by the same executable as this process.</summary>
    private static void Start()
    {
        var exe = Environment.ProcessPath!;
        // Redirected so that the service holds none of this process's console streams.
        var start = new ProcessStartInfo(exe)
        {
            UseShellExecute = false,
            CreateNoWindow = true,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        if (Path.GetFileNameWithoutExtension(exe) == "dotnet")
            start.ArgumentList.Add(Assembly.GetEntryAssembly()!.Location);
        start.ArgumentList.Add("service");
        using var _ = Process.Start(start);
    }

    /// <summary>
    /// Answers requests, one connection at a time, until no session is left open; relative paths in a
    /// request are the caller's, so each runs in the caller's folder.
    /// </summary>
    public static int Run()
    {
        var dispatcher = new CommandDispatcher(new SessionManager());
        var pipe = Listen();
        while (true)
        {
            pipe.WaitForConnection();
            // The next instance listens before this one closes, so callers waiting meanwhile are kept.
            var next = Listen();
            using (pipe)
            {
                var request = JsonSerializer.Deserialize<Request>(new StreamReader(pipe, leaveOpen: true).ReadLine()!, JsonSerializerOptions.Web)!;
                Directory.SetCurrentDirectory(request.WorkingDirectory);
                try
                {
                    using var writer = new StreamWriter(pipe);
                    writer.WriteLine(dispatcher.Dispatch(request.Command, request.SessionId, request.Args.GetRawText()));
                }
                catch (IOException)
                {
                    // The caller left before its answer (such as on Ctrl+C); the sessions stay open.
                }
            }
            if (dispatcher.Sessions.List().Count == 0)
            {
                next.Dispose();
                return 0;
            }
            pipe = next;
        }
    }

    private static NamedPipeServerStream Listen() =>
        new(PipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances);
}
