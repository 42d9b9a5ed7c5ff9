using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Slide;

/// <summary>
/// Commands on slides and sections in an open presentation; indexes are 1-based.
/// </summary>
public interface ISlideCommands
{
    /// <summary>Adds a blank slide at the end.</summary>
    SlideOperationResult AddBlank(IPresentationBatch batch);

    /// <summary>Counts the slides.</summary>
    SlideOperationResult GetCount(IPresentationBatch batch);

    /// <summary>Deletes a slide.</summary>
    SlideOperationResult Delete(IPresentationBatch batch, int slideIndex);

    /// <summary>Duplicates a slide.</summary>
    SlideOperationResult Duplicate(IPresentationBatch batch, int slideIndex);

    /// <summary>Moves a slide to another position.</summary>
    SlideOperationResult MoveTo(IPresentationBatch batch, int slideIndex, int toPosition);

    /// <summary>Sets a slide's solid background colour.</summary>
    SlideOperationResult SetBackgroundColor(IPresentationBatch batch, int slideIndex, byte red, byte green, byte blue);

    /// <summary>Reads a slide's background colour.</summary>
    SlideOperationResult GetBackgroundColor(IPresentationBatch batch, int slideIndex);

    /// <summary>Sets a slide's two-colour gradient background.</summary>
    SlideOperationResult SetGradientBackground(IPresentationBatch batch, int slideIndex, byte red1, byte green1, byte blue1, byte red2, byte green2, byte blue2, string gradientStyle, int gradientVariant);

    /// <summary>Reads a slide's gradient background.</summary>
    SlideOperationResult GetGradientBackground(IPresentationBatch batch, int slideIndex);

    /// <summary>Adds a section.</summary>
    SlideOperationResult AddSection(IPresentationBatch batch, int sectionIndex, string sectionName);

    /// <summary>Renames a section.</summary>
    SlideOperationResult RenameSection(IPresentationBatch batch, int sectionIndex, string sectionName);

    /// <summary>Deletes a section, with or without its slides.</summary>
    SlideOperationResult DeleteSection(IPresentationBatch batch, int sectionIndex, bool deleteSlides);

    /// <summary>Counts the sections.</summary>
    SlideOperationResult GetSectionCount(IPresentationBatch batch);

    /// <summary>Reads a section's name.</summary>
    SlideOperationResult GetSectionName(IPresentationBatch batch, int sectionIndex);
}
