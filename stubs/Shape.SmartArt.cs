// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

public partial class Shapes
{
    /// <summary>msoSmartArt.</summary>
    public const int SmartArtType = 24;

    /// <summary>Adds a SmartArt diagram of a layout, with no nodes yet.</summary>
    public Shape AddSmartArt(SmartArtLayout Layout, float Left, float Top, float Width, float Height) =>
        Add(new Shape
        {
            Type = SmartArtType, Left = Left, Top = Top, Width = Width, Height = Height,
            SmartArt = new SmartArt { Layout = Layout },
        }, "Diagram");
}

public partial class Shape
{
    /// <summary>The shape's diagram, for SmartArt shapes.</summary>
    public SmartArt? SmartArt { get; set; }

    /// <summary>Whether the shape is a SmartArt diagram (MsoTriState).</summary>
    [JsonIgnore]
    public int HasSmartArt => SmartArt != null ? -1 : 0;
}

/// <summary>
/// A SmartArt diagram: a layout and a tree of nodes.
/// </summary>
public class SmartArt
{
    /// <summary>The diagram's layout.</summary>
    public SmartArtLayout Layout { get; set; } = new();

    /// <summary>The top-level nodes.</summary>
    public SmartArtNodes Nodes { get; set; } = new();

    /// <summary>Every node, each followed by its children, in order.</summary>
    [JsonIgnore]
    public ComCollection<SmartArtNode> AllNodes => new() { Items = Nodes.Flatten() };
}

/// <summary>
/// The nodes at one level of a diagram: the top level or a node's children.
/// </summary>
public class SmartArtNodes : ComCollection<SmartArtNode>, IJsonOnDeserialized
{
    /// <summary>Adds a node at the end of this level.</summary>
    public SmartArtNode Add()
    {
        var node = new SmartArtNode { Owner = this };
        Items.Add(node);
        return node;
    }

    internal List<SmartArtNode> Flatten() => [.. Items.SelectMany(n => n.Nodes.Flatten().Prepend(n))];

    void IJsonOnDeserialized.OnDeserialized()
    {
        foreach (var node in Items)
            node.Owner = this;
    }
}

/// <summary>
/// A node of a diagram: its text and its child nodes.
/// </summary>
public class SmartArtNode
{
    /// <summary>msoSmartArtNodeBelow.</summary>
    public const int NodeBelow = 5;

    /// <summary>The node's text.</summary>
    public TextFrame TextFrame2 { get; set; } = new();

    /// <summary>The node's children.</summary>
    public SmartArtNodes Nodes { get; set; } = new();

    [JsonIgnore]
    internal SmartArtNodes? Owner { get; set; }

    /// <summary>Adds a node as this one's last child (below, the one position the stand-in takes).</summary>
    public SmartArtNode AddNode(int Position) => Position == NodeBelow ? Nodes.Add()
        : throw new ArgumentException($"The stand-in does not add nodes at position {Position}.", nameof(Position));

    /// <summary>Removes the node and its children.</summary>
    public void Delete() => Owner!.Items.Remove(this);
}
