using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.SmartArt;

/// <summary>
/// Commands on SmartArt diagrams in an open presentation; indexes are 1-based.
/// </summary>
public interface ISmartArtCommands
{
    /// <summary>Adds a SmartArt diagram of the named layout.</summary>
    SmartArtOperationResult AddSmartArt(IPresentationBatch batch, int slideIndex, string? layoutName, float left, float top, float width, float height);

    /// <summary>Adds a top-level node.</summary>
    SmartArtOperationResult AddNode(IPresentationBatch batch, int slideIndex, int shapeIndex, string? text);

    /// <summary>Adds a node under a parent node.</summary>
    SmartArtOperationResult AddChildNode(IPresentationBatch batch, int slideIndex, int shapeIndex, int parentNodeIndex, string? text);

    /// <summary>Sets a node's text.</summary>
    SmartArtOperationResult SetNodeText(IPresentationBatch batch, int slideIndex, int shapeIndex, int nodeIndex, string? text);

    /// <summary>Reads a node's text.</summary>
    SmartArtOperationResult GetNodeText(IPresentationBatch batch, int slideIndex, int shapeIndex, int nodeIndex);

    /// <summary>Deletes a node.</summary>
    SmartArtOperationResult DeleteNode(IPresentationBatch batch, int slideIndex, int shapeIndex, int nodeIndex);

    /// <summary>Counts all nodes, children included.</summary>
    SmartArtOperationResult GetNodeCount(IPresentationBatch batch, int slideIndex, int shapeIndex);
}
