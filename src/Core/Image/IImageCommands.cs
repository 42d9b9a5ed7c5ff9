using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Image;

/// <summary>
/// Commands on pictures in an open presentation; indexes are 1-based.
/// </summary>
public interface IImageCommands
{
    /// <summary>Inserts a picture from a file.</summary>
    ImageOperationResult AddPicture(IPresentationBatch batch, int slideIndex, string imagePath, float left, float top, float width, float height);

    /// <summary>Sets a picture's brightness and contrast.</summary>
    ImageOperationResult SetBrightnessContrast(IPresentationBatch batch, int slideIndex, int shapeIndex, float brightness, float contrast);

    /// <summary>Reads a picture's brightness and contrast.</summary>
    ImageOperationResult GetBrightnessContrast(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a picture's recolor type.</summary>
    ImageOperationResult SetRecolor(IPresentationBatch batch, int slideIndex, int shapeIndex, string colorType);

    /// <summary>Reads a picture's recolor type.</summary>
    ImageOperationResult GetRecolor(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a picture's crop.</summary>
    ImageOperationResult SetCrop(IPresentationBatch batch, int slideIndex, int shapeIndex, float cropLeft, float cropTop, float cropRight, float cropBottom);

    /// <summary>Reads a picture's crop.</summary>
    ImageOperationResult GetCrop(IPresentationBatch batch, int slideIndex, int shapeIndex);
}
