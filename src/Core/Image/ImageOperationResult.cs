using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Image;

/// <summary>
/// The result of an image command, with the values its getters read.
/// </summary>
public sealed class ImageOperationResult : OperationResult
{
    /// <summary>The slide the picture is on.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The picture's shape index on its slide.</summary>
    public int? ShapeIndex { get; set; }

    /// <summary>The brightness, -1 to 1 (0 leaves the picture as it is).</summary>
    public float? Brightness { get; set; }

    /// <summary>The contrast, -1 to 1 (0 leaves the picture as it is).</summary>
    public float? Contrast { get; set; }

    /// <summary>The colour type: Automatic, Grayscale, BlackAndWhite or Watermark.</summary>
    public string? ColorType { get; set; }

    /// <summary>Points cropped off the left edge.</summary>
    public float? CropLeft { get; set; }

    /// <summary>Points cropped off the top edge.</summary>
    public float? CropTop { get; set; }

    /// <summary>Points cropped off the right edge.</summary>
    public float? CropRight { get; set; }

    /// <summary>Points cropped off the bottom edge.</summary>
    public float? CropBottom { get; set; }
}
