/*
 * Defines the chart service's action vocabulary and two routes that turn an action into a command
 * name plus an anonymous argument object. On the MCP route, RouteAction dispatches a ChartAction
 * to the matching Forward method, which runs its RequireNotEmpty checks and then hands command
 * name, session ID and arguments to the caller-supplied forwardToService delegate. On the CLI
 * route, RouteFromSettings turns the settings' list strings into lists and calls RouteCliArgs,
 * which builds the command name from Category and the action string and returns it with the
 * arguments instead of sending anything. Both routes repeat the same per-action checks and
 * argument shapes, so a change to one action must be made in both places. All members are static
 * and no state is kept between calls.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Ralvetor.PowerPointMcp.Core.Models;
using Ralvetor.PowerPointMcp.Core.Utilities;
using Spectre.Console.Cli;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    /// <summary>
    /// Chart lifecycle and data operations.
    /// </summary>
    public static partial class Chart
    {
        /// <summary>Entity category for this service.</summary>
        public const string Category = "chart";

        /// <summary>MCP tool name for this service.</summary>
        public const string McpToolName = "chart";

        /// <summary>Whether this service requires a session.</summary>
        public const bool RequiresSession = true;

        /// <summary>CLI command name for this service.</summary>
        public const string CliCommandName = "chart";

        // Action constants
        public const string AddChartAction = "add-chart";
        /// <summary>
        /// Each action string is the spelling of one ChartAction member; TryParseAction and
        /// ToActionString map between the two, and RouteCliArgs switches on these exact values, so
        /// renaming one changes what all three accept.
        /// </summary>
        public const string GetChartDataAction = "get-chart-data";
        public const string AddSeriesAction = "add-series";
        public const string SetChartTitleAction = "set-chart-title";
        public const string GetChartTitleAction = "get-chart-title";
        public const string SetAxisTitleAction = "set-axis-title";
        public const string GetAxisTitleAction = "get-axis-title";
        public const string SetLegendVisibilityAction = "set-legend-visibility";
        public const string GetLegendVisibilityAction = "get-legend-visibility";
        public const string ReplaceChartDataAction = "replace-chart-data";

        // Command constants
        public const string AddChartCommand = "chart.add-chart";
        /// <summary>
        /// Each command string is Category, a dot and the matching action string; RouteCliArgs
        /// rebuilds that same form at run time, so add-chart becomes chart.add-chart on both the
        /// MCP and CLI routes, and the two must stay in step.
        /// </summary>
        public const string GetChartDataCommand = "chart.get-chart-data";
        public const string AddSeriesCommand = "chart.add-series";
        public const string SetChartTitleCommand = "chart.set-chart-title";
        public const string GetChartTitleCommand = "chart.get-chart-title";
        public const string SetAxisTitleCommand = "chart.set-axis-title";
        public const string GetAxisTitleCommand = "chart.get-axis-title";
        public const string SetLegendVisibilityCommand = "chart.set-legend-visibility";
        public const string GetLegendVisibilityCommand = "chart.get-legend-visibility";
        public const string ReplaceChartDataCommand = "chart.replace-chart-data";

        /// <summary>Tool description.</summary>
        public const string Description = "Chart lifecycle and data operations.";

        /// <summary>
        /// Matches the whole string exactly and case-sensitively against the ten action constants;
        /// "Add-Chart", "add-chart " with a trailing space, or null all fall to the discard arm and
        /// return false with action left at its default.
        /// </summary>
        public static bool TryParseAction(string actionString, out ChartAction action)
        {
            // Assigned up front because the discard arm returns false without touching action, and
            // an out parameter has to be assigned on every path.
            action = default;
            return actionString switch
            {
                AddChartAction => SetAndReturn(out action, ChartAction.AddChart),
                GetChartDataAction => SetAndReturn(out action, ChartAction.GetChartData),
                AddSeriesAction => SetAndReturn(out action, ChartAction.AddSeries),
                SetChartTitleAction => SetAndReturn(out action, ChartAction.SetChartTitle),
                GetChartTitleAction => SetAndReturn(out action, ChartAction.GetChartTitle),
                SetAxisTitleAction => SetAndReturn(out action, ChartAction.SetAxisTitle),
                GetAxisTitleAction => SetAndReturn(out action, ChartAction.GetAxisTitle),
                SetLegendVisibilityAction => SetAndReturn(out action, ChartAction.SetLegendVisibility),
                GetLegendVisibilityAction => SetAndReturn(out action, ChartAction.GetLegendVisibility),
                ReplaceChartDataAction => SetAndReturn(out action, ChartAction.ReplaceChartData),
                _ => false
            };
        }

        /// <summary>
        /// Lets a switch expression arm both assign the out value and evaluate to true in one
        /// expression, which is what each matching arm of TryParseAction needs.
        /// </summary>
        private static bool SetAndReturn<T>(out T action, T value) { action = value; return true; }

        /// <summary>
        /// Inverse of TryParseAction for the ten named members; any other value, such as an integer
        /// cast to ChartAction, throws ArgumentException instead of returning a string.
        /// </summary>
        public static string ToActionString(ChartAction action) => action switch
        {
            ChartAction.AddChart => AddChartAction,
            ChartAction.GetChartData => GetChartDataAction,
            ChartAction.AddSeries => AddSeriesAction,
            ChartAction.SetChartTitle => SetChartTitleAction,
            ChartAction.GetChartTitle => GetChartTitleAction,
            ChartAction.SetAxisTitle => SetAxisTitleAction,
            ChartAction.GetAxisTitle => GetAxisTitleAction,
            ChartAction.SetLegendVisibility => SetLegendVisibilityAction,
            ChartAction.GetLegendVisibility => GetLegendVisibilityAction,
            ChartAction.ReplaceChartData => ReplaceChartDataAction,
            _ => throw new System.ArgumentException($"Unknown ChartAction: {action}")
        };


        /// <summary>
        /// Add a chart to a slide
        /// </summary>
        public static string ForwardAddChart(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            string chartType,
            float? left,
            float? top,
            float? width,
            float? height,
            IReadOnlyList<string> categories,
            string seriesName,
            IReadOnlyList<double> values)
        {
            // The checks run before forwardToService is called, so the service call only happens
            // once they pass. Only the two strings are checked; slide index, position, size and
            // both lists go through as given, null included.
            ParameterTransforms.RequireNotEmpty(chartType, nameof(chartType), AddChartAction);
            ParameterTransforms.RequireNotEmpty(seriesName, nameof(seriesName), AddChartAction);
            // The anonymous object's property names are taken from the variable names, so renaming
            // a parameter changes the key the service receives. The delegate takes the command
            // name first and the session ID second.
            return forwardToService(AddChartCommand, sessionId, new { slideIndex, chartType, left, top, width, height, categories, seriesName, values });
        }

        /// <summary>
        /// Get chart data from a chart
        /// </summary>
        public static string ForwardGetChartData(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            // A read with no checks: null slide or shape indexes are forwarded as they are.
            return forwardToService(GetChartDataCommand, sessionId, new { slideIndex, shapeIndex });
        }

        /// <summary>
        /// Add a data series to an existing chart
        /// </summary>
        public static string ForwardAddSeries(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string seriesName,
            IReadOnlyList<double> values)
        {
            // Only the series name is checked; values may be null or empty and is sent exactly as
            // given.
            ParameterTransforms.RequireNotEmpty(seriesName, nameof(seriesName), AddSeriesAction);
            return forwardToService(AddSeriesCommand, sessionId, new { slideIndex, shapeIndex, seriesName, values });
        }

        /// <summary>
        /// Set the chart title
        /// </summary>
        public static string ForwardSetChartTitle(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string title)
        {
            // RouteCliArgs repeats this same title check for set-chart-title, so changing the rule
            // here means changing it there as well.
            ParameterTransforms.RequireNotEmpty(title, nameof(title), SetChartTitleAction);
            return forwardToService(SetChartTitleCommand, sessionId, new { slideIndex, shapeIndex, title });
        }

        /// <summary>
        /// Get the chart title
        /// </summary>
        public static string ForwardGetChartTitle(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetChartTitleCommand, sessionId, new { slideIndex, shapeIndex });
        }

        /// <summary>
        /// Set an axis title
        /// </summary>
        public static string ForwardSetAxisTitle(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string axisType,
            string title)
        {
            // axisType is checked before title, so when both are empty it is the axisType check
            // that runs first.
            ParameterTransforms.RequireNotEmpty(axisType, nameof(axisType), SetAxisTitleAction);
            ParameterTransforms.RequireNotEmpty(title, nameof(title), SetAxisTitleAction);
            return forwardToService(SetAxisTitleCommand, sessionId, new { slideIndex, shapeIndex, axisType, title });
        }

        /// <summary>
        /// Get an axis title
        /// </summary>
        public static string ForwardGetAxisTitle(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            string axisType)
        {
            // Unlike the other reads, this one checks a string argument: axisType must be
            // non-empty, matching the check on the CLI route.
            ParameterTransforms.RequireNotEmpty(axisType, nameof(axisType), GetAxisTitleAction);
            return forwardToService(GetAxisTitleCommand, sessionId, new { slideIndex, shapeIndex, axisType });
        }

        /// <summary>
        /// Set legend visibility
        /// </summary>
        public static string ForwardSetLegendVisibility(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            bool? visible)
        {
            // visible is a nullable bool and isn't checked, so an omitted value is forwarded as
            // null rather than being turned into false.
            return forwardToService(SetLegendVisibilityCommand, sessionId, new { slideIndex, shapeIndex, visible });
        }

        /// <summary>
        /// Get legend visibility
        /// </summary>
        public static string ForwardGetLegendVisibility(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex)
        {
            return forwardToService(GetLegendVisibilityCommand, sessionId, new { slideIndex, shapeIndex });
        }

        /// <summary>
        /// Replace all chart data
        /// </summary>
        public static string ForwardReplaceChartData(
            string sessionId,
            System.Func<string, string, object, string> forwardToService,
            int? slideIndex,
            int? shapeIndex,
            IReadOnlyList<string> categories,
            IReadOnlyList<string> seriesNames,
            IReadOnlyList<double> seriesValues)
        {
            // None of the three lists is checked or compared in length here; they are forwarded as
            // given, including null.
            return forwardToService(ReplaceChartDataCommand, sessionId, new { slideIndex, shapeIndex, categories, seriesNames, seriesValues });
        }

        /// <summary>
        /// Route MCP action to chart service.
        /// </summary>
        public static string RouteAction(ChartAction action, string sessionId, System.Func<string, string, object, string> forwardToService,
            int? slideIndex = null, string? chartType = null, float? left = null, float? top = null, float? width = null, float? height = null, IReadOnlyList<string>? categories = null, string? seriesName = null, IReadOnlyList<double>? values = null, int? shapeIndex = null, string? title = null, string? axisType = null, bool? visible = null, IReadOnlyList<string>? seriesNames = null, IReadOnlyList<double>? seriesValues = null) => action switch
        {
            ChartAction.AddChart => ForwardAddChart(sessionId, forwardToService, slideIndex, chartType!, left, top, width, height, categories!, seriesName!, values!),
            ChartAction.GetChartData => ForwardGetChartData(sessionId, forwardToService, slideIndex, shapeIndex),
            ChartAction.AddSeries => ForwardAddSeries(sessionId, forwardToService, slideIndex, shapeIndex, seriesName!, values!),
            ChartAction.SetChartTitle => ForwardSetChartTitle(sessionId, forwardToService, slideIndex, shapeIndex, title!),
            ChartAction.GetChartTitle => ForwardGetChartTitle(sessionId, forwardToService, slideIndex, shapeIndex),
            ChartAction.SetAxisTitle => ForwardSetAxisTitle(sessionId, forwardToService, slideIndex, shapeIndex, axisType!, title!),
            ChartAction.GetAxisTitle => ForwardGetAxisTitle(sessionId, forwardToService, slideIndex, shapeIndex, axisType!),
            ChartAction.SetLegendVisibility => ForwardSetLegendVisibility(sessionId, forwardToService, slideIndex, shapeIndex, visible),
            ChartAction.GetLegendVisibility => ForwardGetLegendVisibility(sessionId, forwardToService, slideIndex, shapeIndex),
            ChartAction.ReplaceChartData => ForwardReplaceChartData(sessionId, forwardToService, slideIndex, shapeIndex, categories!, seriesNames!, seriesValues!),
            _ => throw new System.ArgumentException($"Unknown action: {action}")
        };


        /// <summary>
        /// Route CLI action to command name and args dict.
        /// </summary>
        public static (string commandName, object args) RouteCliArgs(string action,
            // Method parameters as nullable
            int? slideIndex = null,
            string? chartType = null,
            float? left = null,
            float? top = null,
            float? width = null,
            float? height = null,
            IReadOnlyList<string>? categories = null,
            string? seriesName = null,
            IReadOnlyList<double>? values = null,
            int? shapeIndex = null,
            string? title = null,
            string? axisType = null,
            bool? visible = null,
            IReadOnlyList<string>? seriesNames = null,
            IReadOnlyList<double>? seriesValues = null)
        {
            // Built from the raw action string before the switch; for "get-axis-title" this gives
            // "chart.get-axis-title", equal to GetAxisTitleCommand. An unrecognised action still
            // reaches the default arm and throws, so its built name is never returned.
            var commandName = $"{Category}.{action}";
            // Matches the same constants and applies the same per-action checks as the Forward
            // methods, but returns the pair to the caller instead of calling a service.
            switch (action)
            {
                case AddChartAction:
                    // The ! operator only silences nullable warnings at compile time; a null
                    // chartType or seriesName reaches RequireNotEmpty unchanged.
                    ParameterTransforms.RequireNotEmpty(chartType!, nameof(chartType), AddChartAction);
                    ParameterTransforms.RequireNotEmpty(seriesName!, nameof(seriesName), AddChartAction);
                    // The argument object in each case has the same properties as the matching
                    // Forward method's, so the service sees the same keys from the CLI and MCP
                    // routes.
                    return (commandName, new { slideIndex, chartType, left, top, width, height, categories, seriesName, values });
                case GetChartDataAction:
                    return (commandName, new { slideIndex, shapeIndex });
                case AddSeriesAction:
                    ParameterTransforms.RequireNotEmpty(seriesName!, nameof(seriesName), AddSeriesAction);
                    return (commandName, new { slideIndex, shapeIndex, seriesName, values });
                case SetChartTitleAction:
                    ParameterTransforms.RequireNotEmpty(title!, nameof(title), SetChartTitleAction);
                    return (commandName, new { slideIndex, shapeIndex, title });
                case GetChartTitleAction:
                    return (commandName, new { slideIndex, shapeIndex });
                case SetAxisTitleAction:
                    ParameterTransforms.RequireNotEmpty(axisType!, nameof(axisType), SetAxisTitleAction);
                    ParameterTransforms.RequireNotEmpty(title!, nameof(title), SetAxisTitleAction);
                    return (commandName, new { slideIndex, shapeIndex, axisType, title });
                case GetAxisTitleAction:
                    // Same axisType check as ForwardGetAxisTitle, keeping this read's requirement
                    // identical on both routes.
                    ParameterTransforms.RequireNotEmpty(axisType!, nameof(axisType), GetAxisTitleAction);
                    return (commandName, new { slideIndex, shapeIndex, axisType });
                case SetLegendVisibilityAction:
                    // visible may be null here, for example when the CLI option was left out, and
                    // is passed on without a default.
                    return (commandName, new { slideIndex, shapeIndex, visible });
                case GetLegendVisibilityAction:
                    return (commandName, new { slideIndex, shapeIndex });
                case ReplaceChartDataAction:
                    // The three lists arrive already converted by RouteFromSettings, or null when
                    // their option string was empty or whitespace, and are returned as they are.
                    return (commandName, new { slideIndex, shapeIndex, categories, seriesNames, seriesValues });
                default:
                    // Reached for any string that isn't exactly one of the ten action constants,
                    // including case variants and null.
                    throw new System.ArgumentException($"Unknown action: {action}");
            }
        }


        /// <summary>
        /// Route CLI action using settings object.
        /// </summary>
        public static (string commandName, object args) RouteFromSettings(string action, CliSettings settings)
            => RouteCliArgs(action, slideIndex: settings.SlideIndex, chartType: settings.ChartType, left: settings.Left, top: settings.Top, width: settings.Width, height: settings.Height, categories: !string.IsNullOrWhiteSpace(settings.Categories) ? ServiceRegistry.DeserializeList<System.Collections.Generic.IReadOnlyList<string>>(settings.Categories) : null, seriesName: settings.SeriesName, values: !string.IsNullOrWhiteSpace(settings.Values) ? ServiceRegistry.DeserializeList<System.Collections.Generic.IReadOnlyList<double>>(settings.Values) : null, shapeIndex: settings.ShapeIndex, title: settings.Title, axisType: settings.AxisType, visible: settings.Visible, seriesNames: !string.IsNullOrWhiteSpace(settings.SeriesNames) ? ServiceRegistry.DeserializeList<System.Collections.Generic.IReadOnlyList<string>>(settings.SeriesNames) : null, seriesValues: !string.IsNullOrWhiteSpace(settings.SeriesValues) ? ServiceRegistry.DeserializeList<System.Collections.Generic.IReadOnlyList<double>>(settings.SeriesValues) : null);
    }
}
