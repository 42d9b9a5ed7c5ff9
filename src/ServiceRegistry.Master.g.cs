using System;
using System.Text.Json;
using Spectre.Console.Cli;
using Ralvetor.PowerPointMcp.Core.Master;

namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Service Registry - Master command delegations.
/// </summary>
public static partial class ServiceRegistry
{
    /// <summary>
    /// Master CLI and MCP Server tool.
    ///
    /// Slide master commands: read/edit the title and body placeholder fonts on the
    /// presentation's slide master, and read/edit the slide master's background fill
    /// color. Operates within an already-open &lt;see cref="IPresentationBatch"/&gt;.
    /// Changes here apply to every slide that inherits from the master (i.e. any
    /// slide that does not itself override the property), which is the practical
    /// "edit the master, not each slide" workflow PowerPoint's COM object model supports
    /// safely.
    /// </summary>
    public static partial class Master
    {
        /// <summary>Category name for master operations.</summary>
        public const string Category = "master";

        /// <summary>
        /// MCP Server tool name.
        /// </summary>
        public const string McpToolName = "master";

        /// <summary>Whether operations in this category require a session.</summary>
        public const bool RequiresSession = true;

        /// <summary>CLI command name for master.</summary>
        public const string CliCommandName = "master";

        // ========================================
        // Action Constants (for type-safe routing)
        // ========================================

        /// <summary>Action constant for Master.GetTitleFont.</summary>
        public const string GetTitleFontAction = "get-title-font";

        /// <summary>Action constant for Master.SetTitleFont.</summary>
        public const string SetTitleFontAction = "set-title-font";

        /// <summary>Action constant for Master.GetBodyFont.</summary>
        public const string GetBodyFontAction = "get-body-font";

        /// <summary>Action constant for Master.SetBodyFont.</summary>
        public const string SetBodyFontAction = "set-body-font";

        /// <summary>Action constant for Master.GetBackgroundColor.</summary>
        public const string GetBackgroundColorAction = "get-background-color";

        /// <summary>Action constant for Master.SetBackgroundColor.</summary>
        public const string SetBackgroundColorAction = "set-background-color";

        /// <summary>Action constant for Master.SetGradientBackground.</summary>
        public const string SetGradientBackgroundAction = "set-gradient-background";

        /// <summary>Action constant for Master.GetGradientBackground.</summary>
        public const string GetGradientBackgroundAction = "get-gradient-background";

        /// <summary>Action constant for Master.ListMasters.</summary>
        public const string ListMastersAction = "list-masters";

        /// <summary>Action constant for Master.DeleteMaster.</summary>
        public const string DeleteMasterAction = "delete-master";

        // ========================================
        // Fully-Qualified Command Names (for CLI routing)
        // ========================================

        /// <summary>Fully-qualified command name for Master.GetTitleFont (CLI routing).</summary>
        public const string GetTitleFontCommand = "master.get-title-font";

        /// <summary>Fully-qualified command name for Master.SetTitleFont (CLI routing).</summary>
        public const string SetTitleFontCommand = "master.set-title-font";

        /// <summary>Fully-qualified command name for Master.GetBodyFont (CLI routing).</summary>
        public const string GetBodyFontCommand = "master.get-body-font";

        /// <summary>Fully-qualified command name for Master.SetBodyFont (CLI routing).</summary>
        public const string SetBodyFontCommand = "master.set-body-font";

        /// <summary>Fully-qualified command name for Master.GetBackgroundColor (CLI routing).</summary>
        public const string GetBackgroundColorCommand = "master.get-background-color";

        /// <summary>Fully-qualified command name for Master.SetBackgroundColor (CLI routing).</summary>
        public const string SetBackgroundColorCommand = "master.set-background-color";

        /// <summary>Fully-qualified command name for Master.SetGradientBackground (CLI routing).</summary>
        public const string SetGradientBackgroundCommand = "master.set-gradient-background";

        /// <summary>Fully-qualified command name for Master.GetGradientBackground (CLI routing).</summary>
        public const string GetGradientBackgroundCommand = "master.get-gradient-background";

        /// <summary>Fully-qualified command name for Master.ListMasters (CLI routing).</summary>
        public const string ListMastersCommand = "master.list-masters";

        /// <summary>Fully-qualified command name for Master.DeleteMaster (CLI routing).</summary>
        public const string DeleteMasterCommand = "master.delete-master";

        // ========================================
        // Command Metadata Constants
        // ========================================

        /// <summary>Description for master command category.</summary>
        public const string Description =
            "Slide master commands: read/edit the title and body placeholder fonts on the presentation's slide master, and read/edit the slide master's background fill color. Operates within an already-open . Changes here apply to every slide that inherits from the master (i.e. any slide that does not itself override the property), which is the practical \"edit the master, not each slide\" workflow PowerPoint's COM object model supports safely.";

        /// <summary>Valid actions for master.</summary>
        public static readonly string[] ValidActions = new[] { "get-title-font", "set-title-font", "get-body-font", "set-body-font", "get-background-color", "set-background-color", "set-gradient-background", "get-gradient-background", "list-masters", "delete-master" };

        // ========================================
        // Request Records (for MCP Server forwarding)
        // ========================================

        /// <summary>Request record for master set-title-font.</summary>
        public sealed record SetTitleFontRequest(
            string? FontName = null,
            float? FontSize = null,
            bool? Bold = null,
            byte? Red = null,
            byte? Green = null,
            byte? Blue = null);

        /// <summary>Request record for master set-body-font.</summary>
        public sealed record SetBodyFontRequest(
            string? FontName = null,
            float? FontSize = null,
            bool? Bold = null,
            byte? Red = null,
            byte? Green = null,
            byte? Blue = null);

        // ========================================
        // Action Parsing (for MCP Server forwarding)
        // ========================================

        /// <summary>
        /// Parses an action string to the MasterAction enum.
        /// </summary>
        /// <param name="actionString">The action string to parse (e.g., "get-title-font", "set-title-font").</param>
        /// <param name="action">The parsed action enum value.</param>
        /// <returns>True if parsing succeeded, false otherwise.</returns>
        public static bool TryParseAction(string actionString, out MasterAction action)
        {
            switch (actionString)
            {
                case GetTitleFontAction: return SetAndReturn(out action, MasterAction.GetTitleFont);
                case SetTitleFontAction: return SetAndReturn(out action, MasterAction.SetTitleFont);
                case GetBodyFontAction: return SetAndReturn(out action, MasterAction.GetBodyFont);
                case SetBodyFontAction: return SetAndReturn(out action, MasterAction.SetBodyFont);
                case GetBackgroundColorAction: return SetAndReturn(out action, MasterAction.GetBackgroundColor);
                case SetBackgroundColorAction: return SetAndReturn(out action, MasterAction.SetBackgroundColor);
                case SetGradientBackgroundAction: return SetAndReturn(out action, MasterAction.SetGradientBackground);
                case GetGradientBackgroundAction: return SetAndReturn(out action, MasterAction.GetGradientBackground);
                case ListMastersAction: return SetAndReturn(out action, MasterAction.ListMasters);
                case DeleteMasterAction: return SetAndReturn(out action, MasterAction.DeleteMaster);
                default:
                    action = default;
                    return false;
            }
        }

        private static bool SetAndReturn<T>(out T action, T value)
        {
            action = value;
            return true;
        }

        /// <summary>
        /// Converts a MasterAction enum value to its action string constant.
        /// </summary>
        /// <param name="action">The action enum value.</param>
        /// <returns>The action string constant.</returns>
        public static string ToActionString(MasterAction action)
        {
            switch (action)
            {
                case MasterAction.GetTitleFont: return GetTitleFontAction;
                case MasterAction.SetTitleFont: return SetTitleFontAction;
                case MasterAction.GetBodyFont: return GetBodyFontAction;
                case MasterAction.SetBodyFont: return SetBodyFontAction;
                case MasterAction.GetBackgroundColor: return GetBackgroundColorAction;
                case MasterAction.SetBackgroundColor: return SetBackgroundColorAction;
                case MasterAction.SetGradientBackground: return SetGradientBackgroundAction;
                case MasterAction.GetGradientBackground: return GetGradientBackgroundAction;
                case MasterAction.ListMasters: return ListMastersAction;
                case MasterAction.DeleteMaster: return DeleteMasterAction;
                default:
                    throw new System.ArgumentException($"Unknown MasterAction: {action}");
            }
        }

        // ========================================
        // MCP Server Forwarding Methods
        // ========================================

        /// <summary>
        /// Forwards a get-title-font request to the service.
        /// </summary>
        public static string ForwardGetTitleFont(
            string sessionId,
            Func<string, string, object?, string> forwardToService)
        {
            return forwardToService(GetTitleFontCommand, sessionId, null);
        }

        /// <summary>
        /// Forwards a set-title-font request to the service.
        /// </summary>
        public static string ForwardSetTitleFont(
            string sessionId,
            Func<string, string, object?, string> forwardToService,
            string? fontName = null,
            float? fontSize = null,
            bool? bold = null,
            byte? red = null,
            byte? green = null,
            byte? blue = null)
        {
            return forwardToService(SetTitleFontCommand, sessionId, new { FontName = fontName, FontSize = fontSize, Bold = bold, Red = red, Green = green, Blue = blue });
        }

        /// <summary>
        /// Forwards a get-body-font request to the service.
        /// </summary>
        public static string ForwardGetBodyFont(
            string sessionId,
            Func<string, string, object?, string> forwardToService)
        {
            return forwardToService(GetBodyFontCommand, sessionId, null);
        }

        /// <summary>
        /// Forwards a set-body-font request to the service.
        /// </summary>
        public static string ForwardSetBodyFont(
            string sessionId,
            Func<string, string, object?, string> forwardToService,
            string? fontName = null,
            float? fontSize = null,
            bool? bold = null,
            byte? red = null,
            byte? green = null,
            byte? blue = null)
        {
            return forwardToService(SetBodyFontCommand, sessionId, new { FontName = fontName, FontSize = fontSize, Bold = bold, Red = red, Green = green, Blue = blue });
        }

        /// <summary>
        /// Forwards a get-background-color request to the service.
        /// </summary>
        public static string ForwardGetBackgroundColor(
            string sessionId,
            Func<string, string, object?, string> forwardToService)
        {
            return forwardToService(GetBackgroundColorCommand, sessionId, null);
        }

        /// <summary>
        /// Forwards a set-background-color request to the service.
        /// </summary>
        public static string ForwardSetBackgroundColor(
            string sessionId,
            Func<string, string, object?, string> forwardToService,
            byte? red,
            byte? green,
            byte? blue)
        {
            return forwardToService(SetBackgroundColorCommand, sessionId, new { Red = red, Green = green, Blue = blue });
        }

        /// <summary>
        /// Forwards a set-gradient-background request to the service.
        /// </summary>
        public static string ForwardSetGradientBackground(
            string sessionId,
            Func<string, string, object?, string> forwardToService,
            byte? red1,
            byte? green1,
            byte? blue1,
            byte? red2,
            byte? green2,
            byte? blue2,
            string? gradientStyle = "msoGradientHorizontal",
            int? gradientVariant = 1)
        {
            return forwardToService(SetGradientBackgroundCommand, sessionId, new { Red1 = red1, Green1 = green1, Blue1 = blue1, Red2 = red2, Green2 = green2, Blue2 = blue2, GradientStyle = gradientStyle, GradientVariant = gradientVariant });
        }

        /// <summary>
        /// Forwards a get-gradient-background request to the service.
        /// </summary>
        public static string ForwardGetGradientBackground(
            string sessionId,
            Func<string, string, object?, string> forwardToService)
        {
            return forwardToService(GetGradientBackgroundCommand, sessionId, null);
        }

        /// <summary>
        /// Forwards a list-masters request to the service.
        /// </summary>
        public static string ForwardListMasters(
            string sessionId,
            Func<string, string, object?, string> forwardToService)
        {
            return forwardToService(ListMastersCommand, sessionId, null);
        }

        /// <summary>
        /// Forwards a delete-master request to the service.
        /// </summary>
        public static string ForwardDeleteMaster(
            string sessionId,
            Func<string, string, object?, string> forwardToService,
            int? masterIndex)
        {
            return forwardToService(DeleteMasterCommand, sessionId, new { MasterIndex = masterIndex });
        }

        /// <summary>
        /// Routes a Master action to the appropriate service method.
        /// </summary>
        public static string RouteAction(
            MasterAction action,
            string sessionId,
            Func<string, string, object?, string> forwardToService,
            string? fontName = null,
            float? fontSize = null,
            bool? bold = null,
            byte? red = null,
            byte? green = null,
            byte? blue = null,
            byte? red1 = null,
            byte? green1 = null,
            byte? blue1 = null,
            byte? red2 = null,
            byte? green2 = null,
            byte? blue2 = null,
            string? gradientStyle = "msoGradientHorizontal",
            int? gradientVariant = 1,
            int? masterIndex = null)
        {
            switch (action)
            {
                case MasterAction.GetTitleFont:
                    return ForwardGetTitleFont(sessionId, forwardToService);
                case MasterAction.SetTitleFont:
                    return ForwardSetTitleFont(sessionId, forwardToService, fontName, fontSize, bold, red, green, blue);
                case MasterAction.GetBodyFont:
                    return ForwardGetBodyFont(sessionId, forwardToService);
                case MasterAction.SetBodyFont:
                    return ForwardSetBodyFont(sessionId, forwardToService, fontName, fontSize, bold, red, green, blue);
                case MasterAction.GetBackgroundColor:
                    return ForwardGetBackgroundColor(sessionId, forwardToService);
                case MasterAction.SetBackgroundColor:
                    return ForwardSetBackgroundColor(sessionId, forwardToService, red, green, blue);
                case MasterAction.SetGradientBackground:
                    return ForwardSetGradientBackground(sessionId, forwardToService, red1, green1, blue1, red2, green2, blue2, gradientStyle, gradientVariant);
                case MasterAction.GetGradientBackground:
                    return ForwardGetGradientBackground(sessionId, forwardToService);
                case MasterAction.ListMasters:
                    return ForwardListMasters(sessionId, forwardToService);
                case MasterAction.DeleteMaster:
                    return ForwardDeleteMaster(sessionId, forwardToService, masterIndex);
                default:
                    throw new System.ArgumentException($"Unknown action: {action}");
            }
        }

        /// <summary>
        /// Routes a Master action string to generate the fully-qualified command name and request.
        /// </summary>
        public static (string CommandName, object? Request) RouteCliArgs(
            string action,
            string? fontName = null,
            float? fontSize = null,
            bool? bold = null,
            byte? red = null,
            byte? green = null,
            byte? blue = null,
            byte? red1 = null,
            byte? green1 = null,
            byte? blue1 = null,
            byte? red2 = null,
            byte? green2 = null,
            byte? blue2 = null,
            string? gradientStyle = "msoGradientHorizontal",
            int? gradientVariant = 1,
            int? masterIndex = null)
        {
            var commandName = $"master.{action}";
            switch (action)
            {
                case GetTitleFontAction:
                    return (commandName, null);
                case SetTitleFontAction:
                    return (commandName, new { FontName = fontName, FontSize = fontSize, Bold = bold, Red = red, Green = green, Blue = blue });
                case GetBodyFontAction:
                    return (commandName, null);
                case SetBodyFontAction:
                    return (commandName, new { FontName = fontName, FontSize = fontSize, Bold = bold, Red = red, Green = green, Blue = blue });
                case GetBackgroundColorAction:
                    return (commandName, null);
                case SetBackgroundColorAction:
                    return (commandName, new { Red = red, Green = green, Blue = blue });
                case SetGradientBackgroundAction:
                    return (commandName, new { Red1 = red1, Green1 = green1, Blue1 = blue1, Red2 = red2, Green2 = green2, Blue2 = blue2, GradientStyle = gradientStyle, GradientVariant = gradientVariant });
                case GetGradientBackgroundAction:
                    return (commandName, null);
                case ListMastersAction:
                    return (commandName, null);
                case DeleteMasterAction:
                    return (commandName, new { MasterIndex = masterIndex });
                default:
                    throw new System.ArgumentException($"Unknown action: {action}");
            }
        }

        /// <summary>
        /// Routes a Master action string to generate the fully-qualified command name and request from CLI settings.
        /// </summary>
        public static (string CommandName, object? Request) RouteFromSettings(
            string action,
            CliSettings settings)
        {
            return RouteCliArgs(action,
                fontName: settings.FontName,
                fontSize: settings.FontSize,
                bold: settings.Bold,
                red: settings.Red,
                green: settings.Green,
                blue: settings.Blue,
                red1: settings.Red1,
                green1: settings.Green1,
                blue1: settings.Blue1,
                red2: settings.Red2,
                green2: settings.Green2,
                blue2: settings.Blue2,
                gradientStyle: settings.GradientStyle,
                gradientVariant: settings.GradientVariant,
                masterIndex: settings.MasterIndex);
        }

        /// <summary>
        /// Dispatches a routed Master action directly to <see cref="IMasterCommands"/>.
        /// </summary>
        /// <param name="commands">Slide master command service.</param>
        /// <param name="action">The action to dispatch.</param>
        /// <param name="batch">Active batch (session already validated).</param>
        /// <param name="argsJson">
        /// JSON object of action arguments,
        /// or <see langword="null"/> for actions with no parameters.
        /// </param>
        /// <returns>Serialized <see cref="MasterOperationResult"/> JSON string.</returns>
        public static string DispatchToCore(
            IMasterCommands commands,
            MasterAction action,
            Ralvetor.PowerPointMcp.ComInterop.Session.IPresentationBatch batch,
            string? argsJson)
        {
            switch (action)
            {
                case MasterAction.GetTitleFont:
                    return JsonSerializer.Serialize(
                        commands.GetTitleFont(batch),
                        ServiceRegistry.DispatchJsonOptions);
                case MasterAction.SetTitleFont:
                    {
                        var args = DeserializeArgs<SetTitleFontArgs>(argsJson);
                        return JsonSerializer.Serialize(
                            commands.SetTitleFont(batch, args.FontName, args.FontSize, args.Bold, args.Red, args.Green, args.Blue),
                            ServiceRegistry.DispatchJsonOptions);
                    }
                case MasterAction.GetBodyFont:
                    return JsonSerializer.Serialize(
                        commands.GetBodyFont(batch),
                        ServiceRegistry.DispatchJsonOptions);
                case MasterAction.SetBodyFont:
                    {
                        var args = DeserializeArgs<SetBodyFontArgs>(argsJson);
                        return JsonSerializer.Serialize(
                            commands.SetBodyFont(batch, args.FontName, args.FontSize, args.Bold, args.Red, args.Green, args.Blue),
                            ServiceRegistry.DispatchJsonOptions);
                    }
                case MasterAction.GetBackgroundColor:
                    return JsonSerializer.Serialize(
                        commands.GetBackgroundColor(batch),
                        ServiceRegistry.DispatchJsonOptions);
                case MasterAction.SetBackgroundColor:
                    {
                        var args = DeserializeArgs<SetBackgroundColorArgs>(argsJson);
                        return JsonSerializer.Serialize(
                            commands.SetBackgroundColor(batch, args.Red ?? 0, args.Green ?? 0, args.Blue ?? 0),
                            ServiceRegistry.DispatchJsonOptions);
                    }
                case MasterAction.SetGradientBackground:
                    {
                        var args = DeserializeArgs<SetGradientBackgroundArgs>(argsJson);
                        return JsonSerializer.Serialize(
                            commands.SetGradientBackground(batch, args.Red1 ?? 0, args.Green1 ?? 0, args.Blue1 ?? 0, args.Red2 ?? 0, args.Green2 ?? 0, args.Blue2 ?? 0, args.GradientStyle ?? "msoGradientHorizontal", args.GradientVariant ?? 1),
                            ServiceRegistry.DispatchJsonOptions);
                    }
                case MasterAction.GetGradientBackground:
                    return JsonSerializer.Serialize(
                        commands.GetGradientBackground(batch),
                        ServiceRegistry.DispatchJsonOptions);
                case MasterAction.ListMasters:
                    return JsonSerializer.Serialize(
                        commands.ListMasters(batch),
                        ServiceRegistry.DispatchJsonOptions);
                case MasterAction.DeleteMaster:
                    {
                        var args = DeserializeArgs<DeleteMasterArgs>(argsJson);
                        return JsonSerializer.Serialize(
                            commands.DeleteMaster(batch, args.MasterIndex ?? 0),
                            ServiceRegistry.DispatchJsonOptions);
                    }
                default:
                    throw new ArgumentException($"Unknown Master action: {action}");
            }
        }
    }
}
