using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.SmartArt;

/// <summary>
/// The result of a SmartArt command, with the values its getters read.
/// </summary>
public sealed class SmartArtOperationResult : OperationResult
{
    /// <summary>The 1-based index of the SmartArt shape added.</summary>
    public int? ShapeIndex { get; set; }

    /// <summary>The diagram's layout name.</summary>
    public string? LayoutName { get; set; }

    /// <summary>The 1-based index, among all nodes, of the node acted on or added.</summary>
    public int? NodeIndex { get; set; }

    /// <summary>A node's text.</summary>
    public string? Text { get; set; }

    /// <summary>The number of nodes, children included.</summary>
    public int? NodeCount { get; set; }
}
