#pragma warning disable
using Spectre.Console.Cli;
using Ralvetor.PowerPointMcp.Core.Cli;
using Ralvetor.PowerPointMcp.Core.Utilities;
using System.ComponentModel;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    public static partial class SmartArt
    {
        public sealed record GetNodeTextRequest(int SlideIndex, int ShapeIndex, int NodeIndex);

        public sealed record DeleteNodeRequest(int SlideIndex, int ShapeIndex, int NodeIndex);

        public sealed record GetNodeCountRequest(int SlideIndex, int ShapeIndex);

        public sealed class AddSmartArtArgs
        {
            public int? SlideIndex { get; set; }
            public string? LayoutName { get; set; }
            public float? Left { get; set; }
            public float? Top { get; set; }
            public float? Width { get; set; }
            public float? Height { get; set; }
        }

        public sealed class AddNodeArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public string? Text { get; set; }
        }

        public sealed class AddChildNodeArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public int? ParentNodeIndex { get; set; }
            public string? Text { get; set; }
        }

        public sealed class SetNodeTextArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public int? NodeIndex { get; set; }
            public string? Text { get; set; }
        }

        public sealed class GetNodeTextArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public int? NodeIndex { get; set; }
        }

        public sealed class DeleteNodeArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
            public int? NodeIndex { get; set; }
        }

        public sealed class GetNodeCountArgs
        {
            public int? SlideIndex { get; set; }
            public int? ShapeIndex { get; set; }
        }

        public sealed class CliSettings : CommandSettings, IHasOutputPath
        {
            // Flags
            [CommandOption("--slide-index <SLIDEINDEX>")]
            [Description("(required)")]
            public int? SlideIndex { get; init; }
            [CommandOption("--layout-name <LAYOUTNAME>")]
            [Description("(required for: add-smart-art)")]
            public string? LayoutName { get; init; }
            [CommandOption("--left <LEFT>")]
            [Description("(required for: add-smart-art)")]
            public float? Left { get; init; }
            [CommandOption("--top <TOP>")]
            [Description("(required for: add-smart-art)")]
            public float? Top { get; init; }
            [CommandOption("--width <WIDTH>")]
            [Description("(required for: add-smart-art)")]
            public float? Width { get; init; }
            [CommandOption("--height <HEIGHT>")]
            [Description("(required for: add-smart-art)")]
            public float? Height { get; init; }
            [CommandOption("--shape-index <SHAPEINDEX>")]
            [Description("(required for: add-node, add-child-node, set-node-text, get-node-text, delete-node, get-node-count)")]
            public int? ShapeIndex { get; init; }
            [CommandOption("--text <TEXT>")]
            [Description("(required for: add-node, add-child-node, set-node-text)")]
            public string? Text { get; init; }
            [CommandOption("--parent-node-index <PARENTNODEINDEX>")]
            [Description("(required for: add-child-node)")]
            public int? ParentNodeIndex { get; init; }
            [CommandOption("--node-index <NODEINDEX>")]
            [Description("(required for: set-node-text, get-node-text, delete-node)")]
            public int? NodeIndex { get; init; }
            // Global options
            [CommandOption("-o|--output <PATH>")]
            [Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")]
            public string? OutputPath { get; init; }
            // Action argument
            [CommandArgument(0, "<ACTION>")]
            [Description("The action to perform")]
            public string Action { get; init; } = string.Empty;
            [CommandOption("-s|--session <SESSION>")]
            [Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;
        }
    }
}
