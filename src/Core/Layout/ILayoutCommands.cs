using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Layout;

/// <summary>
/// Commands on slide layouts in an open presentation; indexes are 1-based.
/// </summary>
public interface ILayoutCommands
{
    /// <summary>Gives a slide the master layout of that name.</summary>
    LayoutOperationResult SetLayout(IPresentationBatch batch, int slideIndex, string layoutName);

    /// <summary>Reads a slide's layout.</summary>
    LayoutOperationResult GetLayout(IPresentationBatch batch, int slideIndex);

    /// <summary>Lists a master's layouts.</summary>
    LayoutOperationResult ListLayouts(IPresentationBatch batch, int masterIndex);

    /// <summary>Deletes a master's layout by index.</summary>
    LayoutOperationResult DeleteLayout(IPresentationBatch batch, int masterIndex, int layoutIndex);
}
