/*
 * Adds, deletes, duplicates and moves slides, sets and reads their backgrounds, and manages
 * sections through SectionProperties. Each command body runs inside Run and returns a
 * SlideOperationResult with the indexes and counts it affected. Slides are reached through
 * GetSlide, and sections through GetSection, which range-checks the index and hands back the whole
 * SectionProperties collection, not one section. Background setters first turn off
 * FollowMasterBackground so the slide's own fill is used, and the gradient setter restores that
 * flag if the gradient fails.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Slide;

/// <summary>
/// Slide and section commands, through the object model's Slides and SectionProperties.
/// </summary>
public sealed class SlideCommands : ISlideCommands
{
    /// <summary>
    /// AddBlank compares layout names to this with an exact, case-sensitive match. A master whose
    /// layouts use another name makes AddBlank fail.
    /// </summary>
    private const string BlankLayoutName = "Blank";

    /// <inheritdoc />
    public SlideOperationResult AddBlank(IPresentationBatch batch) => Run(() =>
    {
        dynamic presentation = batch.Presentation;
        dynamic layouts = presentation.SlideMaster.CustomLayouts;
        dynamic? blank = null;
        // The blank == null test stops the loop at the first match, so when two layouts share the
        // name, the first one wins.
        for (int i = 1; i <= layouts.Count && blank == null; i++)
            if ((string)layouts[i].Name == BlankLayoutName)
                blank = layouts[i];
        if (blank == null)
            throw new InvalidOperationException($"The slide master has no '{BlankLayoutName}' layout.");
        // Count + 1 appends the slide at the end. Since exactly one slide is added, the new count
        // equals that index: 4 slides give index 5 and count 5.
        int index = presentation.Slides.Count + 1;
        presentation.Slides.AddSlide(index, blank);
        return new SlideOperationResult { SlideIndex = index, SlideCount = index };
    });

    /// <inheritdoc />
    public SlideOperationResult GetCount(IPresentationBatch batch) => Run(() =>
        new SlideOperationResult { SlideCount = batch.Presentation.Slides.Count });

    /// <inheritdoc />
    public SlideOperationResult Delete(IPresentationBatch batch, int slideIndex) => Run(() =>
    {
        GetSlide(batch, slideIndex).Delete();
        // Count is read after the delete, so it reflects the slide removed.
        return new SlideOperationResult { SlideIndex = slideIndex, SlideCount = batch.Presentation.Slides.Count };
    });

    /// <inheritdoc />
    public SlideOperationResult Duplicate(IPresentationBatch batch, int slideIndex) => Run(() =>
    {
        dynamic copy = GetSlide(batch, slideIndex).Duplicate();
        // The new slide's index is taken from the copy itself rather than computed from
        // slideIndex.
        return new SlideOperationResult { SlideIndex = copy.SlideIndex, SlideCount = batch.Presentation.Slides.Count };
    });

    /// <inheritdoc />
    public SlideOperationResult MoveTo(IPresentationBatch batch, int slideIndex, int toPosition) => Run(() =>
    {
        // The slide is fetched first, which validates slideIndex, and then toPosition must lie in
        // 1..Count of the current slides.
        dynamic slide = GetSlide(batch, slideIndex);
        CheckIndex(toPosition, batch.Presentation.Slides.Count, "Position");
        slide.MoveTo(toPosition);
        return new SlideOperationResult { SlideIndex = toPosition };
    });

    /// <inheritdoc />
    public SlideOperationResult SetBackgroundColor(IPresentationBatch batch, int slideIndex, byte red, byte green, byte blue) => Run(() =>
    {
        dynamic slide = GetSlide(batch, slideIndex);
        // While the slide follows the master background, its own fill is not shown, so following
        // is switched off before the fill is changed.
        slide.FollowMasterBackground = MsoFalse;
        dynamic fill = slide.Background.Fill;
        fill.Solid();
        fill.ForeColor.RGB = ToRgb(red, green, blue);
        return new SlideOperationResult { SlideIndex = slideIndex, Red = red, Green = green, Blue = blue };
    });

    /// <inheritdoc />
    public SlideOperationResult GetBackgroundColor(IPresentationBatch batch, int slideIndex) => Run(() =>
    {
        // This reports the slide's own fill colour even when the slide follows the master
        // background.
        var (red, green, blue) = FromRgb((int)GetSlide(batch, slideIndex).Background.Fill.ForeColor.RGB);
        return new SlideOperationResult { SlideIndex = slideIndex, Red = red, Green = green, Blue = blue };
    });

    /// <inheritdoc />
    public SlideOperationResult SetGradientBackground(IPresentationBatch batch, int slideIndex, byte red1, byte green1, byte blue1, byte red2, byte green2, byte blue2, string gradientStyle, int gradientVariant) => Run(() =>
    {
        // The style is resolved before the slide is touched, so an unknown name leaves the slide
        // as it was.
        int style = Lookup(GradientStyles, gradientStyle, "gradient style");
        dynamic slide = GetSlide(batch, slideIndex);
        // The previous value is kept as an int so the exact tri-state value can be written back.
        int followed = slide.FollowMasterBackground;
        slide.FollowMasterBackground = MsoFalse;
        var result = new SlideOperationResult { SlideIndex = slideIndex };
        try
        {
            SetGradient(result, slide.Background.Fill, red1, green1, blue1, red2, green2, blue2, style, gradientVariant);
        }
        catch
        {
            slide.FollowMasterBackground = followed; // a refused gradient changes nothing
            throw;
        }
        return result;
    });

    /// <inheritdoc />
    public SlideOperationResult GetGradientBackground(IPresentationBatch batch, int slideIndex) => Run(() =>
    {
        var result = new SlideOperationResult { SlideIndex = slideIndex };
        // The label names the fill in ReadGradient, for example "Slide 3's background".
        ReadGradient(result, GetSlide(batch, slideIndex).Background.Fill, $"Slide {slideIndex}'s background");
        return result;
    });

    /// <inheritdoc />
    public SlideOperationResult AddSection(IPresentationBatch batch, int sectionIndex, string sectionName) => Run(() =>
    {
        dynamic sections = batch.Presentation.SectionProperties;
        // The upper bound is Count + 1 so a section can be added after the last one: with 2
        // sections, indexes 1 to 3 are accepted. The returned index is what AddSection reports,
        // and SectionName echoes the argument, which may be null even though "" is passed in.
        CheckIndex(sectionIndex, sections.Count + 1, "Section index");
        int index = sections.AddSection(sectionIndex, sectionName ?? "");
        return new SlideOperationResult { SectionIndex = index, SectionName = sectionName, SectionCount = sections.Count };
    });

    /// <inheritdoc />
    public SlideOperationResult RenameSection(IPresentationBatch batch, int sectionIndex, string sectionName) => Run(() =>
    {
        // Rename is called on the SectionProperties collection, with the index naming the section.
        GetSection(batch, sectionIndex).Rename(sectionIndex, sectionName);
        return new SlideOperationResult { SectionIndex = sectionIndex, SectionName = sectionName };
    });

    /// <inheritdoc />
    public SlideOperationResult DeleteSection(IPresentationBatch batch, int sectionIndex, bool deleteSlides) => Run(() =>
    {
        dynamic sections = GetSection(batch, sectionIndex);
        sections.Delete(sectionIndex, deleteSlides);
        // Both counts are read after the delete. When deleteSlides is true, SlideCount drops by
        // the number of slides the section held.
        return new SlideOperationResult { SectionCount = sections.Count, SlideCount = batch.Presentation.Slides.Count };
    });

    /// <inheritdoc />
    public SlideOperationResult GetSectionCount(IPresentationBatch batch) => Run(() =>
        new SlideOperationResult { SectionCount = batch.Presentation.SectionProperties.Count });

    /// <inheritdoc />
    public SlideOperationResult GetSectionName(IPresentationBatch batch, int sectionIndex) => Run(() =>
        new SlideOperationResult { SectionIndex = sectionIndex, SectionName = GetSection(batch, sectionIndex).Name(sectionIndex) });

    /// <summary>The presentation's sections, once the 1-based index is known to be in range.</summary>
    private static dynamic GetSection(IPresentationBatch batch, int sectionIndex)
    {
        dynamic sections = batch.Presentation.SectionProperties;
        // With no sections, Count is 0 and every index is rejected.
        CheckIndex(sectionIndex, sections.Count, "Section index");
        return sections;
    }
}
