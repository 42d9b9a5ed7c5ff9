using Ralvetor.PowerPointMcp.Core.Cli;
using Spectre.Console.Cli;
using System.ComponentModel;
using System.Text.Json;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    /// <summary>
    /// Default settings for TextFrame commands (unified settings class).
    /// </summary>
    public static partial class TextFrame
    {
        /// <summary>
        /// Settings for TextFrame commands.
        /// </summary>
        public sealed partial class CliSettings : CommandSettings, IHasOutputPath
        {
            /// <summary>
            /// The action to perform
            /// </summary>
            [CommandArgument(0, "<ACTION>")]
            [Description("The action to perform")]
            public string Action { get; init; } = string.Empty;
            /// <summary>
            /// Session ID from 'session open' command
            /// </summary>
            [CommandOption("-s|--session <SESSION>")]
            [Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;
            /// <summary>
            /// Text
            /// </summary>
            [CommandOption("--text <TEXT>")]
            [Description("(required for: set-text)")]
            public string? Text { get; init; }
            /// <summary>
            /// FontSize
            /// </summary>
            [CommandOption("--font-size <FONTSIZE>")]
            [Description("(required for: set-font-size)")]
            public float? FontSize { get; init; }
            /// <summary>
            /// Bold
            /// </summary>
            [CommandOption("--bold <BOLD>")]
            [Description("(required for: set-bold)")]
            public bool? Bold { get; init; }
            /// <summary>
            /// R
            /// </summary>
            [CommandOption("--red <RED>")]
            [Description("(required for: set-font-color)")]
            public byte? Red { get; init; }
            /// <summary>
            /// G
            /// </summary>
            [CommandOption("--green <GREEN>")]
            [Description("(required for: set-font-color)")]
            public byte? Green { get; init; }
            /// <summary>
            /// B
            /// </summary>
            [CommandOption("--blue <BLUE>")]
            [Description("(required for: set-font-color)")]
            public byte? Blue { get; init; }
            /// <summary>
            /// Italic
            /// </summary>
            [CommandOption("--italic <ITALIC>")]
            [Description("(required for: set-italic)")]
            public bool? Italic { get; init; }
            /// <summary>
            /// Underline
            /// </summary>
            [CommandOption("--underline <UNDERLINE>")]
            [Description("(required for: set-underline)")]
            public bool? Underline { get; init; }
            /// <summary>
            /// FontName
            /// </summary>
            [CommandOption("--font-name <FONTNAME>")]
            [Description("(required for: set-font-name)")]
            public string? FontName { get; init; }
            /// <summary>
            /// Alignment
            /// </summary>
            [CommandOption("--alignment <ALIGNMENT>")]
            [Description("(required for: set-alignment)")]
            public string? Alignment { get; init; }
            /// <summary>
            /// Enabled
            /// </summary>
            [CommandOption("--enabled <ENABLED>")]
            [Description("(required for: set-bullet)")]
            public bool? Enabled { get; init; }
            /// <summary>
            /// Character
            /// </summary>
            [CommandOption("--character <CHARACTER>")]
            [Description("Character")]
            public string? Character { get; init; }
            /// <summary>
            /// AutoSize
            /// </summary>
            [CommandOption("--auto-size <AUTOSIZE>")]
            [Description("(required for: set-auto-size)")]
            public string? AutoSize { get; init; }
            /// <summary>
            /// Write output to file instead of stdout. For image results, decodes and saves as binary file.
            /// </summary>
            [CommandOption("-o|--output <PATH>")]
            [Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")]
            public string? OutputPath { get; init; }
        }
    }
}
