/*
 * Routes a shape action and its JSON argument text to the matching method on IShapeCommands, then
 * returns that method's result as JSON text. Each call carries the IPresentationBatch that the
 * command works against, while DispatchToCore picks the method, reads the arguments into an
 * action-specific Args record and fills in defaults for absent values. ValidActions holds the
 * kebab-case names of the same actions. The request records give fixed, non-nullable parameter
 * sets for adding a rectangle or a text box.
 */
using Ralvetor.PowerPointMcp.Core.Shape;
using Ralvetor.PowerPointMcp.ComInterop.Session;
using System.Text.Json;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    public static partial class Shape
    {
        /// <summary>
        /// Each switch arm reads every argument through its own DeserializeArgs call on the same
        /// argsJson, so the text is parsed once per argument. Absent numeric values fall back to
        /// the literal after ??, so a missing SlideIndex or ShapeIndex is passed as 0. Non-zero
        /// defaults apply only to SetShadow (Transparency 0.5, Blur 4, OffsetX and OffsetY 3),
        /// SetReflection (Transparency 0.5, Size 50, Blur 3) and SetBevel (Depth and Inset 6). For
        /// example, SetShadow with only Visible set to true is sent as black with Transparency 0.5,
        /// Blur 4 and offsets of 3. SetLine passes its colour, weight, dash and visibility values
        /// unchanged, including nulls. Any action without an arm throws ArgumentException that
        /// names the action.
        /// </summary>
        public static string DispatchToCore(IShapeCommands commands, ShapeAction action, IPresentationBatch batch, string argsJson) => action switch
        {
            ShapeAction.AddRectangle => JsonSerializer.Serialize(commands.AddRectangle(batch, DeserializeArgs<AddRectangleArgs>(argsJson).SlideIndex??0, DeserializeArgs<AddRectangleArgs>(argsJson).Left??0, DeserializeArgs<AddRectangleArgs>(argsJson).Top??0, DeserializeArgs<AddRectangleArgs>(argsJson).Width??0, DeserializeArgs<AddRectangleArgs>(argsJson).Height??0), DispatchJsonOptions),
            ShapeAction.AddTextBox => JsonSerializer.Serialize(commands.AddTextBox(batch, DeserializeArgs<AddTextBoxArgs>(argsJson).SlideIndex??0, DeserializeArgs<AddTextBoxArgs>(argsJson).Left??0, DeserializeArgs<AddTextBoxArgs>(argsJson).Top??0, DeserializeArgs<AddTextBoxArgs>(argsJson).Width??0, DeserializeArgs<AddTextBoxArgs>(argsJson).Height??0, DeserializeArgs<AddTextBoxArgs>(argsJson).Text), DispatchJsonOptions),
            ShapeAction.AddAutoShape => JsonSerializer.Serialize(commands.AddAutoShape(batch, DeserializeArgs<AddAutoShapeArgs>(argsJson).SlideIndex??0, DeserializeArgs<AddAutoShapeArgs>(argsJson).ShapeType, DeserializeArgs<AddAutoShapeArgs>(argsJson).Left??0, DeserializeArgs<AddAutoShapeArgs>(argsJson).Top??0, DeserializeArgs<AddAutoShapeArgs>(argsJson).Width??0, DeserializeArgs<AddAutoShapeArgs>(argsJson).Height??0), DispatchJsonOptions),
            ShapeAction.AddLine => JsonSerializer.Serialize(commands.AddLine(batch, DeserializeArgs<AddLineArgs>(argsJson).SlideIndex??0, DeserializeArgs<AddLineArgs>(argsJson).BeginX??0, DeserializeArgs<AddLineArgs>(argsJson).BeginY??0, DeserializeArgs<AddLineArgs>(argsJson).EndX??0, DeserializeArgs<AddLineArgs>(argsJson).EndY??0), DispatchJsonOptions),
            ShapeAction.AddConnector => JsonSerializer.Serialize(commands.AddConnector(batch, DeserializeArgs<AddConnectorArgs>(argsJson).SlideIndex??0, DeserializeArgs<AddConnectorArgs>(argsJson).ConnectorType, DeserializeArgs<AddConnectorArgs>(argsJson).BeginX??0, DeserializeArgs<AddConnectorArgs>(argsJson).BeginY??0, DeserializeArgs<AddConnectorArgs>(argsJson).EndX??0, DeserializeArgs<AddConnectorArgs>(argsJson).EndY??0), DispatchJsonOptions),
            ShapeAction.GetCount => JsonSerializer.Serialize(commands.GetCount(batch, DeserializeArgs<GetCountArgs>(argsJson).SlideIndex??0), DispatchJsonOptions),
            ShapeAction.Delete => JsonSerializer.Serialize(commands.Delete(batch, DeserializeArgs<DeleteArgs>(argsJson).SlideIndex??0, DeserializeArgs<DeleteArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetPosition => JsonSerializer.Serialize(commands.SetPosition(batch, DeserializeArgs<SetPositionArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetPositionArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetPositionArgs>(argsJson).Left??0, DeserializeArgs<SetPositionArgs>(argsJson).Top??0), DispatchJsonOptions),
            ShapeAction.SetSize => JsonSerializer.Serialize(commands.SetSize(batch, DeserializeArgs<SetSizeArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetSizeArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetSizeArgs>(argsJson).Width??0, DeserializeArgs<SetSizeArgs>(argsJson).Height??0), DispatchJsonOptions),
            ShapeAction.SetFill => JsonSerializer.Serialize(commands.SetFill(batch, DeserializeArgs<SetFillArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetFillArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetFillArgs>(argsJson).Red??0, DeserializeArgs<SetFillArgs>(argsJson).Green??0, DeserializeArgs<SetFillArgs>(argsJson).Blue??0), DispatchJsonOptions),
            ShapeAction.GetFill => JsonSerializer.Serialize(commands.GetFill(batch, DeserializeArgs<GetFillArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetFillArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetLine => JsonSerializer.Serialize(commands.SetLine(batch, DeserializeArgs<SetLineArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetLineArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetLineArgs>(argsJson).Red, DeserializeArgs<SetLineArgs>(argsJson).Green, DeserializeArgs<SetLineArgs>(argsJson).Blue, DeserializeArgs<SetLineArgs>(argsJson).Weight, DeserializeArgs<SetLineArgs>(argsJson).DashStyle, DeserializeArgs<SetLineArgs>(argsJson).Visible), DispatchJsonOptions),
            ShapeAction.GetLine => JsonSerializer.Serialize(commands.GetLine(batch, DeserializeArgs<GetLineArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetLineArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetRotation => JsonSerializer.Serialize(commands.SetRotation(batch, DeserializeArgs<SetRotationArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetRotationArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetRotationArgs>(argsJson).Degrees??0), DispatchJsonOptions),
            ShapeAction.GetRotation => JsonSerializer.Serialize(commands.GetRotation(batch, DeserializeArgs<GetRotationArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetRotationArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.Flip => JsonSerializer.Serialize(commands.Flip(batch, DeserializeArgs<FlipArgs>(argsJson).SlideIndex??0, DeserializeArgs<FlipArgs>(argsJson).ShapeIndex??0, DeserializeArgs<FlipArgs>(argsJson).Direction), DispatchJsonOptions),
            ShapeAction.SetZOrder => JsonSerializer.Serialize(commands.SetZOrder(batch, DeserializeArgs<SetZOrderArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetZOrderArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetZOrderArgs>(argsJson).ZOrderCommand), DispatchJsonOptions),
            ShapeAction.SetShadow => JsonSerializer.Serialize(commands.SetShadow(batch, DeserializeArgs<SetShadowArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetShadowArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetShadowArgs>(argsJson).Visible??false, DeserializeArgs<SetShadowArgs>(argsJson).Red??0, DeserializeArgs<SetShadowArgs>(argsJson).Green??0, DeserializeArgs<SetShadowArgs>(argsJson).Blue??0, DeserializeArgs<SetShadowArgs>(argsJson).Transparency??0.5f, DeserializeArgs<SetShadowArgs>(argsJson).Blur??4f, DeserializeArgs<SetShadowArgs>(argsJson).OffsetX??3f, DeserializeArgs<SetShadowArgs>(argsJson).OffsetY??3f), DispatchJsonOptions),
            ShapeAction.GetShadow => JsonSerializer.Serialize(commands.GetShadow(batch, DeserializeArgs<GetShadowArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetShadowArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetGlow => JsonSerializer.Serialize(commands.SetGlow(batch, DeserializeArgs<SetGlowArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetGlowArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetGlowArgs>(argsJson).Red??0, DeserializeArgs<SetGlowArgs>(argsJson).Green??0, DeserializeArgs<SetGlowArgs>(argsJson).Blue??0, DeserializeArgs<SetGlowArgs>(argsJson).Radius??0, DeserializeArgs<SetGlowArgs>(argsJson).Transparency??0), DispatchJsonOptions),
            ShapeAction.GetGlow => JsonSerializer.Serialize(commands.GetGlow(batch, DeserializeArgs<GetGlowArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetGlowArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetReflection => JsonSerializer.Serialize(commands.SetReflection(batch, DeserializeArgs<SetReflectionArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetReflectionArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetReflectionArgs>(argsJson).Visible??false, DeserializeArgs<SetReflectionArgs>(argsJson).Transparency??0.5f, DeserializeArgs<SetReflectionArgs>(argsJson).Size??50f, DeserializeArgs<SetReflectionArgs>(argsJson).Blur??3f), DispatchJsonOptions),
            ShapeAction.GetReflection => JsonSerializer.Serialize(commands.GetReflection(batch, DeserializeArgs<GetReflectionArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetReflectionArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetSoftEdge => JsonSerializer.Serialize(commands.SetSoftEdge(batch, DeserializeArgs<SetSoftEdgeArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetSoftEdgeArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetSoftEdgeArgs>(argsJson).Radius??0), DispatchJsonOptions),
            ShapeAction.GetSoftEdge => JsonSerializer.Serialize(commands.GetSoftEdge(batch, DeserializeArgs<GetSoftEdgeArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetSoftEdgeArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetBevel => JsonSerializer.Serialize(commands.SetBevel(batch, DeserializeArgs<SetBevelArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetBevelArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetBevelArgs>(argsJson).BevelType, DeserializeArgs<SetBevelArgs>(argsJson).Depth??6f, DeserializeArgs<SetBevelArgs>(argsJson).Inset??6f), DispatchJsonOptions),
            ShapeAction.GetBevel => JsonSerializer.Serialize(commands.GetBevel(batch, DeserializeArgs<GetBevelArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetBevelArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.Group => JsonSerializer.Serialize(commands.Group(batch, DeserializeArgs<GroupArgs>(argsJson).SlideIndex??0, DeserializeArgs<GroupArgs>(argsJson).ShapeIndexes), DispatchJsonOptions),
            ShapeAction.Ungroup => JsonSerializer.Serialize(commands.Ungroup(batch, DeserializeArgs<UngroupArgs>(argsJson).SlideIndex??0, DeserializeArgs<UngroupArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetName => JsonSerializer.Serialize(commands.SetName(batch, DeserializeArgs<SetNameArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetNameArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetNameArgs>(argsJson).Name), DispatchJsonOptions),
            ShapeAction.GetName => JsonSerializer.Serialize(commands.GetName(batch, DeserializeArgs<GetNameArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetNameArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetAltText => JsonSerializer.Serialize(commands.SetAltText(batch, DeserializeArgs<SetAltTextArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetAltTextArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetAltTextArgs>(argsJson).AltText), DispatchJsonOptions),
            ShapeAction.GetAltText => JsonSerializer.Serialize(commands.GetAltText(batch, DeserializeArgs<GetAltTextArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetAltTextArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.SetHyperlink => JsonSerializer.Serialize(commands.SetHyperlink(batch, DeserializeArgs<SetHyperlinkArgs>(argsJson).SlideIndex??0, DeserializeArgs<SetHyperlinkArgs>(argsJson).ShapeIndex??0, DeserializeArgs<SetHyperlinkArgs>(argsJson).Address, DeserializeArgs<SetHyperlinkArgs>(argsJson).ScreenTip), DispatchJsonOptions),
            ShapeAction.GetHyperlink => JsonSerializer.Serialize(commands.GetHyperlink(batch, DeserializeArgs<GetHyperlinkArgs>(argsJson).SlideIndex??0, DeserializeArgs<GetHyperlinkArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            ShapeAction.RemoveHyperlink => JsonSerializer.Serialize(commands.RemoveHyperlink(batch, DeserializeArgs<RemoveHyperlinkArgs>(argsJson).SlideIndex??0, DeserializeArgs<RemoveHyperlinkArgs>(argsJson).ShapeIndex??0), DispatchJsonOptions),
            _ => throw new ArgumentException($"Unknown Shape action: {action}")
        };

        /// <summary>
        /// There are 36 names here, one for each switch arm in DispatchToCore, in the same order
        /// and with PascalCase turned into lower-case words joined by hyphens, so AddTextBox
        /// becomes add-text-box and SetZOrder becomes set-z-order. Adding or removing an action
        /// means changing both this array and the switch, or the two lists will no longer match.
        /// The array field is readonly, but its elements can still be overwritten.
        /// </summary>
        public static readonly string[] ValidActions = ["add-rectangle", "add-text-box", "add-auto-shape", "add-line", "add-connector", "get-count", "delete", "set-position", "set-size", "set-fill", "get-fill", "set-line", "get-line", "set-rotation", "get-rotation", "flip", "set-z-order", "set-shadow", "get-shadow", "set-glow", "get-glow", "set-reflection", "get-reflection", "set-soft-edge", "get-soft-edge", "set-bevel", "get-bevel", "group", "ungroup", "set-name", "get-name", "set-alt-text", "get-alt-text", "set-hyperlink", "get-hyperlink", "remove-hyperlink"];

        // === Typed Request Records ===

        public sealed record AddRectangleRequest(int SlideIndex, float Left, float Top, float Width, float Height);
        /// <summary>
        /// Unlike the Args records read in DispatchToCore, these positional records have no
        /// nullable members, so every value must be given and no ?? default applies. Their members
        /// follow the same order as the arguments passed to AddRectangle and AddTextBox after the
        /// batch: slide index, left, top, width and height. AddTextBoxRequest then adds Text as the
        /// last member.
        /// </summary>
        public sealed record AddTextBoxRequest(int SlideIndex, float Left, float Top, float Width, float Height, string Text);
    }
}
