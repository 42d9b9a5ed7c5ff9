using System.ComponentModel;
using System.Text.Json.Serialization;
using Ralvetor.PowerPointMcp.Generated;

namespace Ralvetor.PowerPointMcp.Server;

/// <summary>The session tool's actions.</summary>
[JsonConverter(typeof(JsonStringEnumConverter<SessionAction>))]
public enum SessionAction
{
    /// <summary>Create a presentation and open a session on it (requires path).</summary>
    [JsonStringEnumMemberName("create")] Create,
    /// <summary>Open a presentation in a new session (requires path).</summary>
    [JsonStringEnumMemberName("open")] Open,
    /// <summary>Save a session's presentation (requires sessionId).</summary>
    [JsonStringEnumMemberName("save")] Save,
    /// <summary>Close a session, saving first when asked (requires sessionId, optional save).</summary>
    [JsonStringEnumMemberName("close")] Close,
    /// <summary>List the open sessions.</summary>
    [JsonStringEnumMemberName("list")] List,
}

/// <summary>The server's 13 tools: one per category over its <c>RouteAction</c>, and the session tool.</summary>
public static class Tools
{
    /// <summary>The tools, all forwarding to <paramref name="forward"/> (the in-process dispatcher).</summary>
    public static IEnumerable<RouteTool> All(Func<string, string?, object?, string> forward)
    {
        RouteTool Category(string name, string description, Type registry) =>
            new(name, description, registry.GetMethod(nameof(ServiceRegistry.Slide.RouteAction))!, forward);
        return
        [
            Category(ServiceRegistry.Slide.McpToolName, ServiceRegistry.Slide.Description, typeof(ServiceRegistry.Slide)),
            Category(ServiceRegistry.Notes.McpToolName, ServiceRegistry.Notes.Description, typeof(ServiceRegistry.Notes)),
            Category(ServiceRegistry.Layout.McpToolName, ServiceRegistry.Layout.Description, typeof(ServiceRegistry.Layout)),
            Category(ServiceRegistry.Master.McpToolName, ServiceRegistry.Master.Description, typeof(ServiceRegistry.Master)),
            Category(ServiceRegistry.Shape.McpToolName, ServiceRegistry.Shape.Description, typeof(ServiceRegistry.Shape)),
            Category(ServiceRegistry.TextFrame.McpToolName, ServiceRegistry.TextFrame.Description, typeof(ServiceRegistry.TextFrame)),
            Category(ServiceRegistry.Table.McpToolName, ServiceRegistry.Table.Description, typeof(ServiceRegistry.Table)),
            Category(ServiceRegistry.Chart.McpToolName, ServiceRegistry.Chart.Description, typeof(ServiceRegistry.Chart)),
            Category(ServiceRegistry.Image.McpToolName, ServiceRegistry.Image.Description, typeof(ServiceRegistry.Image)),
            Category(ServiceRegistry.Export.McpToolName, ServiceRegistry.Export.Description, typeof(ServiceRegistry.Export)),
            Category(ServiceRegistry.SmartArt.McpToolName, ServiceRegistry.SmartArt.Description, typeof(ServiceRegistry.SmartArt)),
            Category(ServiceRegistry.Animation.McpToolName, ServiceRegistry.Animation.Description, typeof(ServiceRegistry.Animation)),
            new("session", "Sessions: create or open a presentation (answers with its session id), save, close (saving first when asked), or list the open sessions.",
                typeof(Tools).GetMethod(nameof(Session))!, forward),
        ];
    }

    /// <summary>The session tool: dispatches "session.&lt;action&gt;".</summary>
    public static string Session(
        SessionAction action,
        Func<string, string?, object?, string> forwardToService,
        [Description("The presentation's file (create, open).")] string? path = null,
        [Description("The session (save, close).")] string? sessionId = null,
        [Description("Save before closing (close).")] bool save = false) =>
        forwardToService("session." + action.ToString().ToLowerInvariant(), sessionId, new { path, save });
}
