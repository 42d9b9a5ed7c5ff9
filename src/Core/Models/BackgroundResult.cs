namespace Ralvetor.PowerPointMcp.Core.Models;

/// <summary>
/// A result that can carry a background: a solid colour, or a gradient's two colours, style and variant.
/// </summary>
public class BackgroundResult : OperationResult
{
    /// <summary>A solid colour, or a gradient's first colour.</summary>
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
}
