using System.Text.Json;
using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// A dispatcher with one new session on a presentation in a temporary folder.
/// </summary>
public sealed class DispatcherFixture : IDisposable
{
    public DispatcherFixture()
    {
        Folder = Directory.CreateTempSubdirectory("powerpointmcp-tests-").FullName;
        Dispatcher = new CommandDispatcher(new SessionManager());
        SessionId = Call("session.create", null, new { path = Path.Combine(Folder, "deck.pptx") }).GetProperty("sessionId").GetString()!;
    }

    public string Folder { get; }

    public CommandDispatcher Dispatcher { get; }

    public string SessionId { get; }

    /// <summary>Dispatches a command on the session and parses its JSON answer.</summary>
    public JsonElement Call(string command, object? args = null) => Call(command, SessionId, args);

    public JsonElement Call(string command, string? sessionId, object? args) =>
        JsonDocument.Parse(Dispatcher.Forward(command, sessionId, args)).RootElement;

    /// <summary>Dispatches a command that must succeed.</summary>
    public JsonElement Ok(string command, object? args = null)
    {
        var result = Call(command, args);
        Xunit.Assert.True(result.GetProperty("success").GetBoolean(), result.ToString());
        return result;
    }

    /// <summary>Dispatches a command that must fail, and returns its message.</summary>
    public string Fails(string command, object? args = null)
    {
        var result = Call(command, args);
        Xunit.Assert.False(result.GetProperty("success").GetBoolean(), result.ToString());
        return result.GetProperty("errorMessage").GetString()!;
    }

    public void Dispose()
    {
        try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
}
