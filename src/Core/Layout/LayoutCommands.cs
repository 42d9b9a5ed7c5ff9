/*
 * Reads and changes slide layouts through late-bound calls on a slide's CustomLayout and on the
 * CustomLayouts of a design's slide master. SetLayout matches names case-insensitively among the
 * layouts of the slide's own master. ListLayouts and DeleteLayout pick a master by design index
 * through GetMaster, which checks that index first.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Layout;

/// <summary>
/// Slide layout commands, through a slide's CustomLayout and a master's CustomLayouts.
/// </summary>
public sealed class LayoutCommands : ILayoutCommands
{
    /// <inheritdoc />
    public LayoutOperationResult SetLayout(IPresentationBatch batch, int slideIndex, string layoutName) => Run(() =>
    {
        dynamic slide = GetSlide(batch, slideIndex);
        // Only the layouts of the slide's own design master are searched, so a layout that belongs
        // only to another design is not found.
        dynamic layouts = slide.Design.SlideMaster.CustomLayouts;
        var names = new List<string>();
        for (int i = 1; i <= layouts.Count; i++)
        {
            dynamic layout = layouts[i];
            string name = layout.Name;
            // Names match ignoring case, and when names repeat, the first match by index wins.
            if (string.Equals(name, layoutName, StringComparison.OrdinalIgnoreCase))
            {
                slide.CustomLayout = layout;
                return new LayoutOperationResult { SlideIndex = slideIndex, LayoutIndex = i, LayoutName = name };
            }
            // Names are collected only for the error message, which lists every layout when none
            // matches.
            names.Add(name);
        }
        throw new ArgumentException($"Unknown layout '{layoutName}'. Accepted: {string.Join(", ", names)}.");
    });

    /// <inheritdoc />
    public LayoutOperationResult GetLayout(IPresentationBatch batch, int slideIndex) => Run(() =>
        new LayoutOperationResult { SlideIndex = slideIndex, LayoutName = GetSlide(batch, slideIndex).CustomLayout.Name });

    /// <inheritdoc />
    public LayoutOperationResult ListLayouts(IPresentationBatch batch, int masterIndex) => Run(() =>
    {
        dynamic layouts = GetMaster(batch, masterIndex).CustomLayouts;
        var names = new List<string>();
        for (int i = 1; i <= layouts.Count; i++)
            names.Add((string)layouts[i].Name);
        return new LayoutOperationResult { MasterIndex = masterIndex, LayoutCount = names.Count, LayoutNames = names };
    });

    /// <inheritdoc />
    public LayoutOperationResult DeleteLayout(IPresentationBatch batch, int masterIndex, int layoutIndex) => Run(() =>
    {
        dynamic layouts = GetMaster(batch, masterIndex).CustomLayouts;
        // The index is checked against the master's layout count before the layout is fetched.
        CheckIndex(layoutIndex, layouts.Count, "Layout index");
        dynamic layout = layouts[layoutIndex];
        // The name is read before Delete because the result reports it after the layout is gone.
        string name = layout.Name;
        layout.Delete();
        // LayoutCount is read after the delete.
        return new LayoutOperationResult { MasterIndex = masterIndex, LayoutIndex = layoutIndex, LayoutName = name, LayoutCount = layouts.Count };
    });

    /// <summary>The slide master of the design at a 1-based index.</summary>
    private static dynamic GetMaster(IPresentationBatch batch, int masterIndex)
    {
        dynamic designs = batch.Presentation.Designs;
        CheckIndex(masterIndex, designs.Count, "Master index");
        // Designs are indexed from 1, and each design's SlideMaster is returned, so a master index
        // is a design index.
        return designs[masterIndex].SlideMaster;
    }
}
