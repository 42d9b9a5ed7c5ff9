using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Layout;

/// <summary>
/// The result of a layout command, with the values its getters read.
/// </summary>
public sealed class LayoutOperationResult : OperationResult
{
    /// <summary>The 1-based index of the slide acted on.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The 1-based index of the master acted on.</summary>
    public int? MasterIndex { get; set; }

    /// <summary>The 1-based index of the layout acted on.</summary>
    public int? LayoutIndex { get; set; }

    /// <summary>The name of the layout acted on or read.</summary>
    public string? LayoutName { get; set; }

    /// <summary>The number of the master's layouts.</summary>
    public int? LayoutCount { get; set; }

    /// <summary>The names of the master's layouts, in order.</summary>
    public IReadOnlyList<string>? LayoutNames { get; set; }
}
