/*
 * Adds SmartArt diagrams to slides and edits their nodes. Each command does its work inside Run.
 * It reaches the diagram through GetSmartArt, which rejects shapes without SmartArt, and reaches a
 * node through GetNode, which indexes the flat AllNodes list once CheckIndex has its count. Node
 * indexes in results are positions in that same flat list, so AddChildNode works out its index by
 * counting the parent's subtree with Descendants. Node counts in results are read from the diagram
 * after the change.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.SmartArt;

/// <summary>
/// SmartArt commands, through the object model's Shapes.AddSmartArt and Shape.SmartArt. A node index
/// counts SmartArt.AllNodes: every node, each followed by its children.
/// </summary>
public sealed class SmartArtCommands : ISmartArtCommands
{
    /// <summary>MsoSmartArtNodePosition msoSmartArtNodeBelow: the new node is a child.</summary>
    private const int NodeBelow = 5;

    /// <inheritdoc />
    public SmartArtOperationResult AddSmartArt(IPresentationBatch batch, int slideIndex, string? layoutName, float left, float top, float width, float height) => Run(() =>
    {
        dynamic shapes = GetSlide(batch, slideIndex).Shapes;
        dynamic layouts = batch.Application.SmartArtLayouts;
        dynamic? layout = null;
        var names = new List<string>();
        // Layouts are matched by name without regard to case, and the loop stops at the first
        // match. So names holds every layout name only when nothing matched, which is the case the
        // error message uses. A null layoutName matches nothing and fails the same way.
        for (int i = 1; i <= layouts.Count && layout == null; i++)
        {
            names.Add((string)layouts[i].Name);
            if (string.Equals(names[^1], layoutName, StringComparison.OrdinalIgnoreCase))
                layout = layouts[i];
        }
        if (layout == null)
            throw new ArgumentException($"Unknown SmartArt layout '{layoutName}'. Accepted: {string.Join(", ", names)}.");
        dynamic smartArt = shapes.AddSmartArt(layout, left, top, width, height).SmartArt;
        // The new shape's index is Shapes.Count read after the add, the last position in the
        // collection. The layout name is read back from the diagram, not echoed from the input.
        return new SmartArtOperationResult { ShapeIndex = shapes.Count, LayoutName = smartArt.Layout.Name, NodeCount = smartArt.AllNodes.Count };
    });

    /// <inheritdoc />
    public SmartArtOperationResult AddNode(IPresentationBatch batch, int slideIndex, int shapeIndex, string? text) => Run(() =>
    {
        dynamic smartArt = GetSmartArt(batch, slideIndex, shapeIndex);
        dynamic node = smartArt.Nodes.Add();
        // Null text is written as an empty string, and the returned text is read back from the
        // node.
        node.TextFrame2.TextRange.Text = text ?? "";
        // A new top-level node comes after every earlier node and their children, so it is last in
        // AllNodes and the count after the add is also its index.
        int count = smartArt.AllNodes.Count;
        return new SmartArtOperationResult { NodeIndex = count, Text = node.TextFrame2.TextRange.Text, NodeCount = count };
    });

    /// <inheritdoc />
    public SmartArtOperationResult AddChildNode(IPresentationBatch batch, int slideIndex, int shapeIndex, int parentNodeIndex, string? text) => Run(() =>
    {
        dynamic smartArt = GetSmartArt(batch, slideIndex, shapeIndex);
        dynamic parent = GetNode(smartArt, parentNodeIndex);
        dynamic node = parent.AddNode(NodeBelow);
        node.TextFrame2.TextRange.Text = text ?? "";
        // The new child is the parent's last child and the last node of its subtree. Its flat
        // index is therefore the parent's index plus the subtree size counted after the add: a
        // parent at 2 with one child at 3 gets a new child at 2 + 2 = 4.
        return new SmartArtOperationResult
        {
            NodeIndex = parentNodeIndex + Descendants(parent), Text = node.TextFrame2.TextRange.Text, NodeCount = smartArt.AllNodes.Count,
        };
    });

    /// <inheritdoc />
    public SmartArtOperationResult SetNodeText(IPresentationBatch batch, int slideIndex, int shapeIndex, int nodeIndex, string? text) => Run(() =>
    {
        dynamic node = GetNode(GetSmartArt(batch, slideIndex, shapeIndex), nodeIndex);
        node.TextFrame2.TextRange.Text = text ?? "";
        return new SmartArtOperationResult { NodeIndex = nodeIndex, Text = node.TextFrame2.TextRange.Text };
    });

    /// <inheritdoc />
    public SmartArtOperationResult GetNodeText(IPresentationBatch batch, int slideIndex, int shapeIndex, int nodeIndex) => Run(() =>
        new SmartArtOperationResult { NodeIndex = nodeIndex, Text = GetNode(GetSmartArt(batch, slideIndex, shapeIndex), nodeIndex).TextFrame2.TextRange.Text });

    /// <inheritdoc />
    public SmartArtOperationResult DeleteNode(IPresentationBatch batch, int slideIndex, int shapeIndex, int nodeIndex) => Run(() =>
    {
        dynamic smartArt = GetSmartArt(batch, slideIndex, shapeIndex);
        GetNode(smartArt, nodeIndex).Delete();
        // NodeCount is read after Delete, so it is the count that remains.
        return new SmartArtOperationResult { NodeIndex = nodeIndex, NodeCount = smartArt.AllNodes.Count };
    });

    /// <inheritdoc />
    public SmartArtOperationResult GetNodeCount(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new SmartArtOperationResult { NodeCount = GetSmartArt(batch, slideIndex, shapeIndex).AllNodes.Count });

    /// <summary>The diagram of a SmartArt shape; any other shape fails.</summary>
    private static dynamic GetSmartArt(IPresentationBatch batch, int slideIndex, int shapeIndex)
    {
        dynamic shape = GetShape(batch, slideIndex, shapeIndex);
        // HasSmartArt arrives through dynamic as an Office tri-state number, and only MsoTrue is
        // accepted.
        if ((int)shape.HasSmartArt != MsoTrue)
            throw new InvalidOperationException($"Shape {shapeIndex} on slide {slideIndex} is not a SmartArt diagram.");
        return shape.SmartArt;
    }

    /// <summary>The node at a 1-based index into all the diagram's nodes.</summary>
    private static dynamic GetNode(dynamic smartArt, int nodeIndex)
    {
        dynamic nodes = smartArt.AllNodes;
        CheckIndex(nodeIndex, nodes.Count, "Node index");
        return nodes[nodeIndex];
    }

    /// <summary>The number of a node's children, grandchildren and so on.</summary>
    private static int Descendants(dynamic node)
    {
        dynamic children = node.Nodes;
        int count = 0;
        // Each child counts once, plus its own descendants. A node whose children are A, which has
        // one child, and B gives (1 + 1) + (1 + 0) = 3; a leaf gives 0.
        for (int i = 1; i <= children.Count; i++)
            count += 1 + Descendants(children[i]);
        return count;
    }
}
