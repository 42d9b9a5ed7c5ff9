using System.ComponentModel;
using Spectre.Console.Cli;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using Ralvetor.PowerPointMcp.Core.Utilities;

namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Generated service discovery container.
/// </summary>
public static partial class ServiceRegistry
{

    /// <summary>
    /// Notes commands: get and set slide notes text.
    /// </summary>
    public static partial class Notes
    {

        /// <summary>
        /// Request type for get-notes-text command.
        /// </summary>
        public sealed partial record GetNotesTextRequest
        {
            public int SlideIndex { get; init; } = SlideIndex;
        }

        /// <summary>
        /// CLI options for set-notes-text command.
        /// </summary>
        public sealed class SetNotesTextArgs
        {
            public int? SlideIndex { get; set; }
            public string? Text { get; set; }
        }

        /// <summary>
        /// CLI options for get-notes-text command.
        /// </summary>
        public sealed class GetNotesTextArgs
        {
            public int? SlideIndex { get; set; }
        }

        /// <summary>
        /// Dual-purpose settings class for Spectre.Console.Cli commands.
        /// </summary>
        public sealed class CliSettings : CommandSettings, Ralvetor.PowerPointMcp.Core.Cli.IHasOutputPath
        {
            [CommandArgument(0, "<ACTION>")]
            [Description("The action to perform")]
            public string Action { get; init; } = string.Empty;

            [CommandOption("-s|--session <SESSION>")]
            [Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;

            [CommandOption("--slide-index <SLIDEINDEX>")]
            [Description("(required)")]
            public int? SlideIndex { get; init; }

            [CommandOption("--text <TEXT>")]
            [Description("(required for: set-notes-text)")]
            public string? Text { get; init; }

            [CommandOption("-o|--output <PATH>")]
            [Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")]
            public string? OutputPath { get; init; }
        }

    }

    /// <summary>
    /// Shape commands: add rectangles/text boxes, count, delete, reposition/resize.
    /// Operates within an already-open IPresentationBatch, targeting a specific slide by its 1-based index.
    /// </summary>
    public static partial class Shape
    {
        public const string Category = "shape";
        public const string McpToolName = "shape";
        public const bool RequiresSession = true;

        public const string CliCommandName = "shape";
        public const string AddRectangleAction = "add-rectangle";
        public const string AddTextBoxAction = "add-text-box";
        public const string AddAutoShapeAction = "add-auto-shape";
        public const string AddLineAction = "add-line";
        public const string AddConnectorAction = "add-connector";
        public const string GetCountAction = "get-count";
        public const string DeleteAction = "delete";
        public const string SetPositionAction = "set-position";
        public const string SetSizeAction = "set-size";
        public const string SetFillAction = "set-fill";
        public const string GetFillAction = "get-fill";
        public const string SetLineAction = "set-line";
        public const string GetLineAction = "get-line";
        public const string SetRotationAction = "set-rotation";
        public const string GetRotationAction = "get-rotation";
        public const string FlipAction = "flip";
        public const string SetZOrderAction = "set-z-order";
        public const string SetShadowAction = "set-shadow";
        public const string GetShadowAction = "get-shadow";
        public const string SetGlowAction = "set-glow";
        public const string GetGlowAction = "get-glow";
        public const string SetReflectionAction = "set-reflection";
        public const string GetReflectionAction = "get-reflection";
        public const string SetSoftEdgeAction = "set-soft-edge";
        public const string GetSoftEdgeAction = "get-soft-edge";
        public const string SetBevelAction = "set-bevel";
        public const string GetBevelAction = "get-bevel";
        public const string GroupAction = "group";
        public const string UngroupAction = "ungroup";
        public const string SetNameAction = "set-name";
        public const string GetNameAction = "get-name";
        public const string SetAltTextAction = "set-alt-text";
        public const string GetAltTextAction = "get-alt-text";
        public const string SetHyperlinkAction = "set-hyperlink";
        public const string GetHyperlinkAction = "get-hyperlink";
        public const string RemoveHyperlinkAction = "remove-hyperlink";

        public const string AddRectangleCommand = "shape.add-rectangle";
        public const string AddTextBoxCommand = "shape.add-text-box";
        public const string AddAutoShapeCommand = "shape.add-auto-shape";
        public const string AddLineCommand = "shape.add-line";
        public const string AddConnectorCommand = "shape.add-connector";
        public const string GetCountCommand = "shape.get-count";
        public const string DeleteCommand = "shape.delete";
        public const string SetPositionCommand = "shape.set-position";
        public const string SetSizeCommand = "shape.set-size";
        public const string SetFillCommand = "shape.set-fill";
        public const string GetFillCommand = "shape.get-fill";
        public const string SetLineCommand = "shape.set-line";
        public const string GetLineCommand = "shape.get-line";
        public const string SetRotationCommand = "shape.set-rotation";
        public const string GetRotationCommand = "shape.get-rotation";
        public const string FlipCommand = "shape.flip";
        public const string SetZOrderCommand = "shape.set-z-order";
        public const string SetShadowCommand = "shape.set-shadow";
        public const string GetShadowCommand = "shape.get-shadow";
        public const string SetGlowCommand = "shape.set-glow";
        public const string GetGlowCommand = "shape.get-glow";
        public const string SetReflectionCommand = "shape.set-reflection";
        public const string GetReflectionCommand = "shape.get-reflection";
        public const string SetSoftEdgeCommand = "shape.set-soft-edge";
        public const string GetSoftEdgeCommand = "shape.get-soft-edge";
        public const string SetBevelCommand = "shape.set-bevel";
        public const string GetBevelCommand = "shape.get-bevel";
        public const string GroupCommand = "shape.group";
        public const string UngroupCommand = "shape.ungroup";
        public const string SetNameCommand = "shape.set-name";
        public const string GetNameCommand = "shape.get-name";
        public const string SetAltTextCommand = "shape.set-alt-text";
        public const string GetAltTextCommand = "shape.get-alt-text";
        public const string SetHyperlinkCommand = "shape.set-hyperlink";
        public const string GetHyperlinkCommand = "shape.get-hyperlink";
        public const string RemoveHyperlinkCommand = "shape.remove-hyperlink";

        public const string Description = "Shape commands: add rectangles/text boxes, count, delete, reposition/resize. Operates within an already-open IPresentationBatch, targeting a specific slide by its 1-based index.";

        public static bool TryParseAction(string actionString, out ShapeAction action)
        {
            action = ShapeAction.AddRectangle;
            return actionString switch
            {
                AddRectangleAction => SetAndReturn(out action, ShapeAction.AddRectangle),
                AddTextBoxAction => SetAndReturn(out action, ShapeAction.AddTextBox),
                AddAutoShapeAction => SetAndReturn(out action, ShapeAction.AddAutoShape),
                AddLineAction => SetAndReturn(out action, ShapeAction.AddLine),
                AddConnectorAction => SetAndReturn(out action, ShapeAction.AddConnector),
                GetCountAction => SetAndReturn(out action, ShapeAction.GetCount),
                DeleteAction => SetAndReturn(out action, ShapeAction.Delete),
                SetPositionAction => SetAndReturn(out action, ShapeAction.SetPosition),
                SetSizeAction => SetAndReturn(out action, ShapeAction.SetSize),
                SetFillAction => SetAndReturn(out action, ShapeAction.SetFill),
                GetFillAction => SetAndReturn(out action, ShapeAction.GetFill),
                SetLineAction => SetAndReturn(out action, ShapeAction.SetLine),
                GetLineAction => SetAndReturn(out action, ShapeAction.GetLine),
                SetRotationAction => SetAndReturn(out action, ShapeAction.SetRotation),
                GetRotationAction => SetAndReturn(out action, ShapeAction.GetRotation),
                FlipAction => SetAndReturn(out action, ShapeAction.Flip),
                SetZOrderAction => SetAndReturn(out action, ShapeAction.SetZOrder),
                SetShadowAction => SetAndReturn(out action, ShapeAction.SetShadow),
                GetShadowAction => SetAndReturn(out action, ShapeAction.GetShadow),
                SetGlowAction => SetAndReturn(out action, ShapeAction.SetGlow),
                GetGlowAction => SetAndReturn(out action, ShapeAction.GetGlow),
                SetReflectionAction => SetAndReturn(out action, ShapeAction.SetReflection),
                GetReflectionAction => SetAndReturn(out action, ShapeAction.GetReflection),
                SetSoftEdgeAction => SetAndReturn(out action, ShapeAction.SetSoftEdge),
                GetSoftEdgeAction => SetAndReturn(out action, ShapeAction.GetSoftEdge),
                SetBevelAction => SetAndReturn(out action, ShapeAction.SetBevel),
                GetBevelAction => SetAndReturn(out action, ShapeAction.GetBevel),
                GroupAction => SetAndReturn(out action, ShapeAction.Group),
                UngroupAction => SetAndReturn(out action, ShapeAction.Ungroup),
                SetNameAction => SetAndReturn(out action, ShapeAction.SetName),
                GetNameAction => SetAndReturn(out action, ShapeAction.GetName),
                SetAltTextAction => SetAndReturn(out action, ShapeAction.SetAltText),
                GetAltTextAction => SetAndReturn(out action, ShapeAction.GetAltText),
                SetHyperlinkAction => SetAndReturn(out action, ShapeAction.SetHyperlink),
                GetHyperlinkAction => SetAndReturn(out action, ShapeAction.GetHyperlink),
                RemoveHyperlinkAction => SetAndReturn(out action, ShapeAction.RemoveHyperlink),
                _ => false
            };
        }

        private static bool SetAndReturn<T>(out T action, T value)
        {
            action = value;
            return true;
        }

        public static string ToActionString(ShapeAction action)
        {
            return action switch
            {
                ShapeAction.AddRectangle => AddRectangleAction,
                ShapeAction.AddTextBox => AddTextBoxAction,
                ShapeAction.AddAutoShape => AddAutoShapeAction,
                ShapeAction.AddLine => AddLineAction,
                ShapeAction.AddConnector => AddConnectorAction,
                ShapeAction.GetCount => GetCountAction,
                ShapeAction.Delete => DeleteAction,
                ShapeAction.SetPosition => SetPositionAction,
                ShapeAction.SetSize => SetSizeAction,
                ShapeAction.SetFill => SetFillAction,
                ShapeAction.GetFill => GetFillAction,
                ShapeAction.SetLine => SetLineAction,
                ShapeAction.GetLine => GetLineAction,
                ShapeAction.SetRotation => SetRotationAction,
                ShapeAction.GetRotation => GetRotationAction,
                ShapeAction.Flip => FlipAction,
                ShapeAction.SetZOrder => SetZOrderAction,
                ShapeAction.SetShadow => SetShadowAction,
                ShapeAction.GetShadow => GetShadowAction,
                ShapeAction.SetGlow => SetGlowAction,
                ShapeAction.GetGlow => GetGlowAction,
                ShapeAction.SetReflection => SetReflectionAction,
                ShapeAction.GetReflection => GetReflectionAction,
                ShapeAction.SetSoftEdge => SetSoftEdgeAction,
                ShapeAction.GetSoftEdge => GetSoftEdgeAction,
                ShapeAction.SetBevel => SetBevelAction,
                ShapeAction.GetBevel => GetBevelAction,
                ShapeAction.Group => GroupAction,
                ShapeAction.Ungroup => UngroupAction,
                ShapeAction.SetName => SetNameAction,
                ShapeAction.GetName => GetNameAction,
                ShapeAction.SetAltText => SetAltTextAction,
                ShapeAction.GetAltText => GetAltTextAction,
                ShapeAction.SetHyperlink => SetHyperlinkAction,
                ShapeAction.GetHyperlink => GetHyperlinkAction,
                ShapeAction.RemoveHyperlink => RemoveHyperlinkAction,
                _ => throw new System.ArgumentException($"Unknown ShapeAction: {action}")
            };
        }

        public static string ForwardAddRectangle(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            float? left,
            float? top,
            float? width,
            float? height)
        {
            return forwardToService(AddRectangleCommand, sessionId, new { slideIndex, left, top, width, height });
        }

        public static string ForwardAddTextBox(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            float? left,
            float? top,
            float? width,
            float? height,
            string? text)
        {
            ParameterTransforms.RequireNotEmpty(text, "text", AddTextBoxAction);
            return forwardToService(AddTextBoxCommand, sessionId, new { slideIndex, left, top, width, height, text });
        }

        public static string ForwardAddAutoShape(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            string? shapeType,
            float? left,
            float? top,
            float? width,
            float? height)
        {
            ParameterTransforms.RequireNotEmpty(shapeType, "shapeType", AddAutoShapeAction);
            return forwardToService(AddAutoShapeCommand, sessionId, new { slideIndex, shapeType, left, top, width, height });
        }

        public static string ForwardAddLine(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            float? beginX,
            float? beginY,
            float? endX,
            float? endY)
        {
            return forwardToService(AddLineCommand, sessionId, new { slideIndex, beginX, beginY, endX, endY });
        }

        public static string ForwardAddConnector(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            string? connectorType,
            float? beginX,
            float? beginY,
            float? endX,
            float? endY)
        {
            ParameterTransforms.RequireNotEmpty(connectorType, "connectorType", AddConnectorAction);
            return forwardToService(AddConnectorCommand, sessionId, new { slideIndex, connectorType, beginX, beginY, endX, endY });
        }

        public static string ForwardGetCount(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex)
        {
            return forwardToService(GetCountCommand, sessionId, new { slideIndex });
        }

        public static string ForwardDelete(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(DeleteCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetPosition(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            float? left,
            float? top)
        {
            return forwardToService(SetPositionCommand, sessionId, new { slideIndex, shapeIndex, left, top });
        }

        public static string ForwardSetSize(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            float? width,
            float? height)
        {
            return forwardToService(SetSizeCommand, sessionId, new { slideIndex, shapeIndex, width, height });
        }

        public static string ForwardSetFill(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            byte? red,
            byte? green,
            byte? blue)
        {
            return forwardToService(SetFillCommand, sessionId, new { slideIndex, shapeIndex, red, green, blue });
        }

        public static string ForwardGetFill(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetFillCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetLine(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            byte? red = null,
            byte? green = null,
            byte? blue = null,
            float? weight = null,
            string? dashStyle = null,
            bool? visible = null)
        {
            return forwardToService(SetLineCommand, sessionId, new { slideIndex, shapeIndex, red, green, blue, weight, dashStyle, visible });
        }

        public static string ForwardGetLine(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetLineCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetRotation(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            float? degrees)
        {
            return forwardToService(SetRotationCommand, sessionId, new { slideIndex, shapeIndex, degrees });
        }

        public static string ForwardGetRotation(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetRotationCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardFlip(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string? direction)
        {
            ParameterTransforms.RequireNotEmpty(direction, "direction", FlipAction);
            return forwardToService(FlipCommand, sessionId, new { slideIndex, shapeIndex, direction });
        }

        public static string ForwardSetZOrder(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string? zOrderCommand)
        {
            ParameterTransforms.RequireNotEmpty(zOrderCommand, "zOrderCommand", SetZOrderAction);
            return forwardToService(SetZOrderCommand, sessionId, new { slideIndex, shapeIndex, zOrderCommand });
        }

        public static string ForwardSetShadow(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            bool? visible,
            byte? red = 0,
            byte? green = 0,
            byte? blue = 0,
            float? transparency = 0.5f,
            float? blur = 4f,
            float? offsetX = 3f,
            float? offsetY = 3f)
        {
            return forwardToService(SetShadowCommand, sessionId, new { slideIndex, shapeIndex, visible, red, green, blue, transparency, blur, offsetX, offsetY });
        }

        public static string ForwardGetShadow(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetShadowCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetGlow(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            byte? red,
            byte? green,
            byte? blue,
            float? radius,
            float? transparency = 0f)
        {
            return forwardToService(SetGlowCommand, sessionId, new { slideIndex, shapeIndex, red, green, blue, radius, transparency });
        }

        public static string ForwardGetGlow(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetGlowCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetReflection(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            bool? visible,
            float? transparency = 0.5f,
            float? size = 50f,
            float? blur = 3f)
        {
            return forwardToService(SetReflectionCommand, sessionId, new { slideIndex, shapeIndex, visible, transparency, size, blur });
        }

        public static string ForwardGetReflection(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetReflectionCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetSoftEdge(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            float? radius)
        {
            return forwardToService(SetSoftEdgeCommand, sessionId, new { slideIndex, shapeIndex, radius });
        }

        public static string ForwardGetSoftEdge(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetSoftEdgeCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetBevel(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string? bevelType,
            float? depth = 6f,
            float? inset = 6f)
        {
            ParameterTransforms.RequireNotEmpty(bevelType, "bevelType", SetBevelAction);
            return forwardToService(SetBevelCommand, sessionId, new { slideIndex, shapeIndex, bevelType, depth, inset });
        }

        public static string ForwardGetBevel(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetBevelCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardGroup(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            System.Collections.Generic.IReadOnlyList<int>? shapeIndexes)
        {
            return forwardToService(GroupCommand, sessionId, new { slideIndex, shapeIndexes });
        }

        public static string ForwardUngroup(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(UngroupCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetName(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string? name)
        {
            ParameterTransforms.RequireNotEmpty(name, "name", SetNameAction);
            return forwardToService(SetNameCommand, sessionId, new { slideIndex, shapeIndex, name });
        }

        public static string ForwardGetName(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetNameCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetAltText(
            string sessionId,
            System.Func<string, string, object?, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string? altText)
        {
            ParameterTransforms.RequireNotEmpty(altText, "altText", SetAltTextAction);
            return forwardToService(SetAltTextCommand, sessionId, new { slideIndex, shapeIndex, altText });
        }
    }

}
