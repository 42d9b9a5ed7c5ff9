// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
// Slide.Export writes a blank white image of the requested size, encoded by ImageSharp in the format asked.
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.PixelFormats;

namespace PowerPointStub;

/// <summary>
/// The presentation's slide size.
/// </summary>
public class PageSetup
{
    /// <summary>The slide width, in points.</summary>
    public float SlideWidth { get; set; } = 960;

    /// <summary>The slide height, in points.</summary>
    public float SlideHeight { get; set; } = 540;
}

public partial class Presentation
{
    /// <summary>The slide size.</summary>
    public PageSetup PageSetup { get; set; } = new();
}

public partial class Slide
{
    /// <summary>The accepted filters and their encoders.</summary>
    private static readonly Dictionary<string, IImageEncoder> Encoders = new(StringComparer.OrdinalIgnoreCase)
    {
        ["PNG"] = new PngEncoder(), ["JPG"] = new JpegEncoder(), ["GIF"] = new GifEncoder(),
    };

    /// <summary>
    /// Writes the slide as an image (blank: the stand-in has no renderer). A size of 0 follows the
    /// other side's proportion, or the slide size at 96 dpi when both are 0.
    /// </summary>
    public void Export(string FileName, string FilterName, int ScaleWidth = 0, int ScaleHeight = 0)
    {
        if (!Encoders.TryGetValue(FilterName, out var encoder))
            throw new ArgumentException($"The filter '{FilterName}' is not supported. Accepted: {string.Join(", ", Encoders.Keys)}.", nameof(FilterName));
        var page = Parent!.PageSetup;
        int width = ScaleWidth > 0 ? ScaleWidth : ScaleHeight > 0 ? (int)Math.Round(ScaleHeight * page.SlideWidth / page.SlideHeight) : (int)(page.SlideWidth * 96 / 72);
        int height = ScaleHeight > 0 ? ScaleHeight : (int)Math.Round(width * page.SlideHeight / page.SlideWidth);
        using var image = new Image<Rgb24>(width, height, new Rgb24(255, 255, 255));
        image.Save(FileName, encoder);
    }
}
