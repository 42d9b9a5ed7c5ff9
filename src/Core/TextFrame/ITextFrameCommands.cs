using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.TextFrame;

/// <summary>
/// Commands on text frames in an open presentation; indexes are 1-based.
/// </summary>
public interface ITextFrameCommands
{
    /// <summary>Sets a shape's text.</summary>
    TextFrameOperationResult SetText(IPresentationBatch batch, int slideIndex, int shapeIndex, string? text);

    /// <summary>Reads a shape's text.</summary>
    TextFrameOperationResult GetText(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's font size.</summary>
    TextFrameOperationResult SetFontSize(IPresentationBatch batch, int slideIndex, int shapeIndex, float fontSize);

    /// <summary>Reads a shape's font size.</summary>
    TextFrameOperationResult GetFontSize(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's bold.</summary>
    TextFrameOperationResult SetBold(IPresentationBatch batch, int slideIndex, int shapeIndex, bool bold);

    /// <summary>Reads a shape's bold.</summary>
    TextFrameOperationResult GetBold(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's font colour.</summary>
    TextFrameOperationResult SetFontColor(IPresentationBatch batch, int slideIndex, int shapeIndex, byte red, byte green, byte blue);

    /// <summary>Reads a shape's font colour.</summary>
    TextFrameOperationResult GetFontColor(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's italic.</summary>
    TextFrameOperationResult SetItalic(IPresentationBatch batch, int slideIndex, int shapeIndex, bool italic);

    /// <summary>Reads a shape's italic.</summary>
    TextFrameOperationResult GetItalic(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's underline.</summary>
    TextFrameOperationResult SetUnderline(IPresentationBatch batch, int slideIndex, int shapeIndex, bool underline);

    /// <summary>Reads a shape's underline.</summary>
    TextFrameOperationResult GetUnderline(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's font name.</summary>
    TextFrameOperationResult SetFontName(IPresentationBatch batch, int slideIndex, int shapeIndex, string? fontName);

    /// <summary>Reads a shape's font name.</summary>
    TextFrameOperationResult GetFontName(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's paragraph alignment.</summary>
    TextFrameOperationResult SetAlignment(IPresentationBatch batch, int slideIndex, int shapeIndex, string? alignment);

    /// <summary>Reads a shape's paragraph alignment.</summary>
    TextFrameOperationResult GetAlignment(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's bullet.</summary>
    TextFrameOperationResult SetBullet(IPresentationBatch batch, int slideIndex, int shapeIndex, bool enabled, string? character);

    /// <summary>Reads a shape's bullet.</summary>
    TextFrameOperationResult GetBullet(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's auto-size.</summary>
    TextFrameOperationResult SetAutoSize(IPresentationBatch batch, int slideIndex, int shapeIndex, string? autoSize);

    /// <summary>Reads a shape's auto-size.</summary>
    TextFrameOperationResult GetAutoSize(IPresentationBatch batch, int slideIndex, int shapeIndex);
}
