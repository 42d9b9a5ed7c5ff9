using System;
using System.ComponentModel;
using Spectre.Console.Cli;
using System.Text.Json.Serialization.Metadata;
using System.Text.Json;

namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Registry for all MCP Server tools.
/// </summary>
public static partial class ServiceRegistry
{
    /// <summary>CLI command category for layout.</summary>
    public static partial class Layout
    {
        /// <summary>
        /// CLI settings for layout command.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1034:Nested types should not be visible", Justification = "Generated CLI settings type")]
        public sealed class CliSettings : CommandSettings, Ralvetor.PowerPointMcp.Core.Cli.IHasOutputPath
        {
            /// <summary>
            /// Session ID from 'session open' command
            /// </summary>
            [CommandOption("-s|--session <SESSION>")]
            [Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;

            /// <summary>
            /// (required for: set-layout, get-layout)
            /// </summary>
            [CommandOption("--slide-index <SLIDEINDEX>")]
            [Description("(required for: set-layout, get-layout)")]
            public int? SlideIndex { get; init; }

            /// <summary>
            /// (required for: set-layout)
            /// </summary>
            [CommandOption("--layout-name <LAYOUTNAME>")]
            [Description("(required for: set-layout)")]
            public string? LayoutName { get; init; }

            /// <summary>
            /// (required for: list-layouts, delete-layout)
            /// </summary>
            [CommandOption("--master-index <MASTERINDEX>")]
            [Description("(required for: list-layouts, delete-layout)")]
            public int? MasterIndex { get; init; }

            /// <summary>
            /// (required for: delete-layout)
            /// </summary>
            [CommandOption("--layout-index <LAYOUTINDEX>")]
            [Description("(required for: delete-layout)")]
            public int? LayoutIndex { get; init; }

            /// <summary>
            /// Write output to file instead of stdout. For image results, decodes and saves as binary file.
            /// </summary>
            [CommandOption("-o|--output <PATH>")]
            [Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")]
            public string? OutputPath { get; init; }

            /// <summary>
            /// The action to perform
            /// </summary>
            [CommandArgument(0, "<ACTION>")]
            [Description("The action to perform")]
            public string Action { get; init; } = string.Empty;
        }
    }
}
