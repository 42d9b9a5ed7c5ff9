using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Master;

/// <summary>
/// The result of a master command, with the values its getters read.
/// </summary>
public sealed class MasterOperationResult : OperationResult
{
    /// <summary>A title or body font's typeface.</summary>
    public string? FontName { get; set; }

    /// <summary>A title or body font's size, in points.</summary>
    public float? FontSize { get; set; }

    /// <summary>Whether a title or body font is bold.</summary>
    public bool? Bold { get; set; }

    /// <summary>A font's colour, a solid background's colour, or a gradient's first colour.</summary>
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

    /// <summary>The 1-based index of the master acted on.</summary>
    public int? MasterIndex { get; set; }

    /// <summary>The number of masters.</summary>
    public int? MasterCount { get; set; }

    /// <summary>The masters' names, in order.</summary>
    public IReadOnlyList<string>? MasterNames { get; set; }
}
