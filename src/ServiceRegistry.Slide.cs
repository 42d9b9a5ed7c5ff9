namespace Ralvetor.PowerPointMcp.Generated;
/// <summary>
/// Generated service dispatch registry.
/// Contains Request types, Args classes, and CliSettings classes for each operation.
/// </summary>
public static partial class ServiceRegistry
{
    #region Slide Service

    /// <summary>
    /// Service registry for slide operations.
    /// </summary>
    public static partial class Slide
    {
        /// <summary>
        /// Request record for Slide.GetGradientBackground operation.
        /// </summary>
        public sealed record GetGradientBackgroundRequest(
            int SlideIndex);

        /// <summary>
        /// Request record for Slide.AddSection operation.
        /// </summary>
        public sealed record AddSectionRequest(
            int SectionIndex,
            string? SectionName = null);

        /// <summary>
        /// Request record for Slide.RenameSection operation.
        /// </summary>
        public sealed record RenameSectionRequest(
            int SectionIndex,
            string SectionName);

        /// <summary>
        /// Request record for Slide.DeleteSection operation.
        /// </summary>
        public sealed record DeleteSectionRequest(
            int SectionIndex,
            bool DeleteSlides = false);

        /// <summary>
        /// Request record for Slide.GetSectionName operation.
        /// </summary>
        public sealed record GetSectionNameRequest(
            int SectionIndex);

        /// <summary>
        /// Args class for Slide.Delete operation.
        /// </summary>
        public sealed class DeleteArgs
        {
            /// <summary>
            /// Nullable so a missing value can be told apart from slide 0; the CLI help lists this
            /// index as required for delete.
            /// </summary>
            public int? SlideIndex { get; set; }

        }

        /// <summary>
        /// Args class for Slide.Duplicate operation.
        /// </summary>
        public sealed class DuplicateArgs
        {
            /// <summary>
            /// Nullable so a caller that omits the index is detectable rather than silently
            /// defaulting to 0.
            /// </summary>
            public int? SlideIndex { get; set; }

        }

        /// <summary>
        /// Args class for Slide.MoveTo operation.
        /// </summary>
        public sealed class MoveToArgs
        {
            /// <summary>
            /// The slide to move; it is paired with ToPosition and both are required for move-to.
            /// </summary>
            public int? SlideIndex { get; set; }

            /// <summary>
            /// The destination position; left null when omitted, even though move-to requires it.
            /// </summary>
            public int? ToPosition { get; set; }

        }

        /// <summary>
        /// Args class for Slide.SetBackgroundColor operation.
        /// </summary>
        public sealed class SetBackgroundColorArgs
        {
            /// <summary>
            /// Background colour targets one slide chosen by this index.
            /// </summary>
            public int? SlideIndex { get; set; }

            /// <summary>
            /// Each channel is a byte, so values outside 0 to 255 cannot be bound; null means the
            /// caller omitted it.
            /// </summary>
            public byte? Red { get; set; }

            public byte? Green { get; set; }

            public byte? Blue { get; set; }

        }

        /// <summary>
        /// Args class for Slide.GetBackgroundColor operation.
        /// </summary>
        public sealed class GetBackgroundColorArgs
        {
            /// <summary>
            /// The only input for reading a slide's background colour.
            /// </summary>
            public int? SlideIndex { get; set; }

        }

        /// <summary>
        /// Args class for Slide.SetGradientBackground operation.
        /// </summary>
        public sealed class SetGradientBackgroundArgs
        {
            /// <summary>
            /// The request record takes a plain int, so a null here has to be resolved before a
            /// request can be built.
            /// </summary>
            public int? SlideIndex { get; set; }

            /// <summary>
            /// The first gradient colour; byte bounds each channel to 0 to 255.
            /// </summary>
            public byte? Red1 { get; set; }

            /// <summary>
            /// Green channel of the first gradient colour.
            /// </summary>
            public byte? Green1 { get; set; }

            /// <summary>
            /// Blue channel of the first gradient colour.
            /// </summary>
            public byte? Blue1 { get; set; }

            /// <summary>
            /// The second gradient colour, paired with Red1 to Blue1 as the other end of the
            /// gradient.
            /// </summary>
            public byte? Red2 { get; set; }

            /// <summary>
            /// Green channel of the second gradient colour.
            /// </summary>
            public byte? Green2 { get; set; }

            /// <summary>
            /// Blue channel of the second gradient colour.
            /// </summary>
            public byte? Blue2 { get; set; }

            /// <summary>
            /// Nullable here, but the request record needs a non-null string, so an omitted style
            /// must be supplied before the request is built.
            /// </summary>
            public string? GradientStyle { get; set; }

            /// <summary>
            /// The request record takes a non-nullable int, so an omitted variant cannot be passed
            /// through as null.
            /// </summary>
            public int? GradientVariant { get; set; }

        }

        /// <summary>
        /// Args class for Slide.GetGradientBackground operation.
        /// </summary>
        public sealed class GetGradientBackgroundArgs
        {
            /// <summary>
            /// Selects the slide whose gradient is read back.
            /// </summary>
            public int? SlideIndex { get; set; }

        }

        /// <summary>
        /// Args class for Slide.AddSection operation.
        /// </summary>
        public sealed class AddSectionArgs
        {
            /// <summary>
            /// The request record makes SectionName optional for add-section, but the index is
            /// still needed.
            /// </summary>
            public int? SectionIndex { get; set; }

            /// <summary>
            /// May stay null for add-section, which matches the record's default of null.
            /// </summary>
            public string? SectionName { get; set; }

        }

        /// <summary>
        /// Args class for Slide.RenameSection operation.
        /// </summary>
        public sealed class RenameSectionArgs
        {
            /// <summary>
            /// Selects the section to rename.
            /// </summary>
            public int? SectionIndex { get; set; }

            /// <summary>
            /// Unlike add-section, the rename request record requires a non-null name.
            /// </summary>
            public string? SectionName { get; set; }

        }

        /// <summary>
        /// Args class for Slide.DeleteSection operation.
        /// </summary>
        public sealed class DeleteSectionArgs
        {
            /// <summary>
            /// Selects the section to remove.
            /// </summary>
            public int? SectionIndex { get; set; }

            /// <summary>
            /// Null means not given; the request record treats a missing value as false, which
            /// keeps the slides.
            /// </summary>
            public bool? DeleteSlides { get; set; }

        }

        /// <summary>
        /// Args class for Slide.GetSectionName operation.
        /// </summary>
        public sealed class GetSectionNameArgs
        {
            /// <summary>
            /// The only input needed to read a section's name.
            /// </summary>
            public int? SectionIndex { get; set; }

        }

        /// <summary>
        /// CLI settings for slide commands.
        /// </summary>
        public sealed class CliSettings : Spectre.Console.Cli.CommandSettings, Ralvetor.PowerPointMcp.Core.Cli.IHasOutputPath
        {
            /// <summary>
            /// The action to perform
            /// </summary>
            [Spectre.Console.Cli.CommandArgument(0, "<ACTION>")]
            [System.ComponentModel.Description("The action to perform")]
            public string Action { get; init; } = string.Empty;

            /// <summary>
            /// Session ID from 'session open' command
            /// </summary>
            [Spectre.Console.Cli.CommandOption("-s|--session <SESSION>")]
            [System.ComponentModel.Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;

            /// <summary>
            /// (required for: delete, duplicate, move-to, set-background-color, get-background-color, set-gradient-background, get-gradient-background)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--slide-index <SLIDEINDEX>")]
            [System.ComponentModel.Description("(required for: delete, duplicate, move-to, set-background-color, get-background-color, set-gradient-background, get-gradient-background)")]
            public int? SlideIndex { get; init; }

            /// <summary>
            /// (required for: move-to)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--to-position <TOPOSITION>")]
            [System.ComponentModel.Description("(required for: move-to)")]
            public int? ToPosition { get; init; }

            /// <summary>
            /// (required for: set-background-color)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--red <RED>")]
            [System.ComponentModel.Description("(required for: set-background-color)")]
            public byte? Red { get; init; }

            /// <summary>
            /// (required for: set-background-color)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--green <GREEN>")]
            [System.ComponentModel.Description("(required for: set-background-color)")]
            public byte? Green { get; init; }

            /// <summary>
            /// (required for: set-background-color)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--blue <BLUE>")]
            [System.ComponentModel.Description("(required for: set-background-color)")]
            public byte? Blue { get; init; }

            /// <summary>
            /// (required for: set-gradient-background)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--red1 <RED1>")]
            [System.ComponentModel.Description("(required for: set-gradient-background)")]
            public byte? Red1 { get; init; }

            /// <summary>
            /// (required for: set-gradient-background)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--green1 <GREEN1>")]
            [System.ComponentModel.Description("(required for: set-gradient-background)")]
            public byte? Green1 { get; init; }

            /// <summary>
            /// (required for: set-gradient-background)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--blue1 <BLUE1>")]
            [System.ComponentModel.Description("(required for: set-gradient-background)")]
            public byte? Blue1 { get; init; }

            /// <summary>
            /// (required for: set-gradient-background)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--red2 <RED2>")]
            [System.ComponentModel.Description("(required for: set-gradient-background)")]
            public byte? Red2 { get; init; }

            /// <summary>
            /// (required for: set-gradient-background)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--green2 <GREEN2>")]
            [System.ComponentModel.Description("(required for: set-gradient-background)")]
            public byte? Green2 { get; init; }

            /// <summary>
            /// (required for: set-gradient-background)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--blue2 <BLUE2>")]
            [System.ComponentModel.Description("(required for: set-gradient-background)")]
            public byte? Blue2 { get; init; }

            /// <summary>
            /// GradientStyle
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--gradient-style <GRADIENTSTYLE>")]
            [System.ComponentModel.Description("GradientStyle")]
            public string? GradientStyle { get; init; }

            /// <summary>
            /// GradientVariant
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--gradient-variant <GRADIENTVARIANT>")]
            [System.ComponentModel.Description("GradientVariant")]
            public int? GradientVariant { get; init; }

            /// <summary>
            /// (required for: add-section, rename-section, delete-section, get-section-name)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--section-index <SECTIONINDEX>")]
            [System.ComponentModel.Description("(required for: add-section, rename-section, delete-section, get-section-name)")]
            public int? SectionIndex { get; init; }

            /// <summary>
            /// (required for: rename-section)
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--section-name <SECTIONNAME>")]
            [System.ComponentModel.Description("(required for: rename-section)")]
            public string? SectionName { get; init; }

            /// <summary>
            /// DeleteSlides
            /// </summary>
            [Spectre.Console.Cli.CommandOption("--delete-slides <DELETESLIDES>")]
            [System.ComponentModel.Description("DeleteSlides")]
            public bool? DeleteSlides { get; init; }

            /// <summary>
            /// Write output to file instead of stdout. For image results, decodes and saves as binary file.
            /// </summary>
            [Spectre.Console.Cli.CommandOption("-o|--output <PATH>")]
            [System.ComponentModel.Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")]
            public string? OutputPath { get; init; }

        }



    }

    #endregion
}
