/*
 * Handles picture commands through late-bound calls on a slide's Shapes and a picture's
 * PictureFormat, with each body wrapped in Run. Every command on an existing shape goes through
 * GetPictureFormat, which accepts only embedded or linked pictures. Brightness and contrast are
 * converted in both directions between the callers' -1 to 1 scale and PictureFormat's 0 to 1
 * scale. Recolor names go through the ColorTypes table.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Image;

/// <summary>
/// Picture commands, through the object model's Shapes.AddPicture and Shape.PictureFormat.
/// </summary>
public sealed class ImageCommands : IImageCommands
{
    /// <summary>
    /// These are the Shape.Type values for linked and embedded pictures, and GetPictureFormat
    /// accepts either.
    /// </summary>
    private const int MsoLinkedPicture = 11;
    private const int MsoPicture = 13;

    /// <summary>MsoPictureColorType names.</summary>
    private static readonly IReadOnlyDictionary<string, int> ColorTypes = Names(
        ("Automatic", 1), ("Grayscale", 2), ("BlackAndWhite", 3), ("Watermark", 4));

    /// <inheritdoc />
    public ImageOperationResult AddPicture(IPresentationBatch batch, int slideIndex, string imagePath, float left, float top, float width, float height) => Run(() =>
    {
        dynamic shapes = GetSlide(batch, slideIndex).Shapes;
        // The picture is embedded rather than linked (LinkToFile false, SaveWithDocument true).
        // The path is made full first, so a relative one resolves against this process's current
        // directory.
        shapes.AddPicture(Path.GetFullPath(imagePath), MsoFalse, MsoTrue, left, top, width, height);
        // ShapeIndex is the shape count after the add, which takes the new picture to be the last
        // shape on the slide.
        return new ImageOperationResult { SlideIndex = slideIndex, ShapeIndex = shapes.Count };
    });

    /// <inheritdoc />
    /// <remarks>The actions take -1 to 1 (0 leaves the picture as it is); PictureFormat holds 0 to 1 (0.5).</remarks>
    public ImageOperationResult SetBrightnessContrast(IPresentationBatch batch, int slideIndex, int shapeIndex, float brightness, float contrast) => Run(() =>
    {
        dynamic picture = GetPictureFormat(batch, slideIndex, shapeIndex);
        // This maps -1..1 onto 0..1: brightness 0.4 gives 0.7, 0 gives 0.5 and -1 gives 0. Values
        // outside -1..1 are passed on unclamped.
        picture.Brightness = (brightness + 1) / 2;
        picture.Contrast = (contrast + 1) / 2;
        return new ImageOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Brightness = brightness, Contrast = contrast };
    });

    /// <inheritdoc />
    public ImageOperationResult GetBrightnessContrast(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
    {
        dynamic picture = GetPictureFormat(batch, slideIndex, shapeIndex);
        // This reverses the setter's mapping, so a stored 0.7 reads back as 0.4, within float
        // rounding.
        return new ImageOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Brightness = (float)picture.Brightness * 2 - 1, Contrast = (float)picture.Contrast * 2 - 1 };
    });

    /// <inheritdoc />
    public ImageOperationResult SetRecolor(IPresentationBatch batch, int slideIndex, int shapeIndex, string colorType) => Run(() =>
    {
        int type = Lookup(ColorTypes, colorType, "color type");
        GetPictureFormat(batch, slideIndex, shapeIndex).ColorType = type;
        // The result reports the table's name for the looked-up number rather than the caller's
        // own text.
        return new ImageOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, ColorType = NameOf(ColorTypes, type) };
    });

    /// <inheritdoc />
    public ImageOperationResult GetRecolor(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new ImageOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, ColorType = NameOf(ColorTypes, (int)GetPictureFormat(batch, slideIndex, shapeIndex).ColorType) });

    /// <inheritdoc />
    public ImageOperationResult SetCrop(IPresentationBatch batch, int slideIndex, int shapeIndex, float cropLeft, float cropTop, float cropRight, float cropBottom) => Run(() =>
    {
        dynamic picture = GetPictureFormat(batch, slideIndex, shapeIndex);
        // Crop values are points taken off each edge, and they are set one edge at a time.
        picture.CropLeft = cropLeft;
        picture.CropTop = cropTop;
        picture.CropRight = cropRight;
        picture.CropBottom = cropBottom;
        return new ImageOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, CropLeft = cropLeft, CropTop = cropTop, CropRight = cropRight, CropBottom = cropBottom };
    });

    /// <inheritdoc />
    public ImageOperationResult GetCrop(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
    {
        dynamic picture = GetPictureFormat(batch, slideIndex, shapeIndex);
        return new ImageOperationResult
        {
            SlideIndex = slideIndex, ShapeIndex = shapeIndex,
            CropLeft = picture.CropLeft, CropTop = picture.CropTop, CropRight = picture.CropRight, CropBottom = picture.CropBottom,
        };
    });

    /// <summary>The PictureFormat of a picture shape; any other shape fails with a message.</summary>
    private static dynamic GetPictureFormat(IPresentationBatch batch, int slideIndex, int shapeIndex)
    {
        dynamic shape = GetShape(batch, slideIndex, shapeIndex);
        // Shape.Type is cast to int once so it can be compared with both picture constants; any
        // other shape type is rejected.
        int type = (int)shape.Type;
        if (type != MsoPicture && type != MsoLinkedPicture)
            throw new InvalidOperationException($"Shape {shapeIndex} on slide {slideIndex} is not a picture.");
        return shape.PictureFormat;
    }
}
