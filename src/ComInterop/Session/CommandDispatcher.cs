/*
 * Turns a "category.action" command, a session id and JSON arguments into a JSON result string.
 * "session.*" commands are handled by the session manager. Every other category is handled in two
 * steps: its generated TryParseAction checks the action name, then its DispatchToCore runs the
 * action on one command object against the session's presentation. Each command object is created
 * with the dispatcher and reused for every command, and all of them share the single
 * SessionManager passed in. Any exception, whether from parsing, a session lookup or PowerPoint,
 * is caught and returned as an error result instead of being thrown.
 */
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
    /// <summary>
    /// One command object per category, created once with the dispatcher and passed to that
    /// category's DispatchToCore on every call.
    /// </summary>
    private readonly Core.Slide.ISlideCommands slide = new Core.Slide.SlideCommands();
    private readonly Core.Table.ITableCommands table = new Core.Table.TableCommands();
    private readonly Core.SmartArt.ISmartArtCommands smartArt = new Core.SmartArt.SmartArtCommands();
    private readonly Core.Animation.IAnimationCommands animation = new Core.Animation.AnimationCommands();
    private readonly Core.Notes.INotesCommands notes = new Core.Notes.NotesCommands();
    private readonly Core.Layout.ILayoutCommands layout = new Core.Layout.LayoutCommands();
    private readonly Core.Master.IMasterCommands master = new Core.Master.MasterCommands();
    private readonly Core.Chart.IChartCommands chart = new Core.Chart.ChartCommands();
    private readonly Core.Image.IImageCommands image = new Core.Image.ImageCommands();
    private readonly Core.Export.IExportCommands export = new Core.Export.ExportCommands();
    private readonly Core.Shape.IShapeCommands shape = new Core.Shape.ShapeCommands();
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
        // Everything below runs inside this try, so a missing session, malformed JSON or a
        // PowerPoint failure comes back as an error result instead of an exception.
        try
        {
            // The command is split at the first dot: "slide.add" gives category "slide" and action
            // "add", while "a.b.c" gives category "a" and action "b.c".
            var dot = command.IndexOf('.');
            if (dot < 0)
                return Error($"Unknown command '{command}': expected 'category.action'.");
            var category = command[..dot];
            var action = command[(dot + 1)..];
            // Null or empty arguments become an empty object, so later code can parse them.
            var args = string.IsNullOrEmpty(argsJson) ? "{}" : argsJson;
            // Session commands are handled before any session lookup, because create, open and
            // list need no existing session.
            if (category == "session")
                return DispatchSession(action, sessionId, args);
            // Each arm checks the action name before it calls Sessions.Get. An unknown action is
            // therefore reported as such even when the session id is also bad. A known action with
            // a null or unknown id makes Get throw KeyNotFoundException, which the catch below
            // turns into an error result.
            return category switch
            {
                ServiceRegistry.Slide.Category => ServiceRegistry.Slide.TryParseAction(action, out var s)
                    ? ServiceRegistry.Slide.DispatchToCore(slide, s, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Table.Category => ServiceRegistry.Table.TryParseAction(action, out var t)
                    ? ServiceRegistry.Table.DispatchToCore(table, t, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.SmartArt.Category => ServiceRegistry.SmartArt.TryParseAction(action, out var sa)
                    ? ServiceRegistry.SmartArt.DispatchToCore(smartArt, sa, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Animation.Category => ServiceRegistry.Animation.TryParseAction(action, out var an)
                    ? ServiceRegistry.Animation.DispatchToCore(animation, an, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Notes.Category => ServiceRegistry.Notes.TryParseAction(action, out var n)
                    ? ServiceRegistry.Notes.DispatchToCore(notes, n, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Layout.Category => ServiceRegistry.Layout.TryParseAction(action, out var l)
                    ? ServiceRegistry.Layout.DispatchToCore(layout, l, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Master.Category => ServiceRegistry.Master.TryParseAction(action, out var m)
                    ? ServiceRegistry.Master.DispatchToCore(master, m, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Chart.Category => ServiceRegistry.Chart.TryParseAction(action, out var c)
                    ? ServiceRegistry.Chart.DispatchToCore(chart, c, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Image.Category => ServiceRegistry.Image.TryParseAction(action, out var i)
                    ? ServiceRegistry.Image.DispatchToCore(image, i, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Export.Category => ServiceRegistry.Export.TryParseAction(action, out var e)
                    ? ServiceRegistry.Export.DispatchToCore(export, e, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.Shape.Category => ServiceRegistry.Shape.TryParseAction(action, out var sh)
                    ? ServiceRegistry.Shape.DispatchToCore(shape, sh, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                ServiceRegistry.TextFrame.Category => ServiceRegistry.TextFrame.TryParseAction(action, out var tf)
                    ? ServiceRegistry.TextFrame.DispatchToCore(textFrame, tf, Sessions.Get(sessionId), args) : UnknownAction(category, action),
                _ => Error($"Unknown category '{category}'."),
            };
        }
        catch (Exception e)
        {
            // A RuntimeBinderException comes from a late-bound call on PowerPoint's dynamic
            // objects that could not be resolved, so the message says the feature is unsupported.
            // Any other exception keeps its own message.
            return Error((e is Microsoft.CSharp.RuntimeBinder.RuntimeBinderException ? "PowerPoint does not support this: " : "") + e.Message);
        }
    }

    private string DispatchSession(string action, string? sessionId, string argsJson)
    {
        // Malformed JSON throws here, and Dispatch's catch reports it.
        using var doc = JsonDocument.Parse(argsJson);
        // Returns null when the root is not an object, when the property is missing, or when its
        // value is not a JSON string.
        string? Text(string name) =>
            doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty(name, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        // Only a JSON true literal counts: the string "true", a number, or a root that is not an
        // object all give false.
        bool save = doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty("save", out var s) && s.ValueKind == JsonValueKind.True;
        switch (action)
        {
            case "create":
            case "open":
                var path = Text("path");
                if (string.IsNullOrEmpty(path))
                    return Error($"path is required for action '{action}'");
                // Both actions return the full path that SessionManager resolved, so a relative
                // path comes back in absolute form.
                var info = action == "create" ? Sessions.Create(path) : Sessions.Open(path);
                return Result(new { success = true, sessionId = info.SessionId, filePath = info.FilePath });
            case "save":
                // A null id reaches Sessions.Get, which throws KeyNotFoundException, and Dispatch
                // reports it as an error. The same holds for close.
                Sessions.Save(sessionId!);
                return Result(new { success = true, sessionId });
            case "close":
                Sessions.Close(sessionId!, save);
                return Result(new { success = true, sessionId });
            case "list":
                // The sessions come back ordered by file path, as SessionManager.List returns
                // them.
                return Result(new { success = true, sessions = Sessions.List() });
            default:
                return UnknownAction("session", action);
        }
    }

    private static string UnknownAction(string category, string action) =>
        Error($"Unknown {category} action '{action}'.");

    /// <summary>
    /// Successes and errors are serialized with the same options, so callers see one naming style
    /// for both.
    /// </summary>
    private static string Result(object value) => JsonSerializer.Serialize(value, ServiceRegistry.DispatchJsonOptions);

    /// <summary>An error result.</summary>
    private static string Error(string message) => Result(new { success = false, errorMessage = message });
}
