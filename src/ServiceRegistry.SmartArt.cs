using System;

namespace Ralvetor.PowerPointMcp.Generated;
/// <summary>
/// Generated service dispatch registry.
/// Contains Request types, Args classes, and CliSettings classes for each operation.
/// </summary>
public static partial class ServiceRegistry
{
    #region SmartArt Service

    /// <summary>
    /// Service registry for smartart operations.
    /// </summary>
    public static partial class SmartArt
    {
        /// <summary>Category name for SmartArt commands.</summary>
        public const string Category = "smartart";

        /// <summary>MCP tool name for SmartArt commands.</summary>
        public const string McpToolName = "smartart";

        /// <summary>Whether SmartArt commands require an active session.</summary>
        public const bool RequiresSession = true;

        /// <summary>CLI command name for SmartArt commands.</summary>
        public const string CliCommandName = "smartart";

        /// <summary>
        /// Action constant: add-smart-art
        /// </summary>
        public const string AddSmartArtAction = "add-smart-art";

        /// <summary>
        /// Action constant: add-node
        /// </summary>
        public const string AddNodeAction = "add-node";

        /// <summary>
        /// Action constant: add-child-node
        /// </summary>
        public const string AddChildNodeAction = "add-child-node";

        /// <summary>
        /// Action constant: set-node-text
        /// </summary>
        public const string SetNodeTextAction = "set-node-text";

        /// <summary>
        /// Action constant: get-node-text
        /// </summary>
        public const string GetNodeTextAction = "get-node-text";

        /// <summary>
        /// Action constant: delete-node
        /// </summary>
        public const string DeleteNodeAction = "delete-node";

        /// <summary>
        /// Action constant: get-node-count
        /// </summary>
        public const string GetNodeCountAction = "get-node-count";

        /// <summary>CommandDispatcher key for Add smart art.</summary>
        public const string AddSmartArtCommand = "smartart.add-smart-art";

        /// <summary>CommandDispatcher key for Add node.</summary>
        public const string AddNodeCommand = "smartart.add-node";

        /// <summary>CommandDispatcher key for Add child node.</summary>
        public const string AddChildNodeCommand = "smartart.add-child-node";

        /// <summary>CommandDispatcher key for Set node text.</summary>
        public const string SetNodeTextCommand = "smartart.set-node-text";

        /// <summary>CommandDispatcher key for Get node text.</summary>
        public const string GetNodeTextCommand = "smartart.get-node-text";

        /// <summary>CommandDispatcher key for Delete node.</summary>
        public const string DeleteNodeCommand = "smartart.delete-node";

        /// <summary>CommandDispatcher key for Get node count.</summary>
        public const string GetNodeCountCommand = "smartart.get-node-count";

        /// <summary>
        /// Description of the smartart tool and its capabilities.
        /// </summary>
        public const string Description =
            "SmartArt commands: add a SmartArt diagram to a slide from PowerPoint's built-in " +
            "layout gallery, and add/read/update/delete/count the diagram's nodes. Operates " +
            "within an already-open , targeting a specific slide and shape by 1-based index.";

        /// <summary>
        /// Try to parse an action string to a SmartArtAction.
        /// </summary>
        /// <param name="actionString">The action string to parse (kebab-case)</param>
        /// <param name="action">The parsed action if successful</param>
        /// <returns>True if parsing succeeded</returns>
        public static bool TryParseAction(string actionString, out SmartArtAction action)
        {
            // The out parameter must be assigned on every path, so it starts as AddSmartArt; when
            // parsing fails the method returns false and callers must ignore this placeholder
            // rather than treat it as a parsed action.
            action = SmartArtAction.AddSmartArt;
            // Matching is exact and case-sensitive against the kebab-case constants, so "Add-Node"
            // or "add_node" returns false; a null input also falls through to the discard arm and
            // returns false instead of throwing.
            return actionString switch
            {
                AddSmartArtAction => SetAndReturn(out action, SmartArtAction.AddSmartArt),
                AddNodeAction => SetAndReturn(out action, SmartArtAction.AddNode),
                AddChildNodeAction => SetAndReturn(out action, SmartArtAction.AddChildNode),
                SetNodeTextAction => SetAndReturn(out action, SmartArtAction.SetNodeText),
                GetNodeTextAction => SetAndReturn(out action, SmartArtAction.GetNodeText),
                DeleteNodeAction => SetAndReturn(out action, SmartArtAction.DeleteNode),
                GetNodeCountAction => SetAndReturn(out action, SmartArtAction.GetNodeCount),
                _ => false
            };
        }

        /// <summary>
        /// Lets each switch arm assign the out value and yield true in a single expression, which a
        /// switch expression cannot otherwise do.
        /// </summary>
        private static bool SetAndReturn<T>(out T action, T value)
        {
            action = value;
            return true;
        }

        /// <summary>
        /// Convert a SmartArtAction to its string representation.
        /// </summary>
        /// <param name="action">The action to convert</param>
        /// <returns>The action as a kebab-case string</returns>
        public static string ToActionString(SmartArtAction action) => action switch
        {
            SmartArtAction.AddSmartArt => AddSmartArtAction,
            SmartArtAction.AddNode => AddNodeAction,
            SmartArtAction.AddChildNode => AddChildNodeAction,
            SmartArtAction.SetNodeText => SetNodeTextAction,
            SmartArtAction.GetNodeText => GetNodeTextAction,
            SmartArtAction.DeleteNode => DeleteNodeAction,
            SmartArtAction.GetNodeCount => GetNodeCountAction,
            _ => throw new ArgumentException($"Unknown SmartArtAction: {action}")
        };

        /// <summary>
        /// Forwards the add-smart-art action to its service implementation.
        /// </summary>
        public static string ForwardAddSmartArt(
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex, string layoutName, float? left, float? top, float? width, float? height)
        {
            // Only the layout name is checked here; a null slide index or null position and size
            // values are passed through unchanged for the service to resolve.
            Core.Utilities.ParameterTransforms.RequireNotEmpty(layoutName, nameof(layoutName), AddSmartArtAction);
            // The anonymous object's property names become the payload keys the service side
            // reads, so renaming one here silently stops that value from arriving.
            var request = new
            {
                SlideIndex = slideIndex,
                LayoutName = layoutName,
                Left = left,
                Top = top,
                Width = width,
                Height = height,
            };
            // The router key, not the kebab-case action, selects the target, so this must stay the
            // "smartart."-prefixed command constant.
            return forwardToService(AddSmartArtCommand, sessionId, request);
        }

        /// <summary>
        /// Forwards the add-node action to its service implementation.
        /// </summary>
        public static string ForwardAddNode(
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex, int? shapeIndex, string text)
        {
            // Empty node text is rejected before forwarding; slideIndex and shapeIndex may still
            // be null and are not validated here.
            Core.Utilities.ParameterTransforms.RequireNotEmpty(text, nameof(text), AddNodeAction);
            var request = new
            {
                SlideIndex = slideIndex,
                ShapeIndex = shapeIndex,
                Text = text,
            };
            // The returned string is whatever the forwarding delegate produces; this method adds
            // no wrapping or error handling around it.
            return forwardToService(AddNodeCommand, sessionId, request);
        }

    }

    #endregion
}
