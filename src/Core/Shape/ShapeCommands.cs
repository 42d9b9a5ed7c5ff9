/*
 * Runs PowerPoint shape commands on one slide of a batch: adding rectangles, auto shapes, text
 * boxes, lines and connectors, and reading or changing an existing shape's geometry, fill,
 * outline, effects, grouping, name, alt text and click hyperlink. Every public command runs inside
 * Run. Commands on an existing shape go through On, which fetches the shape by slide and shape
 * index and passes it to the body as a dynamic COM object. Each setter writes through COM and then
 * reads its values back from the shape, so a result reports what PowerPoint holds rather than
 * echoing the inputs. Type names go to numbers through the static tables and come back through
 * NameOf when reported.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Shape;

/// <summary>
/// Shape commands, through a slide's Shapes and each shape's Fill, Line, Shadow, Glow, Reflection,
/// SoftEdge, ThreeD and ActionSettings.
/// </summary>
public sealed class ShapeCommands : IShapeCommands
{
    /// <summary>
    /// Values passed straight into COM calls: the orientation given to AddTextbox, the reflection
    /// types that switch a reflection on or off and that ReadReflection compares against, the
    /// ActionSettings index for a mouse click, and the two click actions that SetHyperlink,
    /// RemoveHyperlink and ReadHyperlink write or test.
    /// </summary>
    private const int MsoTextOrientationHorizontal = 1;
    private const int MsoReflectionTypeNone = 0;
    private const int MsoReflectionType1 = 1;
    private const int PpMouseClick = 1;
    private const int PpActionNone = 0;
    private const int PpActionHyperlink = 7;

    /// <summary>MsoAutoShapeType names.</summary>
    private static readonly IReadOnlyDictionary<string, int> ShapeTypes = Names(
        ("Rectangle", 1), ("Parallelogram", 2), ("Trapezoid", 3), ("Diamond", 4), ("RoundedRectangle", 5),
        ("Octagon", 6), ("IsoscelesTriangle", 7), ("Triangle", 7), ("RightTriangle", 8), ("Oval", 9),
        ("Hexagon", 10), ("Cross", 11), ("RegularPentagon", 12), ("Can", 13), ("Cube", 14), ("Bevel", 15),
        ("FoldedCorner", 16), ("SmileyFace", 17), ("Donut", 18), ("NoSymbol", 19), ("BlockArc", 20),
        ("Heart", 21), ("LightningBolt", 22), ("Sun", 23), ("Moon", 24), ("Arc", 25),
        ("RightArrow", 33), ("LeftArrow", 34), ("UpArrow", 35), ("DownArrow", 36), ("LeftRightArrow", 37),
        ("UpDownArrow", 38), ("Pentagon", 51), ("Chevron", 52), ("FlowchartProcess", 61),
        ("FlowchartDecision", 63), ("4PointStar", 91), ("5PointStar", 92), ("Star", 92), ("8PointStar", 93));

    /// <summary>MsoConnectorType names.</summary>
    private static readonly IReadOnlyDictionary<string, int> ConnectorTypes = Names(("Straight", 1), ("Elbow", 2), ("Curve", 3));

    /// <summary>MsoFlipCmd names.</summary>
    private static readonly IReadOnlyDictionary<string, int> FlipCommands = Names(("Horizontal", 0), ("Vertical", 1));

    /// <summary>MsoZOrderCmd names.</summary>
    private static readonly IReadOnlyDictionary<string, int> ZOrderCommands = Names(
        ("BringToFront", 0), ("SendToBack", 1), ("BringForward", 2), ("SendBackward", 3));

    /// <summary>MsoBevelType names.</summary>
    private static readonly IReadOnlyDictionary<string, int> BevelTypes = Names(
        ("None", 1), ("RelaxedInset", 2), ("Circle", 3), ("Slope", 4), ("Cross", 5), ("Angle", 6),
        ("SoftRound", 7), ("Convex", 8), ("CoolSlant", 9), ("Divot", 10), ("Riblet", 11), ("HardEdge", 12),
        ("ArtDeco", 13));

    /// <inheritdoc />
    public ShapeOperationResult AddRectangle(IPresentationBatch batch, int slideIndex, float left, float top, float width, float height) => Run<ShapeOperationResult>(() =>
        Added(batch, slideIndex, GetSlide(batch, slideIndex).Shapes.AddShape(ShapeTypes["Rectangle"], left, top, width, height)));

    /// <inheritdoc />
    public ShapeOperationResult AddTextBox(IPresentationBatch batch, int slideIndex, float left, float top, float width, float height, string? text) => Run<ShapeOperationResult>(() =>
    {
        // The textbox is created before any text is written. With null text the box keeps whatever
        // text PowerPoint gives it, while an empty string is written as given.
        dynamic shape = GetSlide(batch, slideIndex).Shapes.AddTextbox(MsoTextOrientationHorizontal, left, top, width, height);
        if (text != null)
            shape.TextFrame.TextRange.Text = text;
        // Passing the dynamic shape makes this call dynamically bound, so its result is dynamic.
        // That is why Run is given ShapeOperationResult explicitly instead of inferring it.
        return Added(batch, slideIndex, shape);
    });

    /// <inheritdoc />
    public ShapeOperationResult AddAutoShape(IPresentationBatch batch, int slideIndex, string? shapeType, float left, float top, float width, float height) => Run(() =>
    {
        // The name is resolved before the slide is touched, so if the lookup fails, no shape has
        // been added yet.
        int type = Lookup(ShapeTypes, shapeType, "shape type");
        dynamic shape = GetSlide(batch, slideIndex).Shapes.AddShape(type, left, top, width, height);
        // Assigning to a typed local converts the dynamically bound result, which lets Run infer
        // its type here without an explicit type argument.
        ShapeOperationResult result = Added(batch, slideIndex, shape);
        // The name is derived from the new shape's AutoShapeType, not copied from the input.
        // ShapeTypes gives 7 to both Triangle and IsoscelesTriangle and 92 to both Star and
        // 5PointStar, so the reported name for those comes from the number alone.
        result.ShapeType = NameOf(ShapeTypes, (int)shape.AutoShapeType);
        return result;
    });

    /// <inheritdoc />
    public ShapeOperationResult AddLine(IPresentationBatch batch, int slideIndex, float beginX, float beginY, float endX, float endY) => Run<ShapeOperationResult>(() =>
        Added(batch, slideIndex, GetSlide(batch, slideIndex).Shapes.AddLine(beginX, beginY, endX, endY)));

    /// <inheritdoc />
    public ShapeOperationResult AddConnector(IPresentationBatch batch, int slideIndex, string? connectorType, float beginX, float beginY, float endX, float endY) => Run(() =>
    {
        // If the connector name fails to resolve, the connector has not been created yet.
        int type = Lookup(ConnectorTypes, connectorType, "connector type");
        dynamic shape = GetSlide(batch, slideIndex).Shapes.AddConnector(type, beginX, beginY, endX, endY);
        ShapeOperationResult result = Added(batch, slideIndex, shape);
        // The reported type is read back from the new shape's ConnectorFormat rather than from the
        // name given.
        result.ConnectorType = NameOf(ConnectorTypes, (int)shape.ConnectorFormat.Type);
        return result;
    });

    /// <inheritdoc />
    public ShapeOperationResult GetCount(IPresentationBatch batch, int slideIndex) => Run(() =>
        new ShapeOperationResult { SlideIndex = slideIndex, ShapeCount = GetSlide(batch, slideIndex).Shapes.Count });

    /// <inheritdoc />
    public ShapeOperationResult Delete(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
    {
        // The shape is fetched and deleted in one step; the slide is fetched again below for the
        // count.
        GetShape(batch, slideIndex, shapeIndex).Delete();
        // ShapeCount is read after the delete from a fresh Shapes collection, so it reflects the
        // removal. ShapeIndex echoes the index that was deleted, which no longer names that shape.
        return new ShapeOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, ShapeCount = GetSlide(batch, slideIndex).Shapes.Count };
    });

    /// <inheritdoc />
    public ShapeOperationResult SetPosition(IPresentationBatch batch, int slideIndex, int shapeIndex, float left, float top) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // Left and Top are written separately; size is untouched.
        shape.Left = left;
        shape.Top = top;
        // ReadGeometry reads all four values back, so Width and Height are reported too, even
        // though only the position was set.
        return ReadGeometry(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult SetSize(IPresentationBatch batch, int slideIndex, int shapeIndex, float width, float height) => On(batch, slideIndex, shapeIndex, shape =>
    {
        shape.Width = width;
        shape.Height = height;
        // As with SetPosition, the result carries the full geometry read back from the shape.
        return ReadGeometry(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult SetFill(IPresentationBatch batch, int slideIndex, int shapeIndex, byte red, byte green, byte blue) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // Solid is called before ForeColor is written, so the shape ends with a single-colour fill
        // of the given RGB.
        shape.Fill.Solid();
        shape.Fill.ForeColor.RGB = ToRgb(red, green, blue);
        return ReadFill(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult GetFill(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => ReadFill(shape, shapeIndex));

    /// <inheritdoc />
    public ShapeOperationResult SetLine(IPresentationBatch batch, int slideIndex, int shapeIndex, byte? red, byte? green, byte? blue, float? weight, string? dashStyle, bool? visible) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // The dash name is resolved before any line property is written, so if the lookup fails,
        // the outline has not been changed yet.
        int? dash = dashStyle == null ? null : Lookup(DashStyles, dashStyle, "dash style");
        dynamic line = shape.Line;
        // A partial colour keeps the missing channels from the current colour. With a current
        // colour read as (10, 20, 30) and only red = 255 given, ToRgb(255, 20, 30) is written.
        if (red != null || green != null || blue != null)
        {
            var (r, g, b) = FromRgb((int)line.ForeColor.RGB);
            line.ForeColor.RGB = ToRgb(red ?? r, green ?? g, blue ?? b);
        }
        // Each remaining property is written only when its argument is non-null, so a call with
        // every argument null changes nothing and just reads the outline.
        if (weight != null)
            line.Weight = weight.Value;
        if (dash != null)
            line.DashStyle = dash.Value;
        if (visible != null)
            line.Visible = visible.Value ? MsoTrue : MsoFalse;
        return ReadLine(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult GetLine(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => ReadLine(shape, shapeIndex));

    /// <inheritdoc />
    public ShapeOperationResult SetRotation(IPresentationBatch batch, int slideIndex, int shapeIndex, float degrees) => On(batch, slideIndex, shapeIndex, shape =>
    {
        shape.Rotation = degrees;
        // The rotation is read back after the write, so the result shows the value the shape
        // stored.
        return new ShapeOperationResult { ShapeIndex = shapeIndex, Rotation = (float)shape.Rotation };
    });

    /// <inheritdoc />
    public ShapeOperationResult GetRotation(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => new ShapeOperationResult { ShapeIndex = shapeIndex, Rotation = (float)shape.Rotation });

    /// <inheritdoc />
    public ShapeOperationResult Flip(IPresentationBatch batch, int slideIndex, int shapeIndex, string? direction) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // The direction name is resolved inline. The flags below are read after the flip, and any
        // value other than MsoFalse counts as flipped.
        shape.Flip(Lookup(FlipCommands, direction, "flip direction"));
        return new ShapeOperationResult
        {
            ShapeIndex = shapeIndex, HorizontalFlip = (int)shape.HorizontalFlip != MsoFalse, VerticalFlip = (int)shape.VerticalFlip != MsoFalse,
        };
    });

    /// <inheritdoc />
    public ShapeOperationResult SetZOrder(IPresentationBatch batch, int slideIndex, int shapeIndex, string? zOrderCommand) => On(batch, slideIndex, shapeIndex, shape =>
    {
        shape.ZOrder(Lookup(ZOrderCommands, zOrderCommand, "z-order command"));
        // Unlike the other commands, ShapeIndex here is the shape's ZOrderPosition after the move,
        // not the index passed in. Name is returned with it so the moved shape can be identified.
        return new ShapeOperationResult { ShapeIndex = (int)shape.ZOrderPosition, Name = (string)shape.Name };
    });

    /// <inheritdoc />
    public ShapeOperationResult SetShadow(IPresentationBatch batch, int slideIndex, int shapeIndex, bool visible, byte red, byte green, byte blue, float transparency, float blur, float offsetX, float offsetY) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // When visible is false, only Visible is written. Colour, transparency, blur and offsets
        // keep their old values, and ReadShadow still reports them. Visible is written last in
        // both cases.
        dynamic shadow = shape.Shadow;
        if (visible)
        {
            shadow.ForeColor.RGB = ToRgb(red, green, blue);
            shadow.Transparency = transparency;
            shadow.Blur = blur;
            shadow.OffsetX = offsetX;
            shadow.OffsetY = offsetY;
        }
        shadow.Visible = visible ? MsoTrue : MsoFalse;
        return ReadShadow(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult GetShadow(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => ReadShadow(shape, shapeIndex));

    /// <inheritdoc />
    public ShapeOperationResult SetGlow(IPresentationBatch batch, int slideIndex, int shapeIndex, byte red, byte green, byte blue, float radius, float transparency) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // Colour, radius and transparency are all written on every call; none of them is optional.
        dynamic glow = shape.Glow;
        glow.Color.RGB = ToRgb(red, green, blue);
        glow.Radius = radius;
        glow.Transparency = transparency;
        return ReadGlow(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult GetGlow(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => ReadGlow(shape, shapeIndex));

    /// <inheritdoc />
    public ShapeOperationResult SetReflection(IPresentationBatch batch, int slideIndex, int shapeIndex, bool visible, float transparency, float size, float blur) => On(batch, slideIndex, shapeIndex, shape =>
    {
        dynamic reflection = shape.Reflection;
        // Type is written first to switch the reflection on or off. When visible is false,
        // transparency, size and blur are not written, and ReadReflection reports Visible false
        // from the type while returning the old values.
        reflection.Type = visible ? MsoReflectionType1 : MsoReflectionTypeNone;
        if (visible)
        {
            reflection.Transparency = transparency;
            reflection.Size = size;
            reflection.Blur = blur;
        }
        return ReadReflection(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult GetReflection(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => ReadReflection(shape, shapeIndex));

    /// <inheritdoc />
    public ShapeOperationResult SetSoftEdge(IPresentationBatch batch, int slideIndex, int shapeIndex, float radius) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // The radius is read back after the write rather than echoed.
        shape.SoftEdge.Radius = radius;
        return new ShapeOperationResult { ShapeIndex = shapeIndex, Radius = (float)shape.SoftEdge.Radius };
    });

    /// <inheritdoc />
    public ShapeOperationResult GetSoftEdge(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => new ShapeOperationResult { ShapeIndex = shapeIndex, Radius = (float)shape.SoftEdge.Radius });

    /// <inheritdoc />
    public ShapeOperationResult SetBevel(IPresentationBatch batch, int slideIndex, int shapeIndex, string? bevelType, float depth, float inset) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // The bevel name is resolved before ThreeD is touched, so if it fails no bevel property
        // has changed. Only the top bevel is set, and every call writes its type, depth and inset
        // together.
        int type = Lookup(BevelTypes, bevelType, "bevel type");
        dynamic threeD = shape.ThreeD;
        threeD.BevelTopType = type;
        threeD.BevelTopDepth = depth;
        threeD.BevelTopInset = inset;
        return ReadBevel(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult GetBevel(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => ReadBevel(shape, shapeIndex));

    /// <inheritdoc />
    public ShapeOperationResult Group(IPresentationBatch batch, int slideIndex, IReadOnlyList<int>? shapeIndices) => Run(() =>
    {
        // Null becomes an empty list, and duplicates are dropped before the count check. So [3, 3]
        // collapses to [3] and is rejected, while [2, 5, 2] becomes [2, 5] and goes on to be
        // grouped.
        var indexes = (shapeIndices ?? []).Distinct().ToArray();
        if (indexes.Length < 2)
            throw new ArgumentException("Group needs two or more different shape indexes.");
        // GetShape is called on every index only for its checks and its results are discarded. Any
        // failure it raises comes before Range and Group are called.
        foreach (var index in indexes)
            GetShape(batch, slideIndex, index);
        dynamic shapes = GetSlide(batch, slideIndex).Shapes;
        // Range takes the whole index array at once. Group returns the new group shape, which
        // Added reports by the group's own z-order position and id.
        dynamic group = shapes.Range(indexes).Group();
        ShapeOperationResult result = Added(batch, slideIndex, group);
        // The member count is read from the group just created.
        result.GroupItemCount = group.GroupItems.Count;
        return result;
    });

    /// <inheritdoc />
    public ShapeOperationResult Ungroup(IPresentationBatch batch, int slideIndex, int shapeIndex) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // Ungroup returns the freed member shapes, and the group at shapeIndex is gone afterwards.
        // The result therefore carries no ShapeIndex, only the member count and the slide's shape
        // count from a fresh Shapes collection.
        dynamic members = shape.Ungroup();
        return new ShapeOperationResult
        {
            SlideIndex = slideIndex, GroupItemCount = (int)members.Count, ShapeCount = (int)GetSlide(batch, slideIndex).Shapes.Count,
        };
    });

    /// <inheritdoc />
    public ShapeOperationResult SetName(IPresentationBatch batch, int slideIndex, int shapeIndex, string? name) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // A null name is written as an empty string, and the result reads the name back from the
        // shape.
        shape.Name = name ?? "";
        return new ShapeOperationResult { ShapeIndex = shapeIndex, Name = (string)shape.Name };
    });

    /// <inheritdoc />
    public ShapeOperationResult GetName(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => new ShapeOperationResult { ShapeIndex = shapeIndex, Name = (string)shape.Name });

    /// <inheritdoc />
    public ShapeOperationResult SetAltText(IPresentationBatch batch, int slideIndex, int shapeIndex, string? altText) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // Null alt text is written as an empty string. The stored value is read back for the
        // result.
        shape.AlternativeText = altText ?? "";
        return new ShapeOperationResult { ShapeIndex = shapeIndex, AltText = (string)shape.AlternativeText };
    });

    /// <inheritdoc />
    public ShapeOperationResult GetAltText(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => new ShapeOperationResult { ShapeIndex = shapeIndex, AltText = (string)shape.AlternativeText });

    /// <inheritdoc />
    public ShapeOperationResult SetHyperlink(IPresentationBatch batch, int slideIndex, int shapeIndex, string? address, string? screenTip) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // The mouse-click entry of ActionSettings is used. Action is set to hyperlink before the
        // address and tip are written, and null for either is written as an empty string.
        dynamic click = shape.ActionSettings[PpMouseClick];
        click.Action = PpActionHyperlink;
        click.Hyperlink.Address = address ?? "";
        click.Hyperlink.ScreenTip = screenTip ?? "";
        return ReadHyperlink(shape, shapeIndex);
    });

    /// <inheritdoc />
    public ShapeOperationResult GetHyperlink(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        On(batch, slideIndex, shapeIndex, shape => ReadHyperlink(shape, shapeIndex));

    /// <inheritdoc />
    public ShapeOperationResult RemoveHyperlink(IPresentationBatch batch, int slideIndex, int shapeIndex) => On(batch, slideIndex, shapeIndex, shape =>
    {
        // The hyperlink is deleted before Action is reset to none, so ReadHyperlink then finds a
        // non-hyperlink action and reports HasHyperlink false.
        dynamic click = shape.ActionSettings[PpMouseClick];
        click.Hyperlink.Delete();
        click.Action = PpActionNone;
        return ReadHyperlink(shape, shapeIndex);
    });

    /// <summary>Runs a command's body on the shape at a 1-based index.</summary>
    private static ShapeOperationResult On(IPresentationBatch batch, int slideIndex, int shapeIndex, Func<dynamic, ShapeOperationResult> body) =>
        Run(() => body((object)GetShape(batch, slideIndex, shapeIndex)));

    /// <summary>The result of adding a shape: where it landed, its id and name, and the slide's shape count.</summary>
    private static ShapeOperationResult Added(IPresentationBatch batch, int slideIndex, dynamic shape) => new()
    {
        SlideIndex = slideIndex, ShapeIndex = shape.ZOrderPosition, ShapeId = shape.Id, Name = shape.Name,
        ShapeCount = GetSlide(batch, slideIndex).Shapes.Count,
    };

    /// <summary>A shape's position and size.</summary>
    private static ShapeOperationResult ReadGeometry(dynamic shape, int shapeIndex) => new()
    {
        ShapeIndex = shapeIndex, Left = (float)shape.Left, Top = (float)shape.Top, Width = (float)shape.Width, Height = (float)shape.Height,
    };

    /// <summary>A shape's fill colour and whether it shows.</summary>
    private static ShapeOperationResult ReadFill(dynamic shape, int shapeIndex)
    {
        // The colour is reported even when the fill is not visible; Visible tells the caller
        // whether that colour is in use.
        var (red, green, blue) = FromRgb((int)shape.Fill.ForeColor.RGB);
        return new ShapeOperationResult { ShapeIndex = shapeIndex, Red = red, Green = green, Blue = blue, Visible = (int)shape.Fill.Visible != MsoFalse };
    }

    /// <summary>A shape's outline.</summary>
    private static ShapeOperationResult ReadLine(dynamic shape, int shapeIndex)
    {
        dynamic line = shape.Line;
        // The dash number goes back to a name through the same DashStyles table that SetLine
        // resolves names with.
        var (red, green, blue) = FromRgb((int)line.ForeColor.RGB);
        return new ShapeOperationResult
        {
            ShapeIndex = shapeIndex, Red = red, Green = green, Blue = blue, Weight = (float)line.Weight,
            DashStyle = NameOf(DashStyles, (int)line.DashStyle), Visible = (int)line.Visible != MsoFalse,
        };
    }

    /// <summary>A shape's shadow.</summary>
    private static ShapeOperationResult ReadShadow(dynamic shape, int shapeIndex)
    {
        dynamic shadow = shape.Shadow;
        // Colour, transparency, blur and offsets are returned whatever Visible is, so a hidden
        // shadow still reports its last settings.
        var (red, green, blue) = FromRgb((int)shadow.ForeColor.RGB);
        return new ShapeOperationResult
        {
            ShapeIndex = shapeIndex, Visible = (int)shadow.Visible != MsoFalse, Red = red, Green = green, Blue = blue,
            Transparency = (float)shadow.Transparency, Blur = (float)shadow.Blur, OffsetX = (float)shadow.OffsetX, OffsetY = (float)shadow.OffsetY,
        };
    }

    /// <summary>A shape's glow.</summary>
    private static ShapeOperationResult ReadGlow(dynamic shape, int shapeIndex)
    {
        dynamic glow = shape.Glow;
        // The glow colour is read from Color, where fill, line and shadow use ForeColor.
        var (red, green, blue) = FromRgb((int)glow.Color.RGB);
        return new ShapeOperationResult
        {
            ShapeIndex = shapeIndex, Red = red, Green = green, Blue = blue, Radius = (float)glow.Radius, Transparency = (float)glow.Transparency,
        };
    }

    /// <summary>A shape's reflection; it shows unless its type is none.</summary>
    private static ShapeOperationResult ReadReflection(dynamic shape, int shapeIndex)
    {
        dynamic reflection = shape.Reflection;
        // Visible is derived from Type alone, so any type other than none counts as showing, not
        // only the type SetReflection writes.
        return new ShapeOperationResult
        {
            ShapeIndex = shapeIndex, Visible = (int)reflection.Type != MsoReflectionTypeNone,
            Transparency = (float)reflection.Transparency, Size = (float)reflection.Size, Blur = (float)reflection.Blur,
        };
    }

    /// <summary>A shape's top bevel.</summary>
    private static ShapeOperationResult ReadBevel(dynamic shape, int shapeIndex)
    {
        dynamic threeD = shape.ThreeD;
        // The reported bevel name comes from the number the shape holds, mapped back through
        // BevelTypes.
        return new ShapeOperationResult
        {
            ShapeIndex = shapeIndex, BevelType = NameOf(BevelTypes, (int)threeD.BevelTopType),
            Depth = (float)threeD.BevelTopDepth, Inset = (float)threeD.BevelTopInset,
        };
    }

    /// <summary>A shape's click hyperlink, when a click follows one.</summary>
    private static ShapeOperationResult ReadHyperlink(dynamic shape, int shapeIndex)
    {
        dynamic click = shape.ActionSettings[PpMouseClick];
        // Only a click action equal to the hyperlink action counts as a link. Any other action
        // gives HasHyperlink false, with Address and ScreenTip left unset.
        return (int)click.Action == PpActionHyperlink
            ? new ShapeOperationResult { ShapeIndex = shapeIndex, HasHyperlink = true, Address = (string)click.Hyperlink.Address, ScreenTip = (string)click.Hyperlink.ScreenTip }
            : new ShapeOperationResult { ShapeIndex = shapeIndex, HasHyperlink = false };
    }
}
