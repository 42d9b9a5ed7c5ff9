/*
 * Defines the inputs of the shape actions and the command-line settings for the 'shape' command.
 * Each nested *Args class holds the values for one action. Every property in these classes is
 * nullable, so a value that was not supplied stays null instead of taking a default. No class
 * checks which values are required. CliSettings is a Spectre.Console.Cli CommandSettings that
 * takes the action as its first positional argument. Apart from the session id, which defaults to
 * an empty string, every option is a flat nullable property, so one settings object covers all
 * actions. Names and types in the Args classes match their CliSettings counterparts, except the
 * group indexes: the CLI takes them as a JSON string, while GroupArgs holds a list of ints.
 */
using System.ComponentModel;
using Spectre.Console;
using Spectre.Console.Cli;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    public static partial class Shape
    {
            /// <summary>
            /// Values for a flip: the slide, the shape on it, and Direction as free text. Nothing
            /// in this type limits Direction to particular words, so any string set on it is
            /// carried as it is.
            /// </summary>
            public sealed class FlipArgs
        {
            /// <summary>
            /// Slide and shape indexes recur in most classes below. Using int? lets an omitted
            /// index stay null instead of silently becoming 0, which would look like a real index.
            /// </summary>
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public string? Direction { get; set; }
        }

            /// <summary>
            /// Z-order change for one shape. ZOrderCommand is a plain string, not an enum, so this
            /// type does not restrict which commands can be stored.
            /// </summary>
            public sealed class SetZOrderArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public string? ZOrderCommand { get; set; }
        }

            /// <summary>
            /// Shadow settings for one shape. Each field is independent, so a caller can set only
            /// Visible = false and leave the rest null. The class records null for each field that
            /// was not set.
            /// </summary>
            public sealed class SetShadowArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            /// <summary>
            /// bool? gives three states: true, false, and null when the option was not given at
            /// all.
            /// </summary>
            public bool? Visible { get; set; }
            /// <summary>
            /// Each color channel is a byte, which limits it to 0 through 255. For example, Red
            /// 255, Green 0, Blue 0 is pure red; 256 cannot be stored.
            /// </summary>
            public byte? Red { get; set; }
            public byte? Green { get; set; }
            public byte? Blue { get; set; }
            /// <summary>
            /// The float fields carry no range checks in this type, so any float value, including
            /// negative ones, can be held.
            /// </summary>
            public float? Transparency { get; set; }
            public float? Blur { get; set; }
            /// <summary>
            /// OffsetX and OffsetY are independent, so setting one leaves the other null.
            /// </summary>
            public float? OffsetX { get; set; }
            public float? OffsetY { get; set; }
        }

            /// <summary>
            /// Read actions need only the slide and shape indexes. Every Get* class in this file
            /// has this same pair, except GetCountArgs, which has the slide index alone.
            /// </summary>
            public sealed class GetShadowArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Glow reuses the three byte channels seen in SetShadowArgs and adds Radius and
            /// Transparency. The CLI lists the channels and Radius as required for set-glow, yet
            /// this type still leaves each one null until it is set.
            /// </summary>
            public sealed class SetGlowArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public byte? Red { get; set; }
            public byte? Green { get; set; }
            public byte? Blue { get; set; }
            public float? Radius { get; set; }
            public float? Transparency { get; set; }
        }

            public sealed class GetGlowArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Reflection has no color fields. Visible, Transparency, Size and Blur may each be
            /// left null here, and Size corresponds to the CLI's --size option.
            /// </summary>
            public sealed class SetReflectionArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public bool? Visible { get; set; }
            public float? Transparency { get; set; }
            public float? Size { get; set; }
            public float? Blur { get; set; }
        }

            public sealed class GetReflectionArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Soft edge takes a single Radius. The CLI's --radius option is shared with set-glow,
            /// so one parsed value serves whichever of the two actions runs.
            /// </summary>
            public sealed class SetSoftEdgeArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public float? Radius { get; set; }
        }

            public sealed class GetSoftEdgeArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// BevelType is text, while Depth and Inset are floats. The CLI lists only BevelType as
            /// required for set-bevel, so Depth and Inset may stay null.
            /// </summary>
            public sealed class SetBevelArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public string? BevelType { get; set; }
            public float? Depth { get; set; }
            public float? Inset { get; set; }
        }

            public sealed class GetBevelArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Group is the only action here that takes several shapes, so ShapeIndexes is a
            /// read-only list rather than a single index. On the CLI the same data arrives as one
            /// JSON string, for example --shape-indexes "[1,3]". That string has to become a list
            /// such as {1, 3} before it fits this property.
            /// </summary>
            public sealed class GroupArgs
        {
            public int? SlideIndex { get; set; }
            /// <summary>
            /// A null list and an empty list are distinct states. This type does not reject an
            /// empty list or one with repeated indexes.
            /// </summary>
            public IReadOnlyList<int>? ShapeIndexes { get; set; }
        }

            /// <summary>
            /// Ungroup takes a single ShapeIndex, in contrast to the list in GroupArgs.
            /// </summary>
            public sealed class UngroupArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Name is the text to assign. A null Name means the option was not given, while an
            /// empty string is a distinct value that this type does not reject.
            /// </summary>
            public sealed class SetNameArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public string? Name { get; set; }
        }

            public sealed class GetNameArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Same pattern as SetNameArgs: null means AltText was not given, and an empty string
            /// is kept as a value.
            /// </summary>
            public sealed class SetAltTextArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public string? AltText { get; set; }
        }

            public sealed class GetAltTextArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// The CLI lists Address as required for set-hyperlink and ScreenTip as optional, so
            /// ScreenTip may be null while Address is set.
            /// </summary>
            public sealed class SetHyperlinkArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public string? Address { get; set; }
            public string? ScreenTip { get; set; }
        }

            public sealed class GetHyperlinkArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Removing a hyperlink needs only the slide and shape indexes; unlike
            /// SetHyperlinkArgs, there is no Address.
            /// </summary>
            public sealed class RemoveHyperlinkArgs 
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Arguments of the add-rectangle action.
            /// </summary>
            public sealed class AddRectangleArgs
        {
            /// <summary>
            /// Add actions carry no ShapeIndex. They take the slide plus a box given by Left, Top,
            /// Width and Height.
            /// </summary>
            public int? SlideIndex { get; set; }
            /// <summary>
            /// Left and Top are the same CLI options that set-position uses, and Width and Height
            /// are the ones set-size uses, so either action parses them the same way.
            /// </summary>
            public float? Left { get; set; }
            public float? Top { get; set; }
            public float? Width { get; set; }
            public float? Height { get; set; }
        }

            /// <summary>
            /// Arguments of the add-text-box action.
            /// </summary>
            public sealed class AddTextBoxArgs
        {
            /// <summary>
            /// Same box as AddRectangleArgs, plus Text, which the CLI marks as required for
            /// add-text-box.
            /// </summary>
            public int? SlideIndex { get; set; }
            public float? Left { get; set; }
            public float? Top { get; set; }
            public float? Width { get; set; }
            public float? Height { get; set; }
            public string? Text { get; set; }
        }

            /// <summary>
            /// Arguments of the add-auto-shape action.
            /// </summary>
            public sealed class AddAutoShapeArgs
        {
            /// <summary>
            /// ShapeType names the kind of shape as text. It is not an enum here, so this type
            /// rejects no value.
            /// </summary>
            public int? SlideIndex { get; set; }
            public string? ShapeType { get; set; }
            public float? Left { get; set; }
            public float? Top { get; set; }
            public float? Width { get; set; }
            public float? Height { get; set; }
        }

            /// <summary>
            /// Arguments of the add-line action.
            /// </summary>
            public sealed class AddLineArgs
        {
            /// <summary>
            /// A line is given by two end points rather than a box. For example, BeginX 0, BeginY
            /// 0, EndX 100, EndY 50 describes a segment from the first point to the second.
            /// </summary>
            public int? SlideIndex { get; set; }
            public float? BeginX { get; set; }
            public float? BeginY { get; set; }
            public float? EndX { get; set; }
            public float? EndY { get; set; }
        }

            /// <summary>
            /// Arguments of the add-connector action.
            /// </summary>
            public sealed class AddConnectorArgs
        {
            /// <summary>
            /// Same end points as AddLineArgs, plus ConnectorType. The CLI marks all four
            /// coordinates and the type as required for add-connector.
            /// </summary>
            public int? SlideIndex { get; set; }
            public string? ConnectorType { get; set; }
            public float? BeginX { get; set; }
            public float? BeginY { get; set; }
            public float? EndX { get; set; }
            public float? EndY { get; set; }
        }

            /// <summary>
            /// Arguments of the get-count action.
            /// </summary>
            public sealed class GetCountArgs
        {
            /// <summary>
            /// The only class here with a slide index and nothing else; the count is taken per
            /// slide.
            /// </summary>
            public int? SlideIndex { get; set; }
        }

            /// <summary>
            /// Arguments of the delete action.
            /// </summary>
            public sealed class DeleteArgs
        {
            /// <summary>
            /// Delete needs both indexes to pick out one shape on one slide.
            /// </summary>
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Arguments of the get-fill action.
            /// </summary>
            public sealed class GetFillArgs
        {
            /// <summary>
            /// GetFillArgs, GetLineArgs and GetRotationArgs have identical fields and differ only
            /// in the action they belong to.
            /// </summary>
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Arguments of the get-line action.
            /// </summary>
            public sealed class GetLineArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Arguments of the get-rotation action.
            /// </summary>
            public sealed class GetRotationArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

            /// <summary>
            /// Arguments of the set-position action.
            /// </summary>
            public sealed class SetPositionArgs
        {
            /// <summary>
            /// Carries Left and Top only. Width and Height live in SetSizeArgs, so position and
            /// size are set by separate actions.
            /// </summary>
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public float? Left { get; set; }
            public float? Top { get; set; }
        }

            /// <summary>
            /// Arguments of the set-size action.
            /// </summary>
            public sealed class SetSizeArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public float? Width { get; set; }
            public float? Height { get; set; }
        }

            /// <summary>
            /// Arguments of the set-fill action.
            /// </summary>
            public sealed class SetFillArgs
        {
            /// <summary>
            /// A fill is given only as three byte channels, for example 0, 128, 255. Unlike the
            /// shadow and glow classes, there is no transparency field here.
            /// </summary>
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public byte? Red { get; set; }
            public byte? Green { get; set; }
            public byte? Blue { get; set; }
        }

            /// <summary>
            /// Arguments of the set-line action.
            /// </summary>
            public sealed class SetLineArgs
        {
            /// <summary>
            /// Outline settings: color channels, Weight, DashStyle as text, and Visible. The CLI
            /// marks none of these as required for set-line, so any subset may be set and the rest
            /// left null.
            /// </summary>
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public byte? Red { get; set; }
            public byte? Green { get; set; }
            public byte? Blue { get; set; }
            public float? Weight { get; set; }
            public string? DashStyle { get; set; }
            /// <summary>
            /// bool?, so a Visible that was not given (null) differs from an explicit false.
            /// </summary>
            public bool? Visible { get; set; }
        }

            /// <summary>
            /// Arguments of the set-rotation action.
            /// </summary>
            public sealed class SetRotationArgs
        {
            /// <summary>
            /// Degrees is a float, so fractional angles such as 22.5 fit. This type does no range
            /// check or wrap-around.
            /// </summary>
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public float? Degrees { get; set; }
        }

        /// <summary>
        /// CLI settings for the 'shape' command.
        /// </summary>
        public sealed class CliSettings : CommandSettings, Ralvetor.PowerPointMcp.Core.Cli.IHasOutputPath
        {
            /// <summary>
            /// Session ID from 'session open' command
            /// </summary>
            [CommandOption("-s|--session <SESSION>")]
            [Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;

            /// <summary>
            /// The action to perform
            /// </summary>
            [CommandArgument(0, "<ACTION>")]
            [Description("The action to perform")]
            public string Action { get; init; } = string.Empty;

            /// <summary>
            /// (required)
            /// </summary>
            [CommandOption("--slide-index <SLIDEINDEX>")]
            [Description("(required)")]
            public int? SlideIndex { get; init; }
        
            /// <summary>
            /// (required for: add-rectangle, add-text-box, add-auto-shape, set-position)
            /// </summary>
            [CommandOption("--left <LEFT>")]
            [Description("(required for: add-rectangle, add-text-box, add-auto-shape, set-position)")]
            public float? Left { get; init; }
        
            /// <summary>
            /// (required for: add-rectangle, add-text-box, add-auto-shape, set-position)
            /// </summary>
            [CommandOption("--top <TOP>")]
            [Description("(required for: add-rectangle, add-text-box, add-auto-shape, set-position)")]
            public float? Top { get; init; }
        
            /// <summary>
            /// (required for: add-rectangle, add-text-box, add-auto-shape, set-size)
            /// </summary>
            [CommandOption("--width <WIDTH>")]
            [Description("(required for: add-rectangle, add-text-box, add-auto-shape, set-size)")]
            public float? Width { get; init; }
        
            /// <summary>
            /// (required for: add-rectangle, add-text-box, add-auto-shape, set-size)
            /// </summary>
            [CommandOption("--height <HEIGHT>")]
            [Description("(required for: add-rectangle, add-text-box, add-auto-shape, set-size)")]
            public float? Height { get; init; }
        
            /// <summary>
            /// (required for: add-text-box)
            /// </summary>
            [CommandOption("--text <TEXT>")]
            [Description("(required for: add-text-box)")]
            public string? Text { get; init; }
        
            /// <summary>
            /// (required for: add-auto-shape)
            /// </summary>
            [CommandOption("--shape-type <SHAPETYPE>")]
            [Description("(required for: add-auto-shape)")]
            public string? ShapeType { get; init; }
        
            /// <summary>
            /// (required for: add-line, add-connector)
            /// </summary>
            [CommandOption("--begin-x <BEGINX>")]
            [Description("(required for: add-line, add-connector)")]
            public float? BeginX { get; init; }
        
            /// <summary>
            /// (required for: add-line, add-connector)
            /// </summary>
            [CommandOption("--begin-y <BEGINY>")]
            [Description("(required for: add-line, add-connector)")]
            public float? BeginY { get; init; }
        
            /// <summary>
            /// (required for: add-line, add-connector)
            /// </summary>
            [CommandOption("--end-x <ENDX>")]
            [Description("(required for: add-line, add-connector)")]
            public float? EndX { get; init; }
        
            /// <summary>
            /// (required for: add-line, add-connector)
            /// </summary>
            [CommandOption("--end-y <ENDY>")]
            [Description("(required for: add-line, add-connector)")]
            public float? EndY { get; init; }
        
            /// <summary>
            /// (required for: add-connector)
            /// </summary>
            [CommandOption("--connector-type <CONNECTORTYPE>")]
            [Description("(required for: add-connector)")]
            public string? ConnectorType { get; init; }
        
            /// <summary>
            /// (required for: delete, set-position, set-size, set-fill, get-fill, set-line, get-line, set-rotation, get-rotation, flip, set-z-order, set-shadow, get-shadow, set-glow, get-glow, set-reflection, get-reflection, set-soft-edge, get-soft-edge, set-bevel, get-bevel, ungroup, set-name, get-name, set-alt-text, get-alt-text, set-hyperlink, get-hyperlink, remove-hyperlink)
            /// </summary>
            [CommandOption("--shape-index <SHAPEINDEX>")]
            [Description("(required for: delete, set-position, set-size, set-fill, get-fill, set-line, get-line, set-rotation, get-rotation, flip, set-z-order, set-shadow, get-shadow, set-glow, get-glow, set-reflection, get-reflection, set-soft-edge, get-soft-edge, set-bevel, get-bevel, ungroup, set-name, get-name, set-alt-text, get-alt-text, set-hyperlink, get-hyperlink, remove-hyperlink)")]
            public int? ShapeIndex { get; init; }
        
            /// <summary>
            /// (required for: set-fill, set-glow)
            /// </summary>
            [CommandOption("--red <RED>")]
            [Description("(required for: set-fill, set-glow)")]
            public byte? Red { get; init; }
        
            /// <summary>
            /// (required for: set-fill, set-glow)
            /// </summary>
            [CommandOption("--green <GREEN>")]
            [Description("(required for: set-fill, set-glow)")]
            public byte? Green { get; init; }
        
            /// <summary>
            /// (required for: set-fill, set-glow)
            /// </summary>
            [CommandOption("--blue <BLUE>")]
            [Description("(required for: set-fill, set-glow)")]
            public byte? Blue { get; init; }
        
            /// <summary>
            /// Weight
            /// </summary>
            [CommandOption("--weight <WEIGHT>")]
            [Description("Weight")]
            public float? Weight { get; init; }
        
            /// <summary>
            /// DashStyle
            /// </summary>
            [CommandOption("--dash-style <DASHSTYLE>")]
            [Description("DashStyle")]
            public string? DashStyle { get; init; }
        
            /// <summary>
            /// (required for: set-shadow, set-reflection)
            /// </summary>
            [CommandOption("--visible <VISIBLE>")]
            [Description("(required for: set-shadow, set-reflection)")]
            public bool? Visible { get; init; }
        
            /// <summary>
            /// (required for: set-rotation)
            /// </summary>
            [CommandOption("--degrees <DEGREES>")]
            [Description("(required for: set-rotation)")]
            public float? Degrees { get; init; }
        
            /// <summary>
            /// (required for: flip)
            /// </summary>
            [CommandOption("--direction <DIRECTION>")]
            [Description("(required for: flip)")]
            public string? Direction { get; init; }
        
            /// <summary>
            /// (required for: set-z-order)
            /// </summary>
            [CommandOption("--z-order-command <ZORDERCOMMAND>")]
            [Description("(required for: set-z-order)")]
            public string? ZOrderCommand { get; init; }
        
            /// <summary>
            /// Transparency
            /// </summary>
            [CommandOption("--transparency <TRANSPARENCY>")]
            [Description("Transparency")]
            public float? Transparency { get; init; }
        
            /// <summary>
            /// Blur
            /// </summary>
            [CommandOption("--blur <BLUR>")]
            [Description("Blur")]
            public float? Blur { get; init; }
        
            /// <summary>
            /// OffsetX
            /// </summary>
            [CommandOption("--offset-x <OFFSETX>")]
            [Description("OffsetX")]
            public float? OffsetX { get; init; }
        
            /// <summary>
            /// OffsetY
            /// </summary>
            [CommandOption("--offset-y <OFFSETY>")]
            [Description("OffsetY")]
            public float? OffsetY { get; init; }
        
            /// <summary>
            /// (required for: set-glow, set-soft-edge)
            /// </summary>
            [CommandOption("--radius <RADIUS>")]
            [Description("(required for: set-glow, set-soft-edge)")]
            public float? Radius { get; init; }
        
            /// <summary>
            /// Size
            /// </summary>
            [CommandOption("--size <SIZE>")]
            [Description("Size")]
            public float? Size { get; init; }
        
            /// <summary>
            /// (required for: set-bevel)
            /// </summary>
            [CommandOption("--bevel-type <BEVELTYPE>")]
            [Description("(required for: set-bevel)")]
            public string? BevelType { get; init; }
        
            /// <summary>
            /// Depth
            /// </summary>
            [CommandOption("--depth <DEPTH>")]
            [Description("Depth")]
            public float? Depth { get; init; }
        
            /// <summary>
            /// Inset
            /// </summary>
            [CommandOption("--inset <INSET>")]
            [Description("Inset")]
            public float? Inset { get; init; }
        
            /// <summary>
            /// (required for: group) (JSON format)
            /// </summary>
            [CommandOption("--shape-indexes <SHAPEINDEXES>")]
            [Description("(required for: group) (JSON format)")]
            public string? ShapeIndexes { get; init; }
        
            /// <summary>
            /// (required for: set-name)
            /// </summary>
            [CommandOption("--name <NAME>")]
            [Description("(required for: set-name)")]
            public string? Name { get; init; }
        
            /// <summary>
            /// (required for: set-alt-text)
            /// </summary>
            [CommandOption("--alt-text <ALTTEXT>")]
            [Description("(required for: set-alt-text)")]
            public string? AltText { get; init; }
        
            /// <summary>
            /// (required for: set-hyperlink)
            /// </summary>
            [CommandOption("--address <ADDRESS>")]
            [Description("(required for: set-hyperlink)")]
            public string? Address { get; init; }
        
            /// <summary>
            /// ScreenTip
            /// </summary>
            [CommandOption("--screen-tip <SCREENTIP>")]
            [Description("ScreenTip")]
            public string? ScreenTip { get; init; }
        
            /// <summary>
            /// Write output to file instead of stdout. For image results, decodes and saves as binary file.
            /// </summary>
            [CommandOption("-o|--output <PATH>")]
            [Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")]
            public string? OutputPath { get; init; }
        }
    }
}
