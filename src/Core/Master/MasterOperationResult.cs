using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Master;

/// <summary>
/// The result of a master command, with the values its getters read.
/// </summary>
/// <remarks>A title or body font's colour is carried in <see cref="BackgroundResult.Red"/>, Green and Blue.</remarks>
public sealed class MasterOperationResult : BackgroundResult
{
    /// <summary>A title or body font's typeface.</summary>
    public string? FontName { get; set; }

    /// <summary>A title or body font's size, in points.</summary>
    public float? FontSize { get; set; }

    /// <summary>Whether a title or body font is bold.</summary>
    public bool? Bold { get; set; }

    /// <summary>The 1-based index of the master acted on.</summary>
    public int? MasterIndex { get; set; }

    /// <summary>The number of masters.</summary>
    public int? MasterCount { get; set; }

    /// <summary>The masters' names, in order.</summary>
    public IReadOnlyList<string>? MasterNames { get; set; }
}
