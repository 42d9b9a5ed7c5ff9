using System.Collections.Generic;

namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Metadata for CLI command categories including valid actions.
/// Generated from ServiceRegistry.
/// </summary>
public static class _CliCategoryMetadata
{
    /// <summary>
    /// All CLI command categories with their service types.
    /// </summary>
    public static readonly (string Category, string ServiceType, bool IsCliExposed)[] Categories =
    [
        ("animation", "ServiceRegistry.Animation", true),
        ("chart", "ServiceRegistry.Chart", true),
        ("export", "ServiceRegistry.Export", true),
        ("image", "ServiceRegistry.Image", true),
        ("layout", "ServiceRegistry.Layout", true),
        ("master", "ServiceRegistry.Master", true),
        ("notes", "ServiceRegistry.Notes", true),
        ("shape", "ServiceRegistry.Shape", true),
        ("slide", "ServiceRegistry.Slide", true),
        ("smartart", "ServiceRegistry.SmartArt", true),
        ("table", "ServiceRegistry.Table", true),
        ("textframe", "ServiceRegistry.TextFrame", true),
    ];

    /// <summary>
    /// Maps command name to valid actions for that command.
    /// </summary>
    public static readonly Dictionary<string, IReadOnlyList<string>> ValidActionsByCommand = new()
    {
        ["animation"] = ServiceRegistry.Animation.ValidActions,
        ["chart"] = ServiceRegistry.Chart.ValidActions,
        ["export"] = ServiceRegistry.Export.ValidActions,
        ["image"] = ServiceRegistry.Image.ValidActions,
        ["layout"] = ServiceRegistry.Layout.ValidActions,
        ["master"] = ServiceRegistry.Master.ValidActions,
        ["notes"] = ServiceRegistry.Notes.ValidActions,
        ["shape"] = ServiceRegistry.Shape.ValidActions,
        ["slide"] = ServiceRegistry.Slide.ValidActions,
        ["smartart"] = ServiceRegistry.SmartArt.ValidActions,
        ["table"] = ServiceRegistry.Table.ValidActions,
        ["textframe"] = ServiceRegistry.TextFrame.ValidActions,
    };
}
