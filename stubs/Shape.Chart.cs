// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// A chart: its type, title, legend, two axes and its series (no worksheet behind it).
/// </summary>
public class Chart
{
    /// <summary>xlPie, the chart type that has no axes.</summary>
    public const int Pie = 5;

    /// <summary>The chart type (XlChartType).</summary>
    public int ChartType { get; set; }

    /// <summary>Whether the chart shows its title.</summary>
    public bool HasTitle { get; set; }

    /// <summary>The chart's title.</summary>
    public ChartTitle ChartTitle { get; set; } = new();

    /// <summary>Whether the chart shows its legend.</summary>
    public bool HasLegend { get; set; } = true;

    /// <summary>The category axis (xlCategory).</summary>
    public Axis CategoryAxis { get; set; } = new();

    /// <summary>The value axis (xlValue).</summary>
    public Axis ValueAxis { get; set; } = new();

    /// <summary>The series, kept for the saved file; the object model reaches them by SeriesCollection().</summary>
    public SeriesCollection SeriesList { get; set; } = new();

    /// <summary>The chart's series.</summary>
    public SeriesCollection SeriesCollection()
    {
        foreach (var series in SeriesList.Items)
            series.Owner = SeriesList;
        return SeriesList;
    }

    /// <summary>An axis by its type (xlCategory 1, xlValue 2).</summary>
    public Axis Axes(int Type)
    {
        if (ChartType == Pie)
            throw new InvalidOperationException("A pie chart has no axes.");
        return Type switch
        {
            1 => CategoryAxis,
            2 => ValueAxis,
            _ => throw new ArgumentOutOfRangeException(nameof(Type), $"The chart has no axis of type {Type}."),
        };
    }
}

/// <summary>
/// A chart's title.
/// </summary>
public class ChartTitle
{
    /// <summary>The title's text.</summary>
    public string Text { get; set; } = "";
}

/// <summary>
/// A chart axis.
/// </summary>
public class Axis
{
    /// <summary>Whether the axis shows its title.</summary>
    public bool HasTitle { get; set; }

    /// <summary>The axis title.</summary>
    public AxisTitle AxisTitle { get; set; } = new();
}

/// <summary>
/// An axis title.
/// </summary>
public class AxisTitle
{
    /// <summary>The title's text.</summary>
    public string Text { get; set; } = "";
}

/// <summary>
/// A chart's series.
/// </summary>
public class SeriesCollection : ComCollection<Series>
{
    /// <summary>Adds an empty series at the end.</summary>
    public Series NewSeries()
    {
        var series = new Series { Name = $"Series{Count + 1}", Owner = this };
        Items.Add(series);
        return series;
    }
}

/// <summary>
/// A data series: its name, values and category labels.
/// </summary>
public class Series
{
    /// <summary>The series name.</summary>
    public string Name { get; set; } = "";

    /// <summary>The values, one per category.</summary>
    public double[] Values { get; set; } = [];

    /// <summary>The category labels.</summary>
    public string[] XValues { get; set; } = [];

    [JsonIgnore]
    internal SeriesCollection? Owner { get; set; }

    /// <summary>Removes the series from its chart.</summary>
    public void Delete() => Owner!.Items.Remove(this);
}

public partial class Shape
{
    /// <summary>The shape's chart, for chart shapes.</summary>
    public Chart? Chart { get; set; }

    /// <summary>Whether the shape holds a chart (MsoTriState).</summary>
    [JsonIgnore]
    public int HasChart => Chart != null ? -1 : 0;
}

public partial class Shapes
{
    /// <summary>msoChart.</summary>
    public const int MsoChart = 3;

    /// <summary>Adds a chart of a type (XlChartType), with no series yet; Style -1 is the type's default.</summary>
    public Shape AddChart2(int Style, int Type, float Left, float Top, float Width, float Height) =>
        Add(new Shape { Type = MsoChart, Left = Left, Top = Top, Width = Width, Height = Height, Chart = new Chart { ChartType = Type } }, "Chart");
}
