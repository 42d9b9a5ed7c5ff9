using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using Ralvetor.PowerPointMcp.Core.Cli;
using Ralvetor.PowerPointMcp.Core.Models;
using Ralvetor.PowerPointMcp.Core.Utilities;
using Spectre.Console.Cli;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    /// <summary>
    /// Animation MCP tool and CLI for animation effects, triggers, and timing.
    /// </summary>
    public static partial class Animation
    {
        /// <summary>
        /// Add an animation effect to a shape on a slide
        /// </summary>
        public sealed class AddEffectArgs
        {
            /// <summary>1-based slide index (required)</summary>
            public int? SlideIndex { get; set; }
            /// <summary>1-based shape index on the slide (required)</summary>
            public int? ShapeIndex { get; set; }
            /// <summary>Effect name (e.g. "fade", "wipe", "fly-in")</summary>
            public string? EffectName { get; set; }
            /// <summary>True for an exit effect (false = entrance)</summary>
            public bool? IsExit { get; set; }
            /// <summary>When to play: "on-click" (default), "after-previous", "with-previous"</summary>
            public string? Trigger { get; set; }
        }

        /// <summary>
        /// Get the animation effect count for a slide
        /// </summary>
        public sealed class GetEffectCountArgs
        {
            /// <summary>1-based slide index (required)</summary>
            public int? SlideIndex { get; set; }
        }

        /// <summary>
        /// Delete an animation effect from a slide
        /// </summary>
        public sealed class DeleteEffectArgs
        {
            /// <summary>1-based slide index (required)</summary>
            public int? SlideIndex { get; set; }
            /// <summary>1-based effect index on the slide (required)</summary>
            public int? EffectIndex { get; set; }
        }

        /// <summary>
        /// Get the slide transition effect metadata for a slide
        /// </summary>
        public sealed class GetTransitionArgs
        {
            /// <summary>1-based slide index (required)</summary>
            public int? SlideIndex { get; set; }
        }

        /// <summary>
        /// Set the slide transition effect for a slide
        /// </summary>
        public sealed class SetTransitionArgs
        {
            /// <summary>1-based slide index (required)</summary>
            public int? SlideIndex { get; set; }
            /// <summary>Transition name (e.g. "fade", "wipe", "none")</summary>
            public string? TransitionName { get; set; }
            /// <summary>Transition duration in seconds (optional)</summary>
            public float? DurationSeconds { get; set; }
            /// <summary>Whether a click advances this slide (optional)</summary>
            public bool? AdvanceOnClick { get; set; }
            /// <summary>Whether the slide auto-advances after AdvanceTimeSeconds (optional)</summary>
            public bool? AdvanceOnTime { get; set; }
            /// <summary>Seconds before auto-advance fires (optional, used with AdvanceOnTime)</summary>
            public float? AdvanceTimeSeconds { get; set; }
        }

        /// <summary>
        /// Set the slide transition effect for a slide.
        /// </summary>
        public sealed partial record SetTransitionRequest
        {
            private float? advanceTimeSeconds = AdvanceTimeSeconds;

            /// <summary>Seconds before auto-advance fires.</summary>
            public float? AdvanceTimeSeconds
            {
                // Reads and writes the field advanceTimeSeconds directly, so there is no default,
                // range check or conversion here; a null value passes through unchanged.
                get => advanceTimeSeconds;
                // Init-only, so AdvanceTimeSeconds can be set only in an object initializer or
                // with-expression, and never after the request is built.
                init => advanceTimeSeconds = value;
            }
        }

        /// <summary>CLI command settings for this service.</summary>
        public sealed class CliSettings : CommandSettings, IHasOutputPath
        {
            /// <summary>The action to perform</summary>
            [CommandArgument(0, "<ACTION>")]
            [Description("The action to perform")]
            public string Action { get; init; } = string.Empty;

            /// <summary>Session ID from 'session open' command</summary>
            [CommandOption("-s|--session <SESSION>")]
            [Description("Session ID from 'session open' command")]
            public string SessionId { get; init; } = string.Empty;

    /// <summary>(required)</summary>
    [CommandOption("--slide-index <SLIDEINDEX>")]
    [Description("(required)")]
    public int? SlideIndex { get; init; }

    /// <summary>(required for: add-effect)</summary>
    [CommandOption("--shape-index <SHAPEINDEX>")]
    [Description("(required for: add-effect)")]
    public int? ShapeIndex { get; init; }

    /// <summary>(required for: add-effect)</summary>
    [CommandOption("--effect-name <EFFECTNAME>")]
    [Description("(required for: add-effect)")]
    public string? EffectName { get; init; }

    /// <summary>When true, the effect is applied as the shape leaving the slide (exit) rather than the     default entrance/emphasis behavior.</summary>
    [CommandOption("--is-exit <ISEXIT>")]
    [Description("When true, the effect is applied as the shape leaving the slide (exit) rather than the     default entrance/emphasis behavior.")]
    public bool? IsExit { get; init; }

    /// <summary>When the effect starts: "on-click" (default), "with-previous", or     "after-previous".</summary>
    [CommandOption("--trigger <TRIGGER>")]
    [Description("When the effect starts: \"on-click\" (default), \"with-previous\", or     \"after-previous\".")]
    public string? Trigger { get; init; }

    /// <summary>(required for: delete-effect)</summary>
    [CommandOption("--effect-index <EFFECTINDEX>")]
    [Description("(required for: delete-effect)")]
    public int? EffectIndex { get; init; }

    /// <summary>(required for: set-transition)</summary>
    [CommandOption("--transition-name <TRANSITIONNAME>")]
    [Description("(required for: set-transition)")]
    public string? TransitionName { get; init; }

    /// <summary>Write output to file instead of stdout. For image results, decodes and saves as binary file.</summary>
    [CommandOption("-o|--output <PATH>")]
    [Description("Write output to file instead of stdout. For image results, decodes and saves as binary file.")]
    public string? OutputPath { get; init; }

            /// <summary>DurationSeconds</summary>
            [CommandOption("--duration-seconds <DURATIONSECONDS>")]
            [Description("DurationSeconds")]
            public float? DurationSeconds { get; init; }
            /// <summary>AdvanceOnClick</summary>
            [CommandOption("--advance-on-click <ADVANCEONCLICK>")]
            [Description("AdvanceOnClick")]
            public bool? AdvanceOnClick { get; init; }
            /// <summary>AdvanceOnTime</summary>
            [CommandOption("--advance-on-time <ADVANCEONTIME>")]
            [Description("AdvanceOnTime")]
            public bool? AdvanceOnTime { get; init; }
            /// <summary>AdvanceTimeSeconds</summary>
            [CommandOption("--advance-time-seconds <ADVANCETIMESECONDS>")]
            [Description("AdvanceTimeSeconds")]
            public float? AdvanceTimeSeconds { get; init; }
        }
    }
}
