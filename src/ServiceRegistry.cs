/*
 * Maps export and image actions between their enum values, their kebab-case action strings and the
 * dotted command names sent to a service. RouteAction takes an enum value and calls a Forward
 * method. That method checks required strings, then hands the command, session id and an anonymous
 * request object to a caller-supplied forwarding delegate. RouteCliArgs and RouteFromSettings turn
 * a parsed command-line action and its options into a command name and request, without sending
 * anything. DispatchToCore deserializes JSON arguments, runs the matching core export command on
 * an open presentation batch and serializes its result. The Image part also parses action strings
 * back to enum values with TryParseAction.
 */
namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    public static partial class Export
    {
        /// <summary>
        /// Converts an ExportAction to its action string; any enum value outside the two handled
        /// cases, such as one produced by a cast, throws ArgumentException.
        /// </summary>
        public static string ToActionString(ExportAction action)
        {
            return action switch
            {
                ExportAction.ExportSlideToImage => ExportSlideToImageAction,
                ExportAction.ExportAllSlidesToImages => ExportAllSlidesToImagesAction,
                _ => throw new System.ArgumentException($"Unknown ExportAction: {action}"),
            };
        }
        /// <summary>
        /// Only outputPath is checked; a null slideIndex, width or height is passed through
        /// unchanged in the request. The anonymous object's property names come from the parameter
        /// names, so they are camelCase, unlike the PascalCase names built in RouteCliArgs.
        /// </summary>
        public static string ForwardExportSlideToImage(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, string outputPath, string format = "PNG", int? width = null, int? height = null)
        {
            Core.Utilities.ParameterTransforms.RequireNotEmpty(outputPath, "outputPath", "export-slide-to-image");
            return forwardToService(ExportSlideToImageCommand, sessionId, new { slideIndex, outputPath, format, width, height });
        }

        /// <summary>
        /// Same shape as ForwardExportSlideToImage: outputDirectory is checked before forwarding.
        /// Format defaults to "PNG" only when the caller omits it; an explicit null is forwarded as
        /// null.
        /// </summary>
        public static string ForwardExportAllSlidesToImages(string sessionId, System.Func<string, string, object, string> forwardToService, string outputDirectory, string format = "PNG")
        {
            Core.Utilities.ParameterTransforms.RequireNotEmpty(outputDirectory, "outputDirectory", "export-all-slides-to-images");
            return forwardToService(ExportAllSlidesToImagesCommand, sessionId, new { outputDirectory, format });
        }

        /// <summary>
        /// Single entry point keyed by the enum. Each optional parameter is used only by the action
        /// that needs it, so outputDirectory is ignored for ExportSlideToImage. The null! defaults
        /// only silence nullable warnings; a missing required path meets the RequireNotEmpty check
        /// in the Forward method.
        /// </summary>
        public static string RouteAction(ExportAction action, string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex = null, string outputPath = null!, string format = "PNG", int? width = null, int? height = null, string outputDirectory = null!)
        {
            return action switch
            {
                ExportAction.ExportSlideToImage => ForwardExportSlideToImage(sessionId, forwardToService, slideIndex, outputPath, format, width, height),
                ExportAction.ExportAllSlidesToImages => ForwardExportAllSlidesToImages(sessionId, forwardToService, outputDirectory, format),
                _ => throw new System.ArgumentException($"Unknown action: {action}"),
            };
        }

        /// <summary>
        /// Builds the command name by prefixing "export." to the raw string before the string is
        /// checked. Example: action "export-slide-to-image" with slideIndex 3 and outputPath
        /// "C:\\out\\s3.png" gives ("export.export-slide-to-image", { SlideIndex = 3, OutputPath =
        /// "C:\\out\\s3.png", Format = "PNG", Width = null, Height = null }). An unrecognized
        /// action such as "foo" throws ArgumentException instead of returning "export.foo".
        /// </summary>
        public static (string Command, object Request) RouteCliArgs(string action, int? slideIndex = null, string outputPath = null!, string format = "PNG", int? width = null, int? height = null, string outputDirectory = null!)
        {
            var command = "export." + action;
            // The case labels are the action-string constants, so matching is exact and
            // case-sensitive; "Export-Slide-To-Image" falls to default.
            switch (action)
            {
                case ExportSlideToImageAction:
                    Core.Utilities.ParameterTransforms.RequireNotEmpty(outputPath, "outputPath", "export-slide-to-image");
                    return (command, new { SlideIndex = slideIndex, OutputPath = outputPath, Format = format, Width = width, Height = height });
                case ExportAllSlidesToImagesAction:
                    Core.Utilities.ParameterTransforms.RequireNotEmpty(outputDirectory, "outputDirectory", "export-all-slides-to-images");
                    return (command, new { OutputDirectory = outputDirectory, Format = format });
                default:
                    throw new System.ArgumentException("Unknown action: " + action);
            }
        }

        /// <summary>
        /// Passes the settings values positionally. Because settings.Format is passed explicitly,
        /// an unset --format reaches RouteCliArgs as null and replaces the "PNG" default there.
        /// </summary>
        public static (string Command, object Request) RouteFromSettings(string action, CliSettings settings)
        {
            return RouteCliArgs(action, settings.SlideIndex, settings.OutputPath, settings.Format, settings.Width, settings.Height, settings.OutputDirectory);
        }

        /// <summary>
        /// The action enum picks which Args class argsJson is deserialized into and which
        /// IExportCommands method runs against the given batch. That method's return value is then
        /// serialized with DispatchJsonOptions as the reply string.
        /// </summary>
        public static string DispatchToCore(Core.Export.IExportCommands commands, ExportAction action, ComInterop.Session.IPresentationBatch batch, string argsJson)
        {
            switch (action)
            {
                case ExportAction.ExportSlideToImage:
                {
                    var args = DeserializeArgs<ExportSlideToImageArgs>(argsJson);
                    // A missing SlideIndex becomes 0 through GetValueOrDefault, and a missing
                    // Format becomes "PNG"; OutputPath, Width and Height go through as
                    // deserialized.
                    return System.Text.Json.JsonSerializer.Serialize(commands.ExportSlideToImage(batch, args.SlideIndex.GetValueOrDefault(), args.OutputPath, args.Format ?? "PNG", args.Width, args.Height), DispatchJsonOptions);
                }
                case ExportAction.ExportAllSlidesToImages:
                {
                    var args = DeserializeArgs<ExportAllSlidesToImagesArgs>(argsJson);
                    // Only Format gets a fallback here; OutputDirectory is passed as deserialized,
                    // with no RequireNotEmpty check on this path.
                    return System.Text.Json.JsonSerializer.Serialize(commands.ExportAllSlidesToImages(batch, args.OutputDirectory, args.Format ?? "PNG"), DispatchJsonOptions);
                }
                default:
                    throw new System.ArgumentException($"Unknown Export action: {action}");
            }
        }

        /// <summary>All valid Export action strings.</summary>
        public static readonly string[] ValidActions = new[]
        {
            "export-slide-to-image", "export-all-slides-to-images",
        };

        /// <summary>Typed request parameters for export-slide-to-image.</summary>
        public sealed record ExportSlideToImageRequest(
            int SlideIndex,
            string OutputPath,
            string Format = "PNG",
            int? Width = null,
            int? Height = null);

        /// <summary>Typed request parameters for export-all-slides-to-images.</summary>
        public sealed record ExportAllSlidesToImagesRequest(
            string OutputDirectory,
            string Format = "PNG");

        /// <summary>JSON arguments for export-slide-to-image.</summary>
        public sealed class ExportSlideToImageArgs
        {
            /// <summary>
            /// Nullable, so an absent JSON property stays null and DispatchToCore decides the
            /// fallback.
            /// </summary>
            public int? SlideIndex { get; set; }
            public string OutputPath { get; set; }
            public string Format { get; set; }
            public int? Width { get; set; }
            public int? Height { get; set; }
        }

        /// <summary>JSON arguments for export-all-slides-to-images.</summary>
        public sealed class ExportAllSlidesToImagesArgs
        {
            /// <summary>
            /// Both properties are null after deserialization when the JSON omits them.
            /// </summary>
            public string OutputDirectory { get; set; }
            public string Format { get; set; }
        }

        /// <summary>
        /// One settings class serves every export action, so the parser accepts any combination of
        /// options. Which options an action needs is enforced by RouteCliArgs, not by
        /// Spectre.Console.Cli.
        /// </summary>
        public sealed class CliSettings : Spectre.Console.Cli.CommandSettings
        {
            /// <summary>
            /// Position 0 with angle brackets makes the action a required positional argument, for
            /// example "export-all-slides-to-images".
            /// </summary>
            [Spectre.Console.Cli.CommandArgument(0, "<ACTION>")]
            [System.ComponentModel.Description("The action to perform")]
            public string Action { get; init; } = string.Empty;

            /// <summary>
            /// Accepts the short and long forms; stays an empty string, not null, when not given.
            /// </summary>
            [Spectre.Console.Cli.CommandOption("-s|--session <SESSION>")]
            [System.ComponentModel.Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;
            /// <summary>
            /// Nullable so an omitted option stays null instead of 0.
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--slide-index <SLIDEINDEX>")]
            [System.ComponentModel.Description("1-based index of the slide to export. (required for: export-slide-to-image)")]
            public int? SlideIndex { get; init; }
            [Spectre.Console.Cli.CommandOption("--output-path <OUTPUTPATH>")]
            [System.ComponentModel.Description("Full path for the output image file (e.g. C:\\output\\slide1.png). (required for: export-slide-to-image)")]
            public string? OutputPath { get; init; }
            /// <summary>
            /// Null when --format is omitted; see RouteFromSettings for how that reaches the
            /// request.
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--format <FORMAT>")]
            [System.ComponentModel.Description("PowerPoint filter name for the image format (e.g. \"PNG\", \"JPG\", \"GIF\").     Defaults to \"PNG\".")]
            public string? Format { get; init; }
            [Spectre.Console.Cli.CommandOption("--width <WIDTH>")]
            [System.ComponentModel.Description("Optional output width in pixels; 0 or null uses PowerPoint's default.")]
            public int? Width { get; init; }
            [Spectre.Console.Cli.CommandOption("--height <HEIGHT>")]
            [System.ComponentModel.Description("Optional output height in pixels; 0 or null uses PowerPoint's default.")]
            public int? Height { get; init; }
            [Spectre.Console.Cli.CommandOption("--output-directory <OUTPUTDIRECTORY>")]
            [System.ComponentModel.Description("Directory where slide images will be written. Created if it does not exist.     PowerPoint names the output files Slide1.{ext}, Slide2.{ext}, etc. (required for: export-all-slides-to-images)")]
            public string? OutputDirectory { get; init; }
        }
    }

    public static partial class Image
    {
        /// <summary>
        /// Category and CliCommandName are both "image". Each Command constant below is that prefix
        /// joined to its action string by a dot, the same form RouteCliArgs builds with "image." +
        /// action.
        /// </summary>
        public const string Category = "image";
        public const string McpToolName = "image";
        public const bool RequiresSession = true;
        public const string CliCommandName = "image";
        public const string AddPictureAction = "add-picture";
        public const string SetBrightnessContrastAction = "set-brightness-contrast";
        public const string GetBrightnessContrastAction = "get-brightness-contrast";
        public const string SetRecolorAction = "set-recolor";
        public const string GetRecolorAction = "get-recolor";
        public const string SetCropAction = "set-crop";
        public const string GetCropAction = "get-crop";
        public const string AddPictureCommand = "image.add-picture";
        public const string SetBrightnessContrastCommand = "image.set-brightness-contrast";
        public const string GetBrightnessContrastCommand = "image.get-brightness-contrast";
        public const string SetRecolorCommand = "image.set-recolor";
        public const string GetRecolorCommand = "image.get-recolor";
        public const string SetCropCommand = "image.set-crop";
        public const string GetCropCommand = "image.get-crop";
        public const string Description = "Image commands: embed a picture file into a slide. Operates within an already-open IPresentationBatch, targeting a specific slide by its 1-based index.";
        /// <summary>
        /// Parses an exact, case-sensitive action string. On no match it returns false and still
        /// sets action to AddPicture, since an out parameter must be assigned. Callers must check
        /// the return value and not use action when it is false.
        /// </summary>
        public static bool TryParseAction(string actionString, out ImageAction action)
        {
            switch (actionString)
            {
                case AddPictureAction:
                    return SetAndReturn(out action, ImageAction.AddPicture);
                case SetBrightnessContrastAction:
                    return SetAndReturn(out action, ImageAction.SetBrightnessContrast);
                case GetBrightnessContrastAction:
                    return SetAndReturn(out action, ImageAction.GetBrightnessContrast);
                case SetRecolorAction:
                    return SetAndReturn(out action, ImageAction.SetRecolor);
                case GetRecolorAction:
                    return SetAndReturn(out action, ImageAction.GetRecolor);
                case SetCropAction:
                    return SetAndReturn(out action, ImageAction.SetCrop);
                case GetCropAction:
                    return SetAndReturn(out action, ImageAction.GetCrop);
                default:
                    action = ImageAction.AddPicture;
                    return false;
            }
        }

        /// <summary>
        /// Lets each case assign the out parameter and return true in one expression.
        /// </summary>
        private static bool SetAndReturn<T>(out T action, T value)
        {
            action = value;
            return true;
        }
        /// <summary>
        /// Inverse of TryParseAction for the seven handled values: for each of them,
        /// TryParseAction(ToActionString(a), out x) yields x == a.
        /// </summary>
        public static string ToActionString(ImageAction action)
        {
            return action switch
            {
                ImageAction.AddPicture => AddPictureAction,
                ImageAction.SetBrightnessContrast => SetBrightnessContrastAction,
                ImageAction.GetBrightnessContrast => GetBrightnessContrastAction,
                ImageAction.SetRecolor => SetRecolorAction,
                ImageAction.GetRecolor => GetRecolorAction,
                ImageAction.SetCrop => SetCropAction,
                ImageAction.GetCrop => GetCropAction,
                _ => throw new System.ArgumentException($"Unknown ImageAction: {action}"),
            };
        }
        /// <summary>
        /// Only imagePath is checked; the slide index and the four position and size floats are
        /// forwarded as given, nulls included.
        /// </summary>
        public static string ForwardAddPicture(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, string imagePath, float? left, float? top, float? width, float? height)
        {
            Core.Utilities.ParameterTransforms.RequireNotEmpty(imagePath, "imagePath", "add-picture");
            return forwardToService(AddPictureCommand, sessionId, new { slideIndex, imagePath, left, top, width, height });
        }

        /// <summary>
        /// No checks: brightness and contrast may both be null, and the request then carries them
        /// as null.
        /// </summary>
        public static string ForwardSetBrightnessContrast(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, float? brightness, float? contrast)
        {
            return forwardToService(SetBrightnessContrastCommand, sessionId, new { slideIndex, shapeIndex, brightness, contrast });
        }

        public static string ForwardGetBrightnessContrast(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex)
        {
            return forwardToService(GetBrightnessContrastCommand, sessionId, new { slideIndex, shapeIndex });
        }

        /// <summary>
        /// colorType is the only checked value among the shape actions; the get actions and
        /// set-crop forward slideIndex and shapeIndex unchecked.
        /// </summary>
        public static string ForwardSetRecolor(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, string colorType)
        {
            Core.Utilities.ParameterTransforms.RequireNotEmpty(colorType, "colorType", "set-recolor");
            return forwardToService(SetRecolorCommand, sessionId, new { slideIndex, shapeIndex, colorType });
        }

        public static string ForwardGetRecolor(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex)
        {
            return forwardToService(GetRecolorCommand, sessionId, new { slideIndex, shapeIndex });
        }

        public static string ForwardSetCrop(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, float? cropLeft, float? cropTop, float? cropRight, float? cropBottom)
        {
            return forwardToService(SetCropCommand, sessionId, new { slideIndex, shapeIndex, cropLeft, cropTop, cropRight, cropBottom });
        }

        public static string ForwardGetCrop(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex)
        {
            return forwardToService(GetCropCommand, sessionId, new { slideIndex, shapeIndex });
        }

        /// <summary>
        /// Has one optional parameter for each value any image action uses. Each branch reads only
        /// its own, so crop values passed with SetRecolor are dropped.
        /// </summary>
        public static string RouteAction(ImageAction action, string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex = null, string imagePath = null!, float? left = null, float? top = null, float? width = null, float? height = null, int? shapeIndex = null, float? brightness = null, float? contrast = null, string colorType = null!, float? cropLeft = null, float? cropTop = null, float? cropRight = null, float? cropBottom = null)
        {
            return action switch
            {
                ImageAction.AddPicture => ForwardAddPicture(sessionId, forwardToService, slideIndex, imagePath, left, top, width, height),
                ImageAction.SetBrightnessContrast => ForwardSetBrightnessContrast(sessionId, forwardToService, slideIndex, shapeIndex, brightness, contrast),
                ImageAction.GetBrightnessContrast => ForwardGetBrightnessContrast(sessionId, forwardToService, slideIndex, shapeIndex),
                ImageAction.SetRecolor => ForwardSetRecolor(sessionId, forwardToService, slideIndex, shapeIndex, colorType),
                ImageAction.GetRecolor => ForwardGetRecolor(sessionId, forwardToService, slideIndex, shapeIndex),
                ImageAction.SetCrop => ForwardSetCrop(sessionId, forwardToService, slideIndex, shapeIndex, cropLeft, cropTop, cropRight, cropBottom),
                ImageAction.GetCrop => ForwardGetCrop(sessionId, forwardToService, slideIndex, shapeIndex),
                _ => throw new System.ArgumentException($"Unknown action: {action}"),
            };
        }

        /// <summary>
        /// Follows the same flow as Export.RouteCliArgs: command is "image." plus the raw action,
        /// and any other string throws. Validation runs only for add-picture (imagePath) and
        /// set-recolor (colorType). Example: "get-crop" with slideIndex 2 and shapeIndex 4 returns
        /// ("image.get-crop", { SlideIndex = 2, ShapeIndex = 4 }).
        /// </summary>
        public static (string Command, object Request) RouteCliArgs(string action, int? slideIndex = null, string imagePath = null!, float? left = null, float? top = null, float? width = null, float? height = null, int? shapeIndex = null, float? brightness = null, float? contrast = null, string colorType = null!, float? cropLeft = null, float? cropTop = null, float? cropRight = null, float? cropBottom = null)
        {
            var command = "image." + action;
            switch (action)
            {
                case AddPictureAction:
                    Core.Utilities.ParameterTransforms.RequireNotEmpty(imagePath, "imagePath", "add-picture");
                    return (command, new { SlideIndex = slideIndex, ImagePath = imagePath, Left = left, Top = top, Width = width, Height = height });
                case SetBrightnessContrastAction:
                    return (command, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Brightness = brightness, Contrast = contrast });
                case GetBrightnessContrastAction:
                    return (command, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex });
                case SetRecolorAction:
                    Core.Utilities.ParameterTransforms.RequireNotEmpty(colorType, "colorType", "set-recolor");
                    return (command, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, ColorType = colorType });
                case GetRecolorAction:
                    return (command, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex });
                case SetCropAction:
                    return (command, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, CropLeft = cropLeft, CropTop = cropTop, CropRight = cropRight, CropBottom = cropBottom });
                case GetCropAction:
                    return (command, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex });
                default:
                    throw new System.ArgumentException("Unknown action: " + action);
            }
        }

        /// <summary>
        /// Reads the image options from settings positionally into RouteCliArgs, so the argument
        /// order must match that method's parameter list exactly.
        /// </summary>
        public static (string Command, object Request) RouteFromSettings(string action, CliSettings settings)
        {
            return RouteCliArgs(action, settings.SlideIndex, settings.ImagePath, settings.Left, settings.Top, settings.Width, settings.Height, settings.ShapeIndex, settings.Brightness, settings.Contrast, settings.ColorType, settings.CropLeft, settings.CropTop, settings.CropRight, settings.CropBottom);
        }
    }
}
