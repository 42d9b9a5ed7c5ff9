/*
 * Exports slides as image files through each slide's Export call, resolving paths to full paths
 * first and reporting those paths in an ExportOperationResult. One command writes a single slide,
 * and the other writes every slide into one folder.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Export;

/// <summary>
/// Export commands, through the object model's Slide.Export (FilterName such as PNG, JPG or GIF).
/// </summary>
public sealed class ExportCommands : IExportCommands
{
    /// <inheritdoc />
    public ExportOperationResult ExportSlideToImage(IPresentationBatch batch, int slideIndex, string outputPath, string format, int? width, int? height) => Run(() =>
    {
        // A relative path is resolved against this process's current directory, and that full path
        // is what both PowerPoint and the result receive.
        var path = Path.GetFullPath(outputPath);
        GetSlide(batch, slideIndex).Export(path, format, width ?? 0, height ?? 0);
        return new ExportOperationResult { SlideIndex = slideIndex, Format = format, OutputPath = path };
    });

    /// <inheritdoc />
    public ExportOperationResult ExportAllSlidesToImages(IPresentationBatch batch, string outputDirectory, string format) => Run(() =>
    {
        // CreateDirectory creates any missing folders and also returns a folder that already
        // exists.
        var directory = Directory.CreateDirectory(outputDirectory).FullName;
        dynamic slides = batch.Presentation.Slides;
        var files = new List<string>();
        for (int i = 1; i <= slides.Count; i++)
        {
            // Files are named by 1-based slide number with a lowercased extension, so format PNG
            // gives Slide1.png, Slide2.png and so on.
            var path = Path.Combine(directory, $"Slide{i}.{format.ToLowerInvariant()}");
            slides[i].Export(path, format);
            files.Add(path);
        }
        return new ExportOperationResult { Format = format, OutputDirectory = directory, Files = files };
    });
}
