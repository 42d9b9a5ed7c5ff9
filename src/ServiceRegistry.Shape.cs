/*
 * Turns shape actions into a command name plus an anonymous parameter object, and then either
 * forwards the pair to a service callback or returns it to the caller. RouteAction takes a typed
 * ShapeAction and calls a per-action Forward method. That method passes forwardToService a command
 * constant, the session id and a payload built from the arguments it received. RouteCliArgs does
 * the same mapping for an action string but returns the pair instead of calling anything, naming
 * the command "shape." plus the action. RouteFromSettings reads every field off a CliSettings
 * object and feeds it to RouteCliArgs by position. Some actions check a required string with
 * RequireNotEmpty before the payload is built.
 */
using System;
using System.Collections.Generic;
using Ralvetor.PowerPointMcp.Core.Utilities;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    /// <summary>Generated CLI registry for Shape actions.</summary>
    public static partial class Shape
    {

        /// <summary>
        /// This is a read-only lookup, so no argument is checked here. A null slideIndex or
        /// shapeIndex is sent as a null property of the payload.
        /// </summary>
        public static string ForwardGetAltText(
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            // The callback takes its arguments in the order command, session id, payload. The
            // anonymous object's property names come from the parameter names, so renaming a
            // parameter changes the key the service receives.
            return forwardToService(
                GetAltTextCommand,
                sessionId,
                new { slideIndex, shapeIndex });
        }

        /// <summary>
        /// address is the one required value. screenTip is optional and defaults to null.
        /// </summary>
        public static string ForwardSetHyperlink(
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string address,
            string? screenTip = null)
        {
            // The check runs before forwardToService, so if it throws, nothing is forwarded.
            // RouteCliArgs repeats the same check on the CLI path, so the two must change
            // together.
            ParameterTransforms.RequireNotEmpty(address, nameof(address), SetHyperlinkAction);
            // screenTip is sent even when null, as a null property. This gives the same payload
            // shape that RouteCliArgs builds for SetHyperlinkAction.
            return forwardToService(
                SetHyperlinkCommand,
                sessionId,
                new { slideIndex, shapeIndex, address, screenTip });
        }

        public static string ForwardGetHyperlink(
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(
                GetHyperlinkCommand,
                sessionId,
                new { slideIndex, shapeIndex });
        }

        public static string ForwardRemoveHyperlink(
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            // The payload is identical to the one GetHyperlink sends, and only the command
            // constant differs. The service can tell the two apart by the command name alone.
            return forwardToService(
                RemoveHyperlinkCommand,
                sessionId,
                new { slideIndex, shapeIndex });
        }

        /// <summary>
        /// Route an action to its service method via typed switch.
        /// Action-specific ForwardXxx methods are called here.
        /// </summary>
        public static string RouteAction(
            ShapeAction action,
            string sessionId,
            Func<string, string, object, string> forwardToService,
        int? slideIndex = null,
        float? left = null,
        float? top = null,
        float? width = null,
        float? height = null,
        string? text = null,
        string? shapeType = null,
        float? beginX = null,
        float? beginY = null,
        float? endX = null,
        float? endY = null,
        string? connectorType = null,
        int? shapeIndex = null,
        byte? red = null,
        byte? green = null,
        byte? blue = null,
        float? weight = null,
        string? dashStyle = null,
        bool? visible = null,
        float? degrees = null,
        string? direction = null,
        string? zOrderCommand = null,
        float? transparency = 0.5f,
        float? blur = 4f,
        float? offsetX = 3f,
        float? offsetY = 3f,
        float? radius = null,
        float? size = 50f,
        string? bevelType = null,
        float? depth = 6f,
        float? inset = 6f,
        IReadOnlyList<int>? shapeIndexes = null,
        string? name = null,
        string? altText = null,
        string? address = null,
        string? screenTip = null)
        {
            // Each arm takes only the parameters its action uses from one shared flat list.
            // Several parameters serve more than one action: red, green and blue feed SetFill,
            // SetLine, SetShadow and SetGlow, and transparency's default of 0.5 applies to shadow,
            // glow and reflection unless the caller overrides it. An enum value with no arm, such
            // as one cast from an out-of-range integer, falls to the discard arm and throws
            // ArgumentException.
            return action switch
            {
                ShapeAction.AddRectangle => ForwardAddRectangle(sessionId, forwardToService, slideIndex, left, top, width, height),
                ShapeAction.AddTextBox => ForwardAddTextBox(sessionId, forwardToService, slideIndex, left, top, width, height, text),
                ShapeAction.AddAutoShape => ForwardAddAutoShape(sessionId, forwardToService, slideIndex, shapeType, left, top, width, height),
                ShapeAction.AddLine => ForwardAddLine(sessionId, forwardToService, slideIndex, beginX, beginY, endX, endY),
                ShapeAction.AddConnector => ForwardAddConnector(sessionId, forwardToService, slideIndex, connectorType, beginX, beginY, endX, endY),
                ShapeAction.GetCount => ForwardGetCount(sessionId, forwardToService, slideIndex),
                ShapeAction.Delete => ForwardDelete(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetPosition => ForwardSetPosition(sessionId, forwardToService, slideIndex, shapeIndex, left, top),
                ShapeAction.SetSize => ForwardSetSize(sessionId, forwardToService, slideIndex, shapeIndex, width, height),
                ShapeAction.SetFill => ForwardSetFill(sessionId, forwardToService, slideIndex, shapeIndex, red, green, blue),
                ShapeAction.GetFill => ForwardGetFill(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetLine => ForwardSetLine(sessionId, forwardToService, slideIndex, shapeIndex, red, green, blue, weight, dashStyle, visible),
                ShapeAction.GetLine => ForwardGetLine(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetRotation => ForwardSetRotation(sessionId, forwardToService, slideIndex, shapeIndex, degrees),
                ShapeAction.GetRotation => ForwardGetRotation(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.Flip => ForwardFlip(sessionId, forwardToService, slideIndex, shapeIndex, direction),
                ShapeAction.SetZOrder => ForwardSetZOrder(sessionId, forwardToService, slideIndex, shapeIndex, zOrderCommand),
                ShapeAction.SetShadow => ForwardSetShadow(sessionId, forwardToService, slideIndex, shapeIndex, visible, red, green, blue, transparency, blur, offsetX, offsetY),
                ShapeAction.GetShadow => ForwardGetShadow(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetGlow => ForwardSetGlow(sessionId, forwardToService, slideIndex, shapeIndex, red, green, blue, radius, transparency),
                ShapeAction.GetGlow => ForwardGetGlow(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetReflection => ForwardSetReflection(sessionId, forwardToService, slideIndex, shapeIndex, visible, transparency, size, blur),
                ShapeAction.GetReflection => ForwardGetReflection(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetSoftEdge => ForwardSetSoftEdge(sessionId, forwardToService, slideIndex, shapeIndex, radius),
                ShapeAction.GetSoftEdge => ForwardGetSoftEdge(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetBevel => ForwardSetBevel(sessionId, forwardToService, slideIndex, shapeIndex, bevelType, depth, inset),
                ShapeAction.GetBevel => ForwardGetBevel(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.Group => ForwardGroup(sessionId, forwardToService, slideIndex, shapeIndexes),
                ShapeAction.Ungroup => ForwardUngroup(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetName => ForwardSetName(sessionId, forwardToService, slideIndex, shapeIndex, name),
                ShapeAction.GetName => ForwardGetName(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetAltText => ForwardSetAltText(sessionId, forwardToService, slideIndex, shapeIndex, altText),
                ShapeAction.GetAltText => ForwardGetAltText(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.SetHyperlink => ForwardSetHyperlink(sessionId, forwardToService, slideIndex, shapeIndex, address, screenTip),
                ShapeAction.GetHyperlink => ForwardGetHyperlink(sessionId, forwardToService, slideIndex, shapeIndex),
                ShapeAction.RemoveHyperlink => ForwardRemoveHyperlink(sessionId, forwardToService, slideIndex, shapeIndex),
                _ => throw new ArgumentException($"Unknown action: {action}")
            };
        }

        /// <summary>
        /// Route from raw CLI arguments to the correct command. Used by the Spectre CLI handler.
        /// Returns (commandName, paramsObj) for persistent-mode dispatch.
        /// </summary>
        public static (string CommandName, object ParamsObj) RouteCliArgs(
            string action,
        int? slideIndex = null,
        float? left = null,
        float? top = null,
        float? width = null,
        float? height = null,
        string? text = null,
        string? shapeType = null,
        float? beginX = null,
        float? beginY = null,
        float? endX = null,
        float? endY = null,
        string? connectorType = null,
        int? shapeIndex = null,
        byte? red = null,
        byte? green = null,
        byte? blue = null,
        float? weight = null,
        string? dashStyle = null,
        bool? visible = null,
        float? degrees = null,
        string? direction = null,
        string? zOrderCommand = null,
        float? transparency = 0.5f,
        float? blur = 4f,
        float? offsetX = 3f,
        float? offsetY = 3f,
        float? radius = null,
        float? size = 50f,
        string? bevelType = null,
        float? depth = 6f,
        float? inset = 6f,
        IReadOnlyList<int>? shapeIndexes = null,
        string? name = null,
        string? altText = null,
        string? address = null,
        string? screenTip = null)
        {
            // The name is built from the raw action string before matching, so an action "Foo"
            // yields "shape.Foo". It does not use the *Command constants that the Forward methods
            // pass, so the two paths agree only if those constants follow the same pattern.
            var cmd = "shape." + action;
            // Case labels are compared by exact, case-sensitive string equality against the
            // *Action constants. An action with different casing falls to default.
            switch (action)
            {
                // Nothing is checked for this action. Every position and size value may be null
                // and is sent as a null property.
                case AddRectangleAction:
                    return (cmd, new { slideIndex, left, top, width, height });
                case AddTextBoxAction:
                    // text is required only for text boxes. The check comes before the tuple is
                    // built, so a check that throws returns nothing.
                    ParameterTransforms.RequireNotEmpty(text, nameof(text), AddTextBoxAction);
                    return (cmd, new { slideIndex, left, top, width, height, text });
                case AddAutoShapeAction:
                    ParameterTransforms.RequireNotEmpty(shapeType, nameof(shapeType), AddAutoShapeAction);
                    return (cmd, new { slideIndex, shapeType, left, top, width, height });
                // Lines and connectors are placed by begin and end points. Any left, top, width or
                // height supplied for them is left out of this payload.
                case AddLineAction:
                    return (cmd, new { slideIndex, beginX, beginY, endX, endY });
                case AddConnectorAction:
                    ParameterTransforms.RequireNotEmpty(connectorType, nameof(connectorType), AddConnectorAction);
                    return (cmd, new { slideIndex, connectorType, beginX, beginY, endX, endY });
                // Only slideIndex is sent, so a shapeIndex given on the command line is ignored
                // for this action.
                case GetCountAction:
                    return (cmd, new { slideIndex });
                case DeleteAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetPositionAction:
                    return (cmd, new { slideIndex, shapeIndex, left, top });
                case SetSizeAction:
                    return (cmd, new { slideIndex, shapeIndex, width, height });
                // The byte type limits each colour channel to 0–255 before anything reaches the
                // service. Unset channels are sent as null.
                case SetFillAction:
                    return (cmd, new { slideIndex, shapeIndex, red, green, blue });
                case GetFillAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetLineAction:
                    // None of the eight values is required here. A call with only slideIndex and
                    // shapeIndex still produces a SetLine command.
                    return (cmd, new { slideIndex, shapeIndex, red, green, blue, weight, dashStyle, visible });
                case GetLineAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetRotationAction:
                    return (cmd, new { slideIndex, shapeIndex, degrees });
                case GetRotationAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case FlipAction:
                    // direction and zOrderCommand are free strings that are only checked for
                    // emptiness here. This method does not decide which values are accepted.
                    ParameterTransforms.RequireNotEmpty(direction, nameof(direction), FlipAction);
                    return (cmd, new { slideIndex, shapeIndex, direction });
                case SetZOrderAction:
                    ParameterTransforms.RequireNotEmpty(zOrderCommand, nameof(zOrderCommand), SetZOrderAction);
                    return (cmd, new { slideIndex, shapeIndex, zOrderCommand });
                case SetShadowAction:
                    // transparency, blur, offsetX and offsetY default to 0.5, 4, 3 and 3 in the
                    // parameter list, so a caller that omits them sends those numbers. visible and
                    // the colour channels stay null unless given.
                    return (cmd, new { slideIndex, shapeIndex, visible, red, green, blue, transparency, blur, offsetX, offsetY });
                case GetShadowAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetGlowAction:
                    // Glow reuses radius and transparency. radius has no default, so a glow
                    // request without it sends a null radius alongside transparency 0.5.
                    return (cmd, new { slideIndex, shapeIndex, red, green, blue, radius, transparency });
                case GetGlowAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetReflectionAction:
                    // Reflection shares transparency and blur with shadow, so the same defaults of
                    // 0.5 and 4 apply here, plus a size of 50.
                    return (cmd, new { slideIndex, shapeIndex, visible, transparency, size, blur });
                case GetReflectionAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetSoftEdgeAction:
                    // Soft edge sends only radius, the same parameter that SetGlow uses.
                    return (cmd, new { slideIndex, shapeIndex, radius });
                case GetSoftEdgeAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetBevelAction:
                    // bevelType is required. depth and inset each default to 6.
                    ParameterTransforms.RequireNotEmpty(bevelType, nameof(bevelType), SetBevelAction);
                    return (cmd, new { slideIndex, shapeIndex, bevelType, depth, inset });
                case GetBevelAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case GroupAction:
                    // The list itself is passed without any check on its count or contents. A null
                    // list or one with a single index goes through as is.
                    return (cmd, new { slideIndex, shapeIndexes });
                case UngroupAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetNameAction:
                    // name and altText both pass through the same RequireNotEmpty check before
                    // their payload is built.
                    ParameterTransforms.RequireNotEmpty(name, nameof(name), SetNameAction);
                    return (cmd, new { slideIndex, shapeIndex, name });
                case GetNameAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetAltTextAction:
                    ParameterTransforms.RequireNotEmpty(altText, nameof(altText), SetAltTextAction);
                    return (cmd, new { slideIndex, shapeIndex, altText });
                case GetAltTextAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case SetHyperlinkAction:
                    // This is the same check that ForwardSetHyperlink applies, so the CLI path and
                    // the forwarding path apply one rule to address.
                    ParameterTransforms.RequireNotEmpty(address, nameof(address), SetHyperlinkAction);
                    return (cmd, new { slideIndex, shapeIndex, address, screenTip });
                case GetHyperlinkAction:
                    return (cmd, new { slideIndex, shapeIndex });
                case RemoveHyperlinkAction:
                    return (cmd, new { slideIndex, shapeIndex });
                default:
                    // An unrecognised string throws with the action text in the message. The cmd
                    // value built above is discarded.
                    throw new ArgumentException("Unknown action: " + action);
            }
        }


        /// <summary>
        /// Settings-bridge overload — called by the Spectre CLI coordinator, extracts all properties.
        /// </summary>
        public static (string CommandName, object ParamsObj) RouteFromSettings(string action, CliSettings settings)
        {
            // Arguments are matched by position, so their order must follow RouteCliArgs's
            // parameter list exactly. Neighbours of the same type, such as Left and Top, would
            // still compile if swapped and would silently misroute. Because every value is passed
            // explicitly, RouteCliArgs's defaults (transparency 0.5, blur 4 and the rest) never
            // apply on this path, and whatever the settings hold, null included, is sent.
            // ShapeIndexes arrives as a string: null, empty or whitespace-only yields a null list,
            // and anything else goes through ServiceRegistry.DeserializeList.
            return RouteCliArgs(action, settings.SlideIndex, settings.Left, settings.Top, settings.Width, settings.Height, settings.Text, settings.ShapeType, settings.BeginX, settings.BeginY, settings.EndX, settings.EndY, settings.ConnectorType, settings.ShapeIndex, settings.Red, settings.Green, settings.Blue, settings.Weight, settings.DashStyle, settings.Visible, settings.Degrees, settings.Direction, settings.ZOrderCommand, settings.Transparency, settings.Blur, settings.OffsetX, settings.OffsetY, settings.Radius, settings.Size, settings.BevelType, settings.Depth, settings.Inset, !string.IsNullOrWhiteSpace(settings.ShapeIndexes) ? ServiceRegistry.DeserializeList<IReadOnlyList<int>>(settings.ShapeIndexes) : null, settings.Name, settings.AltText, settings.Address, settings.ScreenTip);
        }
    }
}
