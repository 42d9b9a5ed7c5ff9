using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Export;

/// <summary>
/// Commands on slide export in an open presentation; indexes are 1-based.
/// </summary>
public interface IExportCommands
{
    /// <summary>Exports one slide as an image file.</summary>
    ExportOperationResult ExportSlideToImage(IPresentationBatch batch, int slideIndex, string outputPath, string format, int? width, int? height);

    /// <summary>Exports every slide as Slide1.{ext}, Slide2.{ext}, ... in a directory.</summary>
    ExportOperationResult ExportAllSlidesToImages(IPresentationBatch batch, string outputDirectory, string format);
}
