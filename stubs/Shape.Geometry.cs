// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

public partial class Shapes
{
    /// <summary>msoAutoShape.</summary>
    public const int MsoAutoShape = 1;

    /// <summary>msoLine.</summary>
    public const int MsoLine = 9;

    /// <summary>msoTextBox.</summary>
    public const int MsoTextBox = 17;

    /// <summary>Adds an AutoShape of a type (MsoAutoShapeType), which can hold text.</summary>
    public Shape AddShape(int Type, float Left, float Top, float Width, float Height) =>
        Add(new Shape { Type = MsoAutoShape, AutoShapeType = Type, Left = Left, Top = Top, Width = Width, Height = Height, TextFrame = new() },
            Type == 1 ? "Rectangle" : "AutoShape");

    /// <summary>Adds a text box (its orientation is MsoTextOrientation), with no fill or outline showing.</summary>
    public Shape AddTextbox(int Orientation, float Left, float Top, float Width, float Height) =>
        Add(new Shape
        {
            Type = MsoTextBox, Left = Left, Top = Top, Width = Width, Height = Height, TextFrame = new(),
            Fill = new() { Visible = 0 }, Line = new() { Visible = 0 },
        }, "TextBox");

    /// <summary>Adds a straight line between two points.</summary>
    public Shape AddLine(float BeginX, float BeginY, float EndX, float EndY) =>
        Add(Between(new Shape { Type = MsoLine }, BeginX, BeginY, EndX, EndY), "Straight Connector");

    /// <summary>Adds a connector of a type (MsoConnectorType) between two points.</summary>
    public Shape AddConnector(int Type, float BeginX, float BeginY, float EndX, float EndY) =>
        Add(Between(new Shape { Type = MsoAutoShape, ConnectorFormat = new() { Type = Type } }, BeginX, BeginY, EndX, EndY), "Connector");

    private static Shape Between(Shape shape, float beginX, float beginY, float endX, float endY)
    {
        shape.Left = Math.Min(beginX, endX);
        shape.Top = Math.Min(beginY, endY);
        shape.Width = Math.Abs(endX - beginX);
        shape.Height = Math.Abs(endY - beginY);
        shape.HorizontalFlip = endX < beginX ? -1 : 0;
        shape.VerticalFlip = endY < beginY ? -1 : 0;
        return shape;
    }
}

/// <summary>
/// The ends of a connector.
/// </summary>
public class ConnectorFormat
{
    /// <summary>The connector's kind (MsoConnectorType).</summary>
    public int Type { get; set; }
}

public partial class Shape
{
    /// <summary>The AutoShape's geometry (MsoAutoShapeType).</summary>
    public int AutoShapeType { get; set; }

    /// <summary>The connector's format, for connectors.</summary>
    public ConnectorFormat? ConnectorFormat { get; set; }

    /// <summary>The rotation, in degrees.</summary>
    public float Rotation { get; set; }

    /// <summary>Whether the shape is flipped left to right (MsoTriState).</summary>
    public int HorizontalFlip { get; set; }

    /// <summary>Whether the shape is flipped top to bottom (MsoTriState).</summary>
    public int VerticalFlip { get; set; }

    /// <summary>The shape's 1-based place in the z-order, from the back.</summary>
    [JsonIgnore]
    public int ZOrderPosition => Owner!.Items.IndexOf(this) + 1;

    /// <summary>Flips the shape (MsoFlipCmd: 0 horizontal, 1 vertical).</summary>
    public void Flip(int FlipCmd)
    {
        if (FlipCmd == 0)
            HorizontalFlip = HorizontalFlip == 0 ? -1 : 0;
        else if (FlipCmd == 1)
            VerticalFlip = VerticalFlip == 0 ? -1 : 0;
        else
            throw new ArgumentException($"The flip command {FlipCmd} is out of range.", nameof(FlipCmd));
    }

    /// <summary>Moves the shape in the z-order (MsoZOrderCmd: 0 to front, 1 to back, 2 forward, 3 backward).</summary>
    public void ZOrder(int ZOrderCmd)
    {
        var items = Owner!.Items;
        var index = items.IndexOf(this);
        var target = ZOrderCmd switch
        {
            0 => items.Count - 1,
            1 => 0,
            2 => Math.Min(index + 1, items.Count - 1),
            3 => Math.Max(index - 1, 0),
            _ => throw new ArgumentException($"The z-order command {ZOrderCmd} is out of range.", nameof(ZOrderCmd)),
        };
        items.RemoveAt(index);
        items.Insert(target, this);
    }
}
