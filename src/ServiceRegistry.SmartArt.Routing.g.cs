using System;
using System.Text.Json;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    /// <summary>
    /// Transforms for SmartArt actions.
    /// </summary>
    public static partial class SmartArt
    {
        public static string ForwardAddChildNode(string sessionId, Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? parentNodeIndex, string text)
        {
            global::Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(text, "text", AddChildNodeAction);
            return forwardToService(AddChildNodeCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, ParentNodeIndex = parentNodeIndex, Text = text });
        }

        public static string ForwardSetNodeText(string sessionId, Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? nodeIndex, string text)
        {
            global::Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(text, "text", SetNodeTextAction);
            return forwardToService(SetNodeTextCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, NodeIndex = nodeIndex, Text = text });
        }

        public static string ForwardGetNodeText(string sessionId, Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? nodeIndex)
        {
            return forwardToService(GetNodeTextCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, NodeIndex = nodeIndex });
        }

        public static string ForwardDeleteNode(string sessionId, Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? nodeIndex)
        {
            return forwardToService(DeleteNodeCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, NodeIndex = nodeIndex });
        }

        public static string ForwardGetNodeCount(string sessionId, Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex)
        {
            return forwardToService(GetNodeCountCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex });
        }

        public static string RouteAction(
            SmartArtAction action,
            string sessionId,
            Func<string, string, object, string> forwardToService,
            // All parameters from switch cases (superset)
            int? slideIndex = null,
            string? layoutName = null,
            float? left = null,
            float? top = null,
            float? width = null,
            float? height = null,
            int? shapeIndex = null,
            string? text = null,
            int? parentNodeIndex = null,
            int? nodeIndex = null)
        {
            return action switch
            {
                SmartArtAction.AddSmartArt => ForwardAddSmartArt(sessionId, forwardToService, slideIndex, layoutName, left, top, width, height),
                SmartArtAction.AddNode => ForwardAddNode(sessionId, forwardToService, slideIndex, shapeIndex, text),
                SmartArtAction.AddChildNode => ForwardAddChildNode(sessionId, forwardToService, slideIndex, shapeIndex, parentNodeIndex, text),
                SmartArtAction.SetNodeText => ForwardSetNodeText(sessionId, forwardToService, slideIndex, shapeIndex, nodeIndex, text),
                SmartArtAction.GetNodeText => ForwardGetNodeText(sessionId, forwardToService, slideIndex, shapeIndex, nodeIndex),
                SmartArtAction.DeleteNode => ForwardDeleteNode(sessionId, forwardToService, slideIndex, shapeIndex, nodeIndex),
                SmartArtAction.GetNodeCount => ForwardGetNodeCount(sessionId, forwardToService, slideIndex, shapeIndex),
                _ => throw new ArgumentException($"Unknown action: {action}")
            };
        }

        /// <summary>
        /// Routes an action + CLI parameters to the corresponding SmartArt command,
        /// returning the (commandName, args) pair for forwarding to the service.
        /// </summary>
        public static (string CommandName, object Args) RouteCliArgs(
            string action,
            // CLI settings flattened as explicit parameters
            int? slideIndex = null,
            string? layoutName = null,
            float? left = null,
            float? top = null,
            float? width = null,
            float? height = null,
            int? shapeIndex = null,
            string? text = null,
            int? parentNodeIndex = null,
            int? nodeIndex = null)
        {
            string commandName = "smartart." + action;
            switch (action)
            {
                case AddSmartArtAction:
                    global::Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(layoutName, "layoutName", AddSmartArtAction);
                    return (
                        commandName,
                        new { SlideIndex = slideIndex, LayoutName = layoutName, Left = left, Top = top, Width = width, Height = height });
                case AddNodeAction:
                    global::Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(text, "text", AddNodeAction);
                    return (
                        commandName,
                        new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Text = text });
                case AddChildNodeAction:
                    global::Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(text, "text", AddChildNodeAction);
                    return (
                        commandName,
                        new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, ParentNodeIndex = parentNodeIndex, Text = text });
                case SetNodeTextAction:
                    global::Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(text, "text", SetNodeTextAction);
                    return (
                        commandName,
                        new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, NodeIndex = nodeIndex, Text = text });
                case GetNodeTextAction:
                    return (
                        commandName,
                        new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, NodeIndex = nodeIndex });
                case DeleteNodeAction:
                    return (
                        commandName,
                        new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, NodeIndex = nodeIndex });
                case GetNodeCountAction:
                    return (
                        commandName,
                        new { SlideIndex = slideIndex, ShapeIndex = shapeIndex });
                default:
                    throw new ArgumentException("Unknown action: " + action);
            }
        }

        /// <summary>
        /// Routes a CLI action + CliSettings to the corresponding SmartArt command.
        /// </summary>
        public static (string CommandName, object Args) RouteFromSettings(
            string action,
            CliSettings settings)
        {
            return RouteCliArgs(action, settings.SlideIndex, settings.LayoutName, settings.Left, settings.Top, settings.Width, settings.Height, settings.ShapeIndex, settings.Text, settings.ParentNodeIndex, settings.NodeIndex);
        }

        /// <summary>
        /// Dispatches a routed command name + args to the corresponding typed Core command method
        /// and serializes the result.
        /// </summary>
        public static string DispatchToCore(
            global::Ralvetor.PowerPointMcp.Core.SmartArt.ISmartArtCommands commands,
            SmartArtAction action,
            global::Ralvetor.PowerPointMcp.ComInterop.Session.IPresentationBatch batch,
            string argsJson)
        {
            return action switch
            {
        SmartArtAction.AddSmartArt => JsonSerializer.Serialize(
            commands.AddSmartArt(batch, DeserializeArgs<AddSmartArtArgs>(argsJson).SlideIndex.GetValueOrDefault(), DeserializeArgs<AddSmartArtArgs>(argsJson).LayoutName, DeserializeArgs<AddSmartArtArgs>(argsJson).Left.GetValueOrDefault(), DeserializeArgs<AddSmartArtArgs>(argsJson).Top.GetValueOrDefault(), DeserializeArgs<AddSmartArtArgs>(argsJson).Width.GetValueOrDefault(), DeserializeArgs<AddSmartArtArgs>(argsJson).Height.GetValueOrDefault()),
            DispatchJsonOptions),
        SmartArtAction.AddNode => JsonSerializer.Serialize(
            commands.AddNode(batch, DeserializeArgs<AddNodeArgs>(argsJson).SlideIndex.GetValueOrDefault(), DeserializeArgs<AddNodeArgs>(argsJson).ShapeIndex.GetValueOrDefault(), DeserializeArgs<AddNodeArgs>(argsJson).Text),
            DispatchJsonOptions),
        SmartArtAction.AddChildNode => JsonSerializer.Serialize(
            commands.AddChildNode(batch, DeserializeArgs<AddChildNodeArgs>(argsJson).SlideIndex.GetValueOrDefault(), DeserializeArgs<AddChildNodeArgs>(argsJson).ShapeIndex.GetValueOrDefault(), DeserializeArgs<AddChildNodeArgs>(argsJson).ParentNodeIndex.GetValueOrDefault(), DeserializeArgs<AddChildNodeArgs>(argsJson).Text),
            DispatchJsonOptions),
        SmartArtAction.SetNodeText => JsonSerializer.Serialize(
            commands.SetNodeText(batch, DeserializeArgs<SetNodeTextArgs>(argsJson).SlideIndex.GetValueOrDefault(), DeserializeArgs<SetNodeTextArgs>(argsJson).ShapeIndex.GetValueOrDefault(), DeserializeArgs<SetNodeTextArgs>(argsJson).NodeIndex.GetValueOrDefault(), DeserializeArgs<SetNodeTextArgs>(argsJson).Text),
            DispatchJsonOptions),
        SmartArtAction.GetNodeText => JsonSerializer.Serialize(
            commands.GetNodeText(batch, DeserializeArgs<GetNodeTextArgs>(argsJson).SlideIndex.GetValueOrDefault(), DeserializeArgs<GetNodeTextArgs>(argsJson).ShapeIndex.GetValueOrDefault(), DeserializeArgs<GetNodeTextArgs>(argsJson).NodeIndex.GetValueOrDefault()),
            DispatchJsonOptions),
        SmartArtAction.DeleteNode => JsonSerializer.Serialize(
            commands.DeleteNode(batch, DeserializeArgs<DeleteNodeArgs>(argsJson).SlideIndex.GetValueOrDefault(), DeserializeArgs<DeleteNodeArgs>(argsJson).ShapeIndex.GetValueOrDefault(), DeserializeArgs<DeleteNodeArgs>(argsJson).NodeIndex.GetValueOrDefault()),
            DispatchJsonOptions),
        SmartArtAction.GetNodeCount => JsonSerializer.Serialize(
            commands.GetNodeCount(batch, DeserializeArgs<GetNodeCountArgs>(argsJson).SlideIndex.GetValueOrDefault(), DeserializeArgs<GetNodeCountArgs>(argsJson).ShapeIndex.GetValueOrDefault()),
            DispatchJsonOptions),
                _ => throw new ArgumentException($"Unknown SmartArt action: {action}")
            };
        }

        /// <summary>All valid actions for this group.</summary>
        public static readonly string[] ValidActions = 
        [
            AddSmartArtAction,
            AddNodeAction,
            AddChildNodeAction,
            SetNodeTextAction,
            GetNodeTextAction,
            DeleteNodeAction,
            GetNodeCountAction,
        ];
        public sealed record AddSmartArtRequest
        {
            public int SlideIndex { get; init; }
            public string LayoutName { get; init; }
            public float Left { get; init; }
            public float Top { get; init; }
            public float Width { get; init; }
            public float Height { get; init; }

            public AddSmartArtRequest(int SlideIndex, string LayoutName, float Left, float Top, float Width, float Height)
            {
                this.SlideIndex = SlideIndex;
                this.LayoutName = LayoutName;
                this.Left = Left;
                this.Top = Top;
                this.Width = Width;
                this.Height = Height;
            }

            public void Deconstruct(out int SlideIndex, out string LayoutName, out float Left, out float Top, out float Width, out float Height)
            {
                SlideIndex = this.SlideIndex;
                LayoutName = this.LayoutName;
                Left = this.Left;
                Top = this.Top;
                Width = this.Width;
                Height = this.Height;
            }
        }

        public sealed record AddNodeRequest
        {
            public int SlideIndex { get; init; }
            public int ShapeIndex { get; init; }
            public string Text { get; init; }

            public AddNodeRequest(int SlideIndex, int ShapeIndex, string Text)
            {
                this.SlideIndex = SlideIndex;
                this.ShapeIndex = ShapeIndex;
                this.Text = Text;
            }

            public void Deconstruct(out int SlideIndex, out int ShapeIndex, out string Text)
            {
                SlideIndex = this.SlideIndex;
                ShapeIndex = this.ShapeIndex;
                Text = this.Text;
            }
        }

        public sealed record AddChildNodeRequest
        {
            public int SlideIndex { get; init; }
            public int ShapeIndex { get; init; }
            public int ParentNodeIndex { get; init; }
            public string Text { get; init; }

            public AddChildNodeRequest(int SlideIndex, int ShapeIndex, int ParentNodeIndex, string Text)
            {
                this.SlideIndex = SlideIndex;
                this.ShapeIndex = ShapeIndex;
                this.ParentNodeIndex = ParentNodeIndex;
                this.Text = Text;
            }

            public void Deconstruct(out int SlideIndex, out int ShapeIndex, out int ParentNodeIndex, out string Text)
            {
                SlideIndex = this.SlideIndex;
                ShapeIndex = this.ShapeIndex;
                ParentNodeIndex = this.ParentNodeIndex;
                Text = this.Text;
            }
        }

        public sealed record SetNodeTextRequest
        {
            public int SlideIndex { get; init; }
            public int ShapeIndex { get; init; }
            public int NodeIndex { get; init; }
            public string Text { get; init; }

            public SetNodeTextRequest(int SlideIndex, int ShapeIndex, int NodeIndex, string Text)
            {
                this.SlideIndex = SlideIndex;
                this.ShapeIndex = ShapeIndex;
                this.NodeIndex = NodeIndex;
                this.Text = Text;
            }
        }
    }
}
