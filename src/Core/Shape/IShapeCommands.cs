using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Shape;

/// <summary>
/// Commands on shapes in an open presentation; indexes are 1-based.
/// </summary>
public interface IShapeCommands
{
    /// <summary>Adds a rectangle.</summary>
    ShapeOperationResult AddRectangle(IPresentationBatch batch, int slideIndex, float left, float top, float width, float height);

    /// <summary>Adds a text box.</summary>
    ShapeOperationResult AddTextBox(IPresentationBatch batch, int slideIndex, float left, float top, float width, float height, string? text);

    /// <summary>Adds an AutoShape of the named type.</summary>
    ShapeOperationResult AddAutoShape(IPresentationBatch batch, int slideIndex, string? shapeType, float left, float top, float width, float height);

    /// <summary>Adds a line.</summary>
    ShapeOperationResult AddLine(IPresentationBatch batch, int slideIndex, float beginX, float beginY, float endX, float endY);

    /// <summary>Adds a connector of the named type.</summary>
    ShapeOperationResult AddConnector(IPresentationBatch batch, int slideIndex, string? connectorType, float beginX, float beginY, float endX, float endY);

    /// <summary>Counts a slide's shapes.</summary>
    ShapeOperationResult GetCount(IPresentationBatch batch, int slideIndex);

    /// <summary>Deletes a shape.</summary>
    ShapeOperationResult Delete(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Moves a shape.</summary>
    ShapeOperationResult SetPosition(IPresentationBatch batch, int slideIndex, int shapeIndex, float left, float top);

    /// <summary>Resizes a shape.</summary>
    ShapeOperationResult SetSize(IPresentationBatch batch, int slideIndex, int shapeIndex, float width, float height);

    /// <summary>Sets a shape's solid fill colour.</summary>
    ShapeOperationResult SetFill(IPresentationBatch batch, int slideIndex, int shapeIndex, byte red, byte green, byte blue);

    /// <summary>Reads a shape's fill colour.</summary>
    ShapeOperationResult GetFill(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's outline; only the given values change.</summary>
    ShapeOperationResult SetLine(IPresentationBatch batch, int slideIndex, int shapeIndex, byte? red, byte? green, byte? blue, float? weight, string? dashStyle, bool? visible);

    /// <summary>Reads a shape's outline.</summary>
    ShapeOperationResult GetLine(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's rotation.</summary>
    ShapeOperationResult SetRotation(IPresentationBatch batch, int slideIndex, int shapeIndex, float degrees);

    /// <summary>Reads a shape's rotation.</summary>
    ShapeOperationResult GetRotation(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Flips a shape horizontally or vertically.</summary>
    ShapeOperationResult Flip(IPresentationBatch batch, int slideIndex, int shapeIndex, string? direction);

    /// <summary>Changes a shape's place in the z-order.</summary>
    ShapeOperationResult SetZOrder(IPresentationBatch batch, int slideIndex, int shapeIndex, string? zOrderCommand);

    /// <summary>Sets a shape's shadow.</summary>
    ShapeOperationResult SetShadow(IPresentationBatch batch, int slideIndex, int shapeIndex, bool visible, byte red, byte green, byte blue, float transparency, float blur, float offsetX, float offsetY);

    /// <summary>Reads a shape's shadow.</summary>
    ShapeOperationResult GetShadow(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's glow.</summary>
    ShapeOperationResult SetGlow(IPresentationBatch batch, int slideIndex, int shapeIndex, byte red, byte green, byte blue, float radius, float transparency);

    /// <summary>Reads a shape's glow.</summary>
    ShapeOperationResult GetGlow(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's reflection.</summary>
    ShapeOperationResult SetReflection(IPresentationBatch batch, int slideIndex, int shapeIndex, bool visible, float transparency, float size, float blur);

    /// <summary>Reads a shape's reflection.</summary>
    ShapeOperationResult GetReflection(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's soft edge radius.</summary>
    ShapeOperationResult SetSoftEdge(IPresentationBatch batch, int slideIndex, int shapeIndex, float radius);

    /// <summary>Reads a shape's soft edge radius.</summary>
    ShapeOperationResult GetSoftEdge(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's top bevel.</summary>
    ShapeOperationResult SetBevel(IPresentationBatch batch, int slideIndex, int shapeIndex, string? bevelType, float depth, float inset);

    /// <summary>Reads a shape's top bevel.</summary>
    ShapeOperationResult GetBevel(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Groups two or more shapes.</summary>
    ShapeOperationResult Group(IPresentationBatch batch, int slideIndex, IReadOnlyList<int>? shapeIndices);

    /// <summary>Ungroups a group shape.</summary>
    ShapeOperationResult Ungroup(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's name.</summary>
    ShapeOperationResult SetName(IPresentationBatch batch, int slideIndex, int shapeIndex, string? name);

    /// <summary>Reads a shape's name.</summary>
    ShapeOperationResult GetName(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's alternative text.</summary>
    ShapeOperationResult SetAltText(IPresentationBatch batch, int slideIndex, int shapeIndex, string? altText);

    /// <summary>Reads a shape's alternative text.</summary>
    ShapeOperationResult GetAltText(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets a shape's click hyperlink.</summary>
    ShapeOperationResult SetHyperlink(IPresentationBatch batch, int slideIndex, int shapeIndex, string? address, string? screenTip);

    /// <summary>Reads a shape's click hyperlink.</summary>
    ShapeOperationResult GetHyperlink(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Removes a shape's click hyperlink.</summary>
    ShapeOperationResult RemoveHyperlink(IPresentationBatch batch, int slideIndex, int shapeIndex);
}
