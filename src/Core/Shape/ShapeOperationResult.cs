using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Shape;

/// <summary>
/// The result of a shape command, with the values its getters read.
/// </summary>
public sealed class ShapeOperationResult : OperationResult
{
    /// <summary>The 1-based index of the slide acted on.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The 1-based index of the shape acted on or created, its place in the z-order.</summary>
    public int? ShapeIndex { get; set; }

    /// <summary>The number of shapes on the slide.</summary>
    public int? ShapeCount { get; set; }

    /// <summary>The shape's unique id on its slide.</summary>
    public int? ShapeId { get; set; }

    /// <summary>The shape's name.</summary>
    public string? Name { get; set; }

    /// <summary>An AutoShape's type name.</summary>
    public string? ShapeType { get; set; }

    /// <summary>A connector's type name.</summary>
    public string? ConnectorType { get; set; }

    /// <summary>The distance from the slide's left edge, in points.</summary>
    public float? Left { get; set; }

    /// <summary>The distance from the slide's top edge, in points.</summary>
    public float? Top { get; set; }

    /// <summary>The width, in points.</summary>
    public float? Width { get; set; }

    /// <summary>The height, in points.</summary>
    public float? Height { get; set; }

    /// <summary>The rotation, in degrees.</summary>
    public float? Rotation { get; set; }

    /// <summary>Whether the shape is flipped left to right.</summary>
    public bool? HorizontalFlip { get; set; }

    /// <summary>Whether the shape is flipped top to bottom.</summary>
    public bool? VerticalFlip { get; set; }

    /// <summary>The colour of a fill, outline, shadow or glow.</summary>
    public byte? Red { get; set; }

    /// <summary>See <see cref="Red"/>.</summary>
    public byte? Green { get; set; }

    /// <summary>See <see cref="Red"/>.</summary>
    public byte? Blue { get; set; }

    /// <summary>Whether a fill, outline, shadow or reflection shows.</summary>
    public bool? Visible { get; set; }

    /// <summary>An outline's weight, in points.</summary>
    public float? Weight { get; set; }

    /// <summary>An outline's dash style name.</summary>
    public string? DashStyle { get; set; }

    /// <summary>An effect's transparency, from 0 to 1.</summary>
    public float? Transparency { get; set; }

    /// <summary>A shadow's or reflection's blur, in points.</summary>
    public float? Blur { get; set; }

    /// <summary>A shadow's horizontal offset, in points.</summary>
    public float? OffsetX { get; set; }

    /// <summary>A shadow's vertical offset, in points.</summary>
    public float? OffsetY { get; set; }

    /// <summary>A glow's or soft edge's radius, in points.</summary>
    public float? Radius { get; set; }

    /// <summary>A reflection's size, in percent of the shape.</summary>
    public float? Size { get; set; }

    /// <summary>A top bevel's type name.</summary>
    public string? BevelType { get; set; }

    /// <summary>A top bevel's depth, in points.</summary>
    public float? Depth { get; set; }

    /// <summary>A top bevel's inset, in points.</summary>
    public float? Inset { get; set; }

    /// <summary>The number of shapes in a group made or undone.</summary>
    public int? GroupItemCount { get; set; }

    /// <summary>The shape's alternative text.</summary>
    public string? AltText { get; set; }

    /// <summary>Whether a click on the shape follows a hyperlink.</summary>
    public bool? HasHyperlink { get; set; }

    /// <summary>The hyperlink's address.</summary>
    public string? Address { get; set; }

    /// <summary>The hyperlink's screen tip.</summary>
    public string? ScreenTip { get; set; }
}
