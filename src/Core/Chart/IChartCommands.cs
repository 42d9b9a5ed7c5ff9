using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Chart;

/// <summary>
/// Commands on charts in an open presentation; indexes are 1-based.
/// </summary>
public interface IChartCommands
{
    /// <summary>Adds a chart with one named series.</summary>
    ChartOperationResult AddChart(IPresentationBatch batch, int slideIndex, string chartType, float left, float top, float width, float height, IReadOnlyList<string> categories, string seriesName, IReadOnlyList<double> values);

    /// <summary>Reads a chart's categories, series names and values.</summary>
    ChartOperationResult GetChartData(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Adds a series to a chart.</summary>
    ChartOperationResult AddSeries(IPresentationBatch batch, int slideIndex, int shapeIndex, string seriesName, IReadOnlyList<double> values);

    /// <summary>Sets a chart's title.</summary>
    ChartOperationResult SetChartTitle(IPresentationBatch batch, int slideIndex, int shapeIndex, string title);

    /// <summary>Reads a chart's title.</summary>
    ChartOperationResult GetChartTitle(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Sets the title of one axis.</summary>
    ChartOperationResult SetAxisTitle(IPresentationBatch batch, int slideIndex, int shapeIndex, string axisType, string title);

    /// <summary>Reads the title of one axis.</summary>
    ChartOperationResult GetAxisTitle(IPresentationBatch batch, int slideIndex, int shapeIndex, string axisType);

    /// <summary>Shows or hides a chart's legend.</summary>
    ChartOperationResult SetLegendVisibility(IPresentationBatch batch, int slideIndex, int shapeIndex, bool visible);

    /// <summary>Reads whether a chart's legend is shown.</summary>
    ChartOperationResult GetLegendVisibility(IPresentationBatch batch, int slideIndex, int shapeIndex);

    /// <summary>Replaces a chart's categories and series; the values run one series after another.</summary>
    ChartOperationResult ReplaceChartData(IPresentationBatch batch, int slideIndex, int shapeIndex, IReadOnlyList<string> categories, IReadOnlyList<string> seriesNames, IReadOnlyList<double> seriesValues);
}
