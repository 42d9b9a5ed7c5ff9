using System.Text.Json;
using Ralvetor.PowerPointMcp.Generated;

namespace Ralvetor.PowerPointMcp.ComInterop.Session;

/// <summary>
/// The one command path of both front ends: "category.action" + session id + JSON args, routed to
/// the category's DispatchToCore on that session's presentation, or to the session manager for
/// "session.*" commands. Every failure comes back as <c>{"success":false,"errorMessage":"..."}</c>.
/// </summary>
public sealed class CommandDispatcher
{
    private readonly Core.Slide.ISlideCommands slide = new Core.Slide.SlideCommands();
    private readonly Core.TextFrame.ITextFrameCommands textFrame = new Core.TextFrame.TextFrameCommands();

    /// <summary>Creates a dispatcher over a session manager.</summary>
    public CommandDispatcher(SessionManager sessions) => Sessions = sessions;

    /// <summary>The sessions the commands act on.</summary>
    public SessionManager Sessions { get; }

    /// <summary>
    /// The front ends' forwardToService: serializes the request with
    /// <see cref="ServiceRegistry.DispatchJsonOptions"/> (so its names arrive camelCase) and dispatches it.
    /// </summary>
    public string Forward(string command, string? sessionId, object? request) =>
        Dispatch(command, sessionId, request == null ? "{}" : JsonSerializer.Serialize(request, ServiceRegistry.DispatchJsonOptions));

    /// <summary>Runs one command and returns its JSON result.</summary>
    public string Dispatch(string command, string? sessionId, string? argsJson)
    {
        try
        {
            var dot = command.IndexOf('.');
            if (dot < 0)
                return Error($"Unknown command '{command}': expected 'category.action'.");
            var category = command[..dot];
            var action = command[(dot + 1)..];
            var args = string.IsNullOrEmpty(argsJson) ? "{}" : argsJson;
            if (category == "session")
                return DispatchSession(action, sessionId, args);
            return category switch
            {
                ServiceRegistry.Slide.Category => ServiceRegistry.Slide.TryParseAction(action, out var a)
                    ? ServiceRegistry.Slide.DispatchToCore(slide, a, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.TextFrame.Category => ServiceRegistry.TextFrame.TryParseAction(action, out var a)
                    ? ServiceRegistry.TextFrame.DispatchToCore(textFrame, a, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                _ => Error($"Unknown category '{category}'."),
            };
        }
        catch (Exception e)
        {
            return Error((e is Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ? "PowerPoint does not support this: " : "") + e.Message);
        }
    }

    private string DispatchSession(string action, string? sessionId, string argsJson)
    {
        using var doc = JsonDocument.Parse(argsJson);
        string? Text(string name) =>
            doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        bool save = doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty("save", out var s) && s.ValueKind == JsonValueKind.True;
        switch (action)
        {
            case "create":
            case "open":
                var path = Text("path");
                if (string.IsNullOrEmpty(path))
                    return Error($"path is required for action '{action}'");
                var info = action == "create" ? Sessions.Create(path) : Sessions.Open(path);
                return Result(new { success = true, sessionId = info.SessionId, filePath = info.FilePath });
            case "save":
                Sessions.Save(sessionId!);
                return Result(new { success = true, sessionId });
            case "close":
                Sessions.Close(sessionId!, save);
                return Result(new { success = true, sessionId });
            case "list":
                return Result(new { success = true, sessions = Sessions.List() });
            default:
                return UnknownAction("session", action);
        }
    }

    private static string UnknownAction(string category, string action) =>
        Error($"Unknown {category} action '{action}'.");

    private static string Result(object value) => JsonSerializer.Serialize(value, ServiceRegistry.DispatchJsonOptions);

    /// <summary>An error result.</summary>
    public static string Error(string message) => Result(new { success = false, errorMessage = message });
}
