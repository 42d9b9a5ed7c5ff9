using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Chart;

/// <summary>
/// The result of a chart command, with the values its getters read.
/// </summary>
public sealed class ChartOperationResult : OperationResult
{
    /// <summary>The slide the chart is on.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The chart shape's index on its slide.</summary>
    public int? ShapeIndex { get; set; }

    /// <summary>The chart type: bar, line or pie.</summary>
    public string? ChartType { get; set; }

    /// <summary>The category labels.</summary>
    public IReadOnlyList<string>? Categories { get; set; }

    /// <summary>The series names, in order.</summary>
    public IReadOnlyList<string>? SeriesNames { get; set; }

    /// <summary>The values of each series, in the order of the names.</summary>
    public IReadOnlyList<IReadOnlyList<double>>? SeriesValues { get; set; }

    /// <summary>The number of series.</summary>
    public int? SeriesCount { get; set; }

    /// <summary>The axis a title belongs to: category or value.</summary>
    public string? AxisType { get; set; }

    /// <summary>The chart or axis title; omitted when none is shown.</summary>
    public string? Title { get; set; }

    /// <summary>Whether the legend is shown.</summary>
    public bool? Visible { get; set; }
}
