using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Slide;

/// <summary>
/// The result of a slide command, with the values its getters read.
/// </summary>
public sealed class SlideOperationResult : BackgroundResult
{
    /// <summary>The 1-based index of the slide acted on or created.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The number of slides.</summary>
    public int? SlideCount { get; set; }

    /// <summary>The 1-based index of the section acted on.</summary>
    public int? SectionIndex { get; set; }

    /// <summary>A section's name.</summary>
    public string? SectionName { get; set; }

    /// <summary>The number of sections.</summary>
    public int? SectionCount { get; set; }
}
