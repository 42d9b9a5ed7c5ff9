// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// The shapes of a slide, notes page or group.
/// </summary>
public partial class Shapes : ComCollection<Shape>
{
    /// <summary>The last shape id given out.</summary>
    public int LastId { get; set; }

    /// <summary>The slide or group shape that holds these shapes.</summary>
    [JsonIgnore]
    internal object? Parent { get; private set; }

    /// <summary>Adds a shape at the top of the z-order, giving it an id and, if it has none, a name.</summary>
    internal Shape Add(Shape shape, string namePrefix)
    {
        shape.Id = ++LastId;
        if (string.IsNullOrEmpty(shape.Name))
            shape.Name = $"{namePrefix} {shape.Id}";
        Items.Add(shape);
        shape.Owner = this;
        return shape;
    }

    internal void Attach(object parent)
    {
        Parent = parent;
        foreach (var shape in Items)
            shape.Attach(this);
    }
}

/// <summary>
/// A shape. Each kind of content (text, table, chart, picture, SmartArt, group) is an optional part.
/// </summary>
public partial class Shape
{
    /// <summary>The shape's id, unique on its slide.</summary>
    public int Id { get; set; }

    /// <summary>The shape's name.</summary>
    public string Name { get; set; } = "";

    /// <summary>The shape's kind (MsoShapeType).</summary>
    public int Type { get; set; }

    private float left, top, width, height;

    /// <summary>The distance from the slide's left edge, in points.</summary>
    public float Left { get => left; set { Fit(value, top, width, height); left = value; } }

    /// <summary>The distance from the slide's top edge, in points.</summary>
    public float Top { get => top; set { Fit(left, value, width, height); top = value; } }

    /// <summary>The width, in points.</summary>
    public float Width { get => width; set { Fit(left, top, value, height); width = value; } }

    /// <summary>The height, in points.</summary>
    public float Height { get => height; set { Fit(left, top, width, value); height = value; } }

    /// <summary>The collection that holds the shape.</summary>
    [JsonIgnore]
    internal Shapes? Owner { get; set; }

    /// <summary>Removes the shape, and the slide's animation effects on it.</summary>
    public void Delete()
    {
        Owner!.Items.Remove(this);
        (Owner.Parent as Slide)?.TimeLine.MainSequence.Items.RemoveAll(effect => effect.Shape == this);
    }

    internal void Attach(Shapes owner)
    {
        Owner = owner;
        AttachParts();
    }

    /// <summary>Points the shape's own parts at it again; the kinds of content that need it extend this.</summary>
    partial void AttachParts();
}
