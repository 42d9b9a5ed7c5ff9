/*
 * Declares the data shapes for the image actions. There is a request record for reading a crop,
 * and one argument class for each action: adding a picture, setting or getting brightness and
 * contrast, setting or getting recolor, and setting or getting crop. Their nullable properties
 * stay null until something assigns them. The command-line settings class binds one positional
 * action name plus a set of options. The parser treats every option as optional, and the
 * "(required …)" descriptions only tell the user which action needs which value.
 */
using System.Buffers;
using System.Text.Json;
using System.Text.Json.Serialization;
using Ralvetor.PowerPointMcp.Core.Utilities;
using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Generated;
public static partial class ServiceRegistry
{
    public static partial class Image
    {
        /// <summary>
        /// Holds the slide and shape position for reading a crop as plain ints, so unlike
        /// GetCropArgs both values must be supplied when the record is constructed.
        /// </summary>
        public sealed record GetCropRequest(
            int SlideIndex,
            int ShapeIndex
        );

        /// <summary>
        /// Every number is nullable, so an absent value stays null rather than becoming 0.
        /// ImagePath is declared non-nullable but holds null through the null-forgiving initializer
        /// until something assigns it.
        /// </summary>
        public sealed class AddPictureArgs
        {
            public int? SlideIndex { get; set; }
            public string ImagePath { get; set; } = null!;
            public float? Left { get; set; }
            public float? Top { get; set; }
            public float? Width { get; set; }
            public float? Height { get; set; }
        }

        /// <summary>
        /// Brightness and contrast are separate nullable floats, and this class sets no range or
        /// default for either.
        /// </summary>
        public sealed class SetBrightnessContrastArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public float? Brightness { get; set; }
            public float? Contrast { get; set; }
        }

        public sealed class GetBrightnessContrastArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

        /// <summary>
        /// ColorType is free text here; nothing in this class limits it to a set of recolor names,
        /// and it is null until assigned.
        /// </summary>
        public sealed class SetRecolorArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public string ColorType { get; set; } = null!;
        }

        public sealed class GetRecolorArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

        /// <summary>
        /// Each crop edge is its own nullable float, so a caller can leave any edge null; this
        /// class checks no range.
        /// </summary>
        public sealed class SetCropArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public float? CropLeft { get; set; }
            public float? CropTop { get; set; }
            public float? CropRight { get; set; }
            public float? CropBottom { get; set; }
        }

        /// <summary>
        /// Same two indices as GetCropRequest, but either may be left null.
        /// </summary>
        public sealed class GetCropArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }


        /// <summary>CLI command settings for image.</summary>
        public sealed class CliSettings : Spectre.Console.Cli.CommandSettings, Ralvetor.PowerPointMcp.Core.Cli.IHasOutputPath
        {
            /// <summary>The action to perform</summary>
            [Spectre.Console.Cli.CommandArgument(0, "<ACTION>")]
            [System.ComponentModel.Description("The action to perform")]
            public string Action { get; init; } = string.Empty;

            /// <summary>Session ID from 'session open' command</summary>
            [Spectre.Console.Cli.CommandOption("-s|--session <SESSION>")]
            [System.ComponentModel.Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;

            /// <summary>
            /// Nullable so the option stays null when it is omitted; the "(required)" text is help
            /// output only, and nothing in these settings rejects a missing value.
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--slide-index <SLIDEINDEX>")]
            [System.ComponentModel.Description("(required)")]
            public int? SlideIndex { get; init; }

            [Spectre.Console.Cli.CommandOption("--image-path <IMAGEPATH>")]
            [System.ComponentModel.Description("(required for: add-picture)")]
            public string? ImagePath { get; init; }

            [Spectre.Console.Cli.CommandOption("--left <LEFT>")]
            [System.ComponentModel.Description("(required for: add-picture)")]
            public float? Left { get; init; }

            [Spectre.Console.Cli.CommandOption("--top <TOP>")]
            [System.ComponentModel.Description("(required for: add-picture)")]
            public float? Top { get; init; }

            [Spectre.Console.Cli.CommandOption("--width <WIDTH>")]
            [System.ComponentModel.Description("(required for: add-picture)")]
            public float? Width { get; init; }

            [Spectre.Console.Cli.CommandOption("--height <HEIGHT>")]
            [System.ComponentModel.Description("(required for: add-picture)")]
            public float? Height { get; init; }

            /// <summary>
            /// One shape index is shared by all six brightness, recolor and crop actions;
            /// add-picture is the only image action its description leaves out.
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--shape-index <SHAPEINDEX>")]
            [System.ComponentModel.Description("(required for: set-brightness-contrast, get-brightness-contrast, set-recolor, get-recolor, set-crop, get-crop)")]
            public int? ShapeIndex { get; init; }

            [Spectre.Console.Cli.CommandOption("--brightness <BRIGHTNESS>")]
            [System.ComponentModel.Description("(required for: set-brightness-contrast)")]
            public float? Brightness { get; init; }

            [Spectre.Console.Cli.CommandOption("--contrast <CONTRAST>")]
            [System.ComponentModel.Description("(required for: set-brightness-contrast)")]
            public float? Contrast { get; init; }

            [Spectre.Console.Cli.CommandOption("--color-type <COLORTYPE>")]
            [System.ComponentModel.Description("(required for: set-recolor)")]
            public string? ColorType { get; init; }

            [Spectre.Console.Cli.CommandOption("--crop-left <CROPLEFT>")]
            [System.ComponentModel.Description("(required for: set-crop)")]
            public float? CropLeft { get; init; }

            [Spectre.Console.Cli.CommandOption("--crop-top <CROPTOP>")]
            [System.ComponentModel.Description("(required for: set-crop)")]
            public float? CropTop { get; init; }

            [Spectre.Console.Cli.CommandOption("--crop-right <CROPRIGHT>")]
            [System.ComponentModel.Description("(required for: set-crop)")]
            public float? CropRight { get; init; }

            [Spectre.Console.Cli.CommandOption("--crop-bottom <CROPBOTTOM>")]
            [System.ComponentModel.Description("(required for: set-crop)")]
            public float? CropBottom { get; init; }

            /// <summary>
            /// Stays null unless -o or --output is given, since the short and long forms bind to
            /// this same property of the class that implements IHasOutputPath.
            /// </summary>
            [Spectre.Console.Cli.CommandOption("-o|--output <PATH>")]
            [System.ComponentModel.Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")]
            public string? OutputPath { get; init; }
        }
    }
}
