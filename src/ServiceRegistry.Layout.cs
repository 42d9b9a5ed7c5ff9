/*
 * Maps the layout tool's four actions between their text names, the LayoutAction enum, and the
 * calls that carry them out. TryParseAction turns an action string into the enum, and RouteAction
 * or RouteCliArgs then packs the parameters that action uses into an anonymous object under a
 * "layout.<action>" command name. DispatchToCore takes JSON arguments, deserializes them into the
 * matching Args class, and calls ILayoutCommands against the open IPresentationBatch. It returns
 * the result serialized with DispatchJsonOptions. The action strings appear both as constants and
 * as literals in ValidActions and RouteCliArgs, so renaming an action means changing every copy.
 */
using System.Buffers;
using System.Text.Json;
using System.Text.Json.Serialization;
using Ralvetor.PowerPointMcp.Core.Utilities;
using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    public static partial class Layout
    {
        public const string Category = "layout";
        public const string McpToolName = "layout";
        /// <summary>
        /// True because every layout action runs against an open session, matching the sessionId
        /// each Forward method takes.
        /// </summary>
        public const bool RequiresSession = true;
        public const string CliCommandName = "layout";
        public const string SetLayoutAction = "set-layout";
        public const string GetLayoutAction = "get-layout";
        public const string ListLayoutsAction = "list-layouts";
        public const string DeleteLayoutAction = "delete-layout";
        /// <summary>
        /// Each command name is the category, a dot, and the action string; RouteCliArgs builds the
        /// same form by concatenation, e.g. "layout." + "get-layout" equals GetLayoutCommand.
        /// </summary>
        public const string SetLayoutCommand = "layout.set-layout";
        public const string GetLayoutCommand = "layout.get-layout";
        public const string ListLayoutsCommand = "layout.list-layouts";
        public const string DeleteLayoutCommand = "layout.delete-layout";

        public const string Description = "Slide layout commands: apply/read a slide's built-in layout. Operates within an already-open IPresentationBatch, targeting a specific slide by its 1-based index.";


        /// <summary>
        /// Same four strings as the action constants, written out as literals.
        /// </summary>
        public static readonly string[] ValidActions = [
            "set-layout", "get-layout", "list-layouts", "delete-layout"
        ];

        /// <summary>
        /// Matches the action constants case-sensitively, so "Set-Layout" or a null string falls to
        /// the default case, which sets action to the enum's default value and returns false.
        /// </summary>
        public static bool TryParseAction(string actionString, out LayoutAction action)
        {
            switch (actionString)
            {
                case SetLayoutAction:
                    return SetAndReturn(out action, LayoutAction.SetLayout);
                case GetLayoutAction:
                    return SetAndReturn(out action, LayoutAction.GetLayout);
                case ListLayoutsAction:
                    return SetAndReturn(out action, LayoutAction.ListLayouts);
                case DeleteLayoutAction:
                    return SetAndReturn(out action, LayoutAction.DeleteLayout);
                default:
                    action = default;
                    return false;
            }
        }

        /// <summary>
        /// Assigns the out value and reports success in one expression, so each case above is a
        /// single return.
        /// </summary>
        private static bool SetAndReturn<T>(out T action, T value)
        {
            action = value;
            return true;
        }

        /// <summary>
        /// Inverse of TryParseAction for the four named values; any other value, such as an integer
        /// cast to LayoutAction, throws ArgumentException.
        /// </summary>
        public static string ToActionString(LayoutAction action) =>
            action switch
            {
                LayoutAction.SetLayout => SetLayoutAction,
                LayoutAction.GetLayout => GetLayoutAction,
                LayoutAction.ListLayouts => ListLayoutsAction,
                LayoutAction.DeleteLayout => DeleteLayoutAction,
                _ => throw new ArgumentException($"Unknown LayoutAction: {action}"),
            };

        public sealed record SetLayoutRequest(
            int SlideIndex,
            string LayoutName
        );

        public sealed record GetLayoutRequest(
            int SlideIndex
        );

        public sealed record ListLayoutsRequest(
            int MasterIndex
        );

        public sealed record DeleteLayoutRequest(
            int MasterIndex,
            int LayoutIndex
        );

        /// <summary>
        /// Set-layout is the only Forward method that checks its input: layoutName goes through
        /// RequireNotEmpty first, and the payload is built and handed to forwardToService only
        /// after that call returns.
        /// </summary>
        public static string ForwardSetLayout(string sessionId, Func<string, string, object, string> forwardToService, int? slideIndex, string? layoutName)
        {
            Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(layoutName, "layoutName", SetLayoutAction);
            return forwardToService(SetLayoutCommand, sessionId, new { SlideIndex = slideIndex, LayoutName = layoutName });
        }

        /// <summary>
        /// slideIndex is forwarded unchanged, null included; the other Forward methods pass their
        /// indices the same way.
        /// </summary>
        public static string ForwardGetLayout(string sessionId, Func<string, string, object, string> forwardToService, int? slideIndex)
        {
            return forwardToService(GetLayoutCommand, sessionId, new { SlideIndex = slideIndex });
        }

        public static string ForwardListLayouts(string sessionId, Func<string, string, object, string> forwardToService, int? masterIndex)
        {
            return forwardToService(ListLayoutsCommand, sessionId, new { MasterIndex = masterIndex });
        }

        public static string ForwardDeleteLayout(string sessionId, Func<string, string, object, string> forwardToService, int? masterIndex, int? layoutIndex)
        {
            return forwardToService(DeleteLayoutCommand, sessionId, new { MasterIndex = masterIndex, LayoutIndex = layoutIndex });
        }

        /// <summary>
        /// Property names mirror the anonymous payloads built by the Forward and Route methods,
        /// which DispatchToCore deserializes into these classes; LayoutName starts null through the
        /// null-forgiving initializer.
        /// </summary>
        public sealed class SetLayoutArgs
        {
            public int? SlideIndex { get; set; }
            public string LayoutName { get; set; } = null!;
        }

        public sealed class GetLayoutArgs
        {
            public int? SlideIndex { get; set; }
        }

        public sealed class ListLayoutsArgs
        {
            public int? MasterIndex { get; set; }
        }

        public sealed class DeleteLayoutArgs
        {
            public int? MasterIndex { get; set; }
            public int? LayoutIndex { get; set; }
        }

        /// <summary>
        /// Takes every action's parameters as optional arguments but passes on only those the
        /// chosen action uses; GetLayout, for example, ignores layoutName, masterIndex and
        /// layoutIndex.
        /// </summary>
        public static string RouteAction(LayoutAction action, string sessionId, Func<string, string, object, string> forwardToService, int? slideIndex = default, string? layoutName = default, int? masterIndex = default, int? layoutIndex = default)
        {
            return action switch
            {
                LayoutAction.SetLayout => ForwardSetLayout(sessionId, forwardToService, slideIndex, layoutName),
                LayoutAction.GetLayout => ForwardGetLayout(sessionId, forwardToService, slideIndex),
                LayoutAction.ListLayouts => ForwardListLayouts(sessionId, forwardToService, masterIndex),
                LayoutAction.DeleteLayout => ForwardDeleteLayout(sessionId, forwardToService, masterIndex, layoutIndex),
                _ => throw new ArgumentException($"Unknown action: {action}")
            };
        }

        public static (string CommandName, object Args) RouteCliArgs(string action, int? slideIndex = default, string? layoutName = default, int? masterIndex = default, int? layoutIndex = default)
        {
            // Built before the switch, so an unknown action still yields a name like "layout.foo",
            // but it is never returned because the default case throws.
            var commandName = "layout." + action;
            // Compares the raw text against literals, case-sensitively, without going through
            // TryParseAction. The set-layout entry runs RequireNotEmpty inside an immediately
            // invoked lambda, so the check happens while the payload is being built and before the
            // tuple is returned.
            return action switch
            {
                "set-layout" => (commandName, new
                {
                    SlideIndex = slideIndex,
                    LayoutName = ((Func<string>)(() => { Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(layoutName, "layoutName", SetLayoutAction); return layoutName!; }))()
                }),
                "get-layout" => (commandName, new
                {
                    SlideIndex = slideIndex
                }),
                "list-layouts" => (commandName, new
                {
                    MasterIndex = masterIndex
                }),
                "delete-layout" => (commandName, new
                {
                    MasterIndex = masterIndex,
                    LayoutIndex = layoutIndex
                }),
                _ => throw new ArgumentException($"Unknown action: {action}")
            };
        }

        /// <summary>
        /// Reads the slide index, layout name, master index and layout index off the settings and
        /// lets RouteCliArgs decide which of them end up in the payload.
        /// </summary>
        public static (string CommandName, object Args) RouteFromSettings(string action, CliSettings settings)
        {
            return RouteCliArgs(action, settings.SlideIndex, settings.LayoutName, settings.MasterIndex, settings.LayoutIndex);
        }

        /// <summary>
        /// Each case deserializes argsJson into that action's Args class, calls the matching
        /// ILayoutCommands method on the batch, and serializes its result with DispatchJsonOptions.
        /// </summary>
        public static string DispatchToCore(
            Ralvetor.PowerPointMcp.Core.Layout.ILayoutCommands commands,
            LayoutAction action,
            IPresentationBatch batch,
            string argsJson)
        {
            switch (action)
            {
                case LayoutAction.SetLayout:
                {
                    var args = DeserializeArgs<SetLayoutArgs>(argsJson);
                    // GetValueOrDefault turns a missing or null SlideIndex into 0, and the
                    // null-forgiving LayoutName passes a null name straight to SetLayout without a
                    // check here.
                    var result = commands.SetLayout(
                        batch,
                        args.SlideIndex.GetValueOrDefault(),
                        args.LayoutName!);
                    return System.Text.Json.JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case LayoutAction.GetLayout:
                {
                    var args = DeserializeArgs<GetLayoutArgs>(argsJson);
                    var result = commands.GetLayout(
                        batch,
                        args.SlideIndex.GetValueOrDefault());
                    return System.Text.Json.JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case LayoutAction.ListLayouts:
                {
                    var args = DeserializeArgs<ListLayoutsArgs>(argsJson);
                    var result = commands.ListLayouts(
                        batch,
                        args.MasterIndex.GetValueOrDefault());
                    return System.Text.Json.JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case LayoutAction.DeleteLayout:
                {
                    var args = DeserializeArgs<DeleteLayoutArgs>(argsJson);
                    // Both indices default to 0 when absent, so a payload with only MasterIndex
                    // set to 2 calls DeleteLayout(batch, 2, 0).
                    var result = commands.DeleteLayout(
                        batch,
                        args.MasterIndex.GetValueOrDefault(),
                        args.LayoutIndex.GetValueOrDefault());
                    return System.Text.Json.JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                default:
                    // Reached for enum values outside the four cases, the same values
                    // ToActionString rejects.
                    throw new ArgumentException($"Unknown Layout action: {action}");
            }
        }
    }
}
