/*
 * Holds the data shapes for master-slide actions: positional request records with fixed types,
 * per-action argument classes whose properties are all nullable, and one flat Spectre.Console.Cli
 * settings class shared by every master action. The CLI binds an action name plus whichever
 * options were given into CliSettings. The nullable argument classes let an omitted value stay
 * null rather than turning into 0 or false. Nothing here checks that an action's required options
 * are present.
 */
namespace Ralvetor.PowerPointMcp.Generated;

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using Spectre.Console.Cli;
using Ralvetor.PowerPointMcp.Core.Cli;

public static partial class ServiceRegistry
{
    public static partial class Master
    {
        /// <summary>
        /// Each channel is a byte, so only 0 through 255 fit.
        /// </summary>
        public sealed record SetBackgroundColorRequest(byte Red, byte Green, byte Blue);

        /// <summary>
        /// The two RGB triples, suffixed 1 and 2, describe the two gradient colors. A caller that
        /// passes only the six channels gets GradientStyle "msoGradientHorizontal" and
        /// GradientVariant 1 from the defaults.
        /// </summary>
        public sealed record SetGradientBackgroundRequest(byte Red1, byte Green1, byte Blue1, byte Red2, byte Green2, byte Blue2, string GradientStyle = "msoGradientHorizontal", int GradientVariant = 1);

        public sealed record DeleteMasterRequest(int MasterIndex);

        /// <summary>
        /// Every property is nullable, so a font change can name only what it alters, such as a
        /// size alone, and the rest stays null.
        /// </summary>
        public sealed class SetTitleFontArgs
        {
            public string? FontName { get; set; }
            public float? FontSize { get; set; }
            public bool? Bold { get; set; }
            public byte? Red { get; set; }
            public byte? Green { get; set; }
            public byte? Blue { get; set; }
        }

        public sealed class SetBodyFontArgs
        {
            public string? FontName { get; set; }
            public float? FontSize { get; set; }
            public bool? Bold { get; set; }
            public byte? Red { get; set; }
            public byte? Green { get; set; }
            public byte? Blue { get; set; }
        }

        public sealed class SetBackgroundColorArgs
        {
            public byte? Red { get; set; }
            public byte? Green { get; set; }
            public byte? Blue { get; set; }
        }

        /// <summary>
        /// Unlike SetGradientBackgroundRequest, GradientStyle and GradientVariant carry no defaults
        /// here and stay null when omitted.
        /// </summary>
        public sealed class SetGradientBackgroundArgs
        {
            public byte? Red1 { get; set; }
            public byte? Green1 { get; set; }
            public byte? Blue1 { get; set; }
            public byte? Red2 { get; set; }
            public byte? Green2 { get; set; }
            public byte? Blue2 { get; set; }
            public string? GradientStyle { get; set; }
            public int? GradientVariant { get; set; }
        }

        public sealed class DeleteMasterArgs
        {
            /// <summary>
            /// Nullable so an absent index stays null instead of becoming 0.
            /// </summary>
            public int? MasterIndex { get; set; }
        }

        /// <summary>
        /// One settings class serves every master action, so the options of all actions sit
        /// together and each action reads only the ones it uses. OutputPath satisfies
        /// IHasOutputPath.
        /// </summary>
        public sealed class CliSettings : CommandSettings, IHasOutputPath
        {
            /// <summary>
            /// Angle brackets make the action a required positional argument at index 0.
            /// </summary>
            [CommandArgument(0, "<ACTION>")] [Description("The action to perform")] public string Action { get; init; } = string.Empty;
            [CommandOption("-s|--session <SESSION>")] [Description("Session ID from 'session open' command")] public string SessionId { get; init; } = string.Empty;
            [CommandOption("--font-name <FONTNAME>")] [Description("FontName")] public string? FontName { get; init; }
            [CommandOption("--font-size <FONTSIZE>")] [Description("FontSize")] public float? FontSize { get; init; }
            [CommandOption("--bold <BOLD>")] [Description("Bold")] public bool? Bold { get; init; }
            /// <summary>
            /// The description marks red, green and blue as required for set-background-color, but
            /// binding leaves any unsupplied one null. This class does not enforce their presence.
            /// </summary>
            [CommandOption("--red <RED>")] [Description("(required for: set-background-color)")] public byte? Red { get; init; }
            [CommandOption("--green <GREEN>")] [Description("(required for: set-background-color)")] public byte? Green { get; init; }
            [CommandOption("--blue <BLUE>")] [Description("(required for: set-background-color)")] public byte? Blue { get; init; }
            /// <summary>
            /// The six numbered channels mirror SetGradientBackgroundRequest, with suffix 1 and 2
            /// for the two colors.
            /// </summary>
            [CommandOption("--red1 <RED1>")] [Description("(required for: set-gradient-background)")] public byte? Red1 { get; init; }
            [CommandOption("--green1 <GREEN1>")] [Description("(required for: set-gradient-background)")] public byte? Green1 { get; init; }
            [CommandOption("--blue1 <BLUE1>")] [Description("(required for: set-gradient-background)")] public byte? Blue1 { get; init; }
            [CommandOption("--red2 <RED2>")] [Description("(required for: set-gradient-background)")] public byte? Red2 { get; init; }
            [CommandOption("--green2 <GREEN2>")] [Description("(required for: set-gradient-background)")] public byte? Green2 { get; init; }
            [CommandOption("--blue2 <BLUE2>")] [Description("(required for: set-gradient-background)")] public byte? Blue2 { get; init; }
            [CommandOption("--gradient-style <GRADIENTSTYLE>")] [Description("GradientStyle")] public string? GradientStyle { get; init; }
            [CommandOption("--gradient-variant <GRADIENTVARIANT>")] [Description("GradientVariant")] public int? GradientVariant { get; init; }
            [CommandOption("--master-index <MASTERINDEX>")] [Description("(required for: delete-master)")] public int? MasterIndex { get; init; }
            [CommandOption("-o|--output <PATH>")] [Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")] public string? OutputPath { get; init; }
        }
    }
}
