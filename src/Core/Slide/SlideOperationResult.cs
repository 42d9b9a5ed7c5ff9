using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Slide;

/// <summary>
/// The result of a slide command, with the values its getters read.
/// </summary>
public sealed class SlideOperationResult : OperationResult
{
    /// <summary>The 1-based index of the slide acted on or created.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The number of slides.</summary>
    public int? SlideCount { get; set; }

    /// <summary>A solid background's colour, or a gradient's first colour.</summary>
    public byte? Red { get; set; }

    /// <summary>See <see cref="Red"/>.</summary>
    public byte? Green { get; set; }

    /// <summary>See <see cref="Red"/>.</summary>
    public byte? Blue { get; set; }

    /// <summary>A gradient's second colour.</summary>
    public byte? Red2 { get; set; }

    /// <summary>See <see cref="Red2"/>.</summary>
    public byte? Green2 { get; set; }

    /// <summary>See <see cref="Red2"/>.</summary>
    public byte? Blue2 { get; set; }

    /// <summary>A gradient's style name.</summary>
    public string? GradientStyle { get; set; }

    /// <summary>A gradient's variant.</summary>
    public int? GradientVariant { get; set; }

    /// <summary>The 1-based index of the section acted on.</summary>
    public int? SectionIndex { get; set; }

    /// <summary>A section's name.</summary>
    public string? SectionName { get; set; }

    /// <summary>The number of sections.</summary>
    public int? SectionCount { get; set; }
}
