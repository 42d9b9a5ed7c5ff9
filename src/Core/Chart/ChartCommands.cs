/*
 * Runs chart commands against PowerPoint's chart objects through late-bound dynamic calls, with
 * each body wrapped in Run and returning a ChartOperationResult. Caller names are turned into
 * object model numbers through the ChartTypes and AxisTypes tables with Lookup, and NameOf turns
 * them back into names for the result. Every command on an existing chart goes through GetChart,
 * which rejects shapes without a chart. The commands that rebuild data first remove all series
 * with ClearSeries, then add each new series through NewSeries, which sets its name, category
 * labels and values.
 */
using System.Collections;
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Chart;

/// <summary>
/// Chart commands, through the object model's Shapes.AddChart2 and Chart (SeriesCollection, ChartTitle, Axes, HasLegend).
/// </summary>
public sealed class ChartCommands : IChartCommands
{
    /// <summary>XlChartType names: bar (xlBarClustered), line (xlLine), pie (xlPie).</summary>
    private static readonly IReadOnlyDictionary<string, int> ChartTypes = Names(("bar", 57), ("line", 4), ("pie", 5));

    /// <summary>XlAxisType names: category (xlCategory), value (xlValue).</summary>
    private static readonly IReadOnlyDictionary<string, int> AxisTypes = Names(("category", 1), ("value", 2));

    /// <inheritdoc />
    public ChartOperationResult AddChart(IPresentationBatch batch, int slideIndex, string chartType, float left, float top, float width, float height, IReadOnlyList<string> categories, string seriesName, IReadOnlyList<double> values) => Run(() =>
    {
        // The type is looked up before the chart is created, so a failed lookup adds nothing to
        // the slide.
        int type = Lookup(ChartTypes, chartType, "chart type");
        dynamic shapes = GetSlide(batch, slideIndex).Shapes;
        // AddChart2 returns the new shape, and its Chart starts with sample series; ClearSeries
        // removes them so that only the series built from the arguments remains.
        dynamic chart = shapes.AddChart2(-1, type, left, top, width, height).Chart;
        ClearSeries(chart);
        NewSeries(chart, seriesName, categories, values);
        // ShapeIndex is the shape count after the add, which takes the new chart to be the last
        // shape on the slide. SeriesCount is 1 because the sample series were cleared first.
        return new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapes.Count, ChartType = NameOf(ChartTypes, type), SeriesCount = 1 };
    });

    /// <inheritdoc />
    public ChartOperationResult GetChartData(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
    {
        dynamic chart = GetChart(batch, slideIndex, shapeIndex);
        dynamic seriesCollection = chart.SeriesCollection();
        var names = new List<string>();
        var values = new List<IReadOnlyList<double>>();
        var categories = new List<string>();
        // Series indexes are 1-based in the object model, so the loop runs from 1 up to Count
        // inclusive.
        for (int i = 1; i <= seriesCollection.Count; i++)
        {
            dynamic series = seriesCollection[i];
            names.Add((string)series.Name);
            values.Add(((IEnumerable)series.Values).Cast<object>().Select(Convert.ToDouble).ToList());
            // Category labels are read from the first series only, and the other series are taken
            // to share them. A label that converts to null becomes an empty string.
            if (i == 1)
                categories.AddRange(((IEnumerable)series.XValues).Cast<object>().Select(v => Convert.ToString(v) ?? ""));
        }
        return new ChartOperationResult
        {
            SlideIndex = slideIndex, ShapeIndex = shapeIndex, ChartType = NameOf(ChartTypes, (int)chart.ChartType),
            Categories = categories, SeriesNames = names, SeriesValues = values, SeriesCount = names.Count,
        };
    });

    /// <inheritdoc />
    public ChartOperationResult AddSeries(IPresentationBatch batch, int slideIndex, int shapeIndex, string seriesName, IReadOnlyList<double> values) => Run(() =>
    {
        dynamic chart = GetChart(batch, slideIndex, shapeIndex);
        dynamic seriesCollection = chart.SeriesCollection();
        // The new series reuses the first series' category labels so that it lines up with the
        // existing data. On a chart with no series, it gets no labels.
        List<string> categories = seriesCollection.Count > 0
            ? ((IEnumerable)seriesCollection[1].XValues).Cast<object>().Select(v => Convert.ToString(v) ?? "").ToList()
            : new List<string>();
        NewSeries(chart, seriesName, categories, values);
        // SeriesCount is read from the collection after NewSeries has run.
        return new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, SeriesCount = seriesCollection.Count };
    });

    /// <inheritdoc />
    public ChartOperationResult SetChartTitle(IPresentationBatch batch, int slideIndex, int shapeIndex, string title) => Run(() =>
    {
        dynamic chart = GetChart(batch, slideIndex, shapeIndex);
        // HasTitle is set before the text so that the chart shows the title the next line fills
        // in.
        chart.HasTitle = true;
        chart.ChartTitle.Text = title;
        return new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Title = title };
    });

    /// <inheritdoc />
    public ChartOperationResult GetChartTitle(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
    {
        dynamic chart = GetChart(batch, slideIndex, shapeIndex);
        // When no title is shown, Title stays null and ChartTitle is not read.
        return new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Title = chart.HasTitle ? (string)chart.ChartTitle.Text : null };
    });

    /// <inheritdoc />
    public ChartOperationResult SetAxisTitle(IPresentationBatch batch, int slideIndex, int shapeIndex, string axisType, string title) => Run(() =>
    {
        // The axis name is looked up before the chart is reached, and NameOf turns the number back
        // into the table's name for the result.
        int type = Lookup(AxisTypes, axisType, "axis type");
        dynamic axis = GetChart(batch, slideIndex, shapeIndex).Axes(type);
        axis.HasTitle = true;
        axis.AxisTitle.Text = title;
        return new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, AxisType = NameOf(AxisTypes, type), Title = title };
    });

    /// <inheritdoc />
    public ChartOperationResult GetAxisTitle(IPresentationBatch batch, int slideIndex, int shapeIndex, string axisType) => Run(() =>
    {
        int type = Lookup(AxisTypes, axisType, "axis type");
        dynamic axis = GetChart(batch, slideIndex, shapeIndex).Axes(type);
        // As with the chart title, an axis without a shown title reports null instead of reading
        // AxisTitle.
        return new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, AxisType = NameOf(AxisTypes, type), Title = axis.HasTitle ? (string)axis.AxisTitle.Text : null };
    });

    /// <inheritdoc />
    public ChartOperationResult SetLegendVisibility(IPresentationBatch batch, int slideIndex, int shapeIndex, bool visible) => Run(() =>
    {
        GetChart(batch, slideIndex, shapeIndex).HasLegend = visible;
        return new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Visible = visible };
    });

    /// <inheritdoc />
    public ChartOperationResult GetLegendVisibility(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Visible = (bool)GetChart(batch, slideIndex, shapeIndex).HasLegend });

    /// <inheritdoc />
    public ChartOperationResult ReplaceChartData(IPresentationBatch batch, int slideIndex, int shapeIndex, IReadOnlyList<string> categories, IReadOnlyList<string> seriesNames, IReadOnlyList<double> seriesValues) => Run(() =>
    {
        // Null lists count as empty, so the size check and the loop below work with counts of
        // zero.
        categories ??= [];
        seriesNames ??= [];
        seriesValues ??= [];
        // The flat values must hold one value per series per category. With 2 series and 3
        // categories, 6 values are expected, and 5 fails here before the chart is touched, which
        // leaves the old data in place.
        if (seriesValues.Count != seriesNames.Count * categories.Count)
            throw new ArgumentException($"Expected {seriesNames.Count * categories.Count} series values ({seriesNames.Count} series × {categories.Count} categories), got {seriesValues.Count}.");
        dynamic chart = GetChart(batch, slideIndex, shapeIndex);
        // All old series are removed first, so the chart ends with one series per name; with no
        // names, it ends with none.
        ClearSeries(chart);
        // Series s takes the slice that starts at s × categories.Count. With 3 categories, series
        // 0 gets values 0–2 and series 1 gets values 3–5.
        for (int s = 0; s < seriesNames.Count; s++)
            NewSeries(chart, seriesNames[s], categories, seriesValues.Skip(s * categories.Count).Take(categories.Count).ToList());
        return new ChartOperationResult { SlideIndex = slideIndex, ShapeIndex = shapeIndex, SeriesCount = seriesNames.Count };
    });

    /// <summary>The chart of a shape; a shape without one fails with a message.</summary>
    private static dynamic GetChart(IPresentationBatch batch, int slideIndex, int shapeIndex)
    {
        dynamic shape = GetShape(batch, slideIndex, shapeIndex);
        // HasChart is an int tri-state in the object model, so it is cast and compared with
        // MsoTrue instead of being treated as a bool.
        if ((int)shape.HasChart != MsoTrue)
            throw new InvalidOperationException($"Shape {shapeIndex} on slide {slideIndex} is not a chart.");
        return shape.Chart;
    }

    /// <summary>Deletes every series of a chart (PowerPoint's new charts come with sample data).</summary>
    private static void ClearSeries(dynamic chart)
    {
        dynamic seriesCollection = chart.SeriesCollection();
        // Deleting runs from the last index down because each delete shifts the later series down
        // by one. Counting upward with 3 series would delete the first one and then skip the
        // series that moved into index 1.
        for (int i = seriesCollection.Count; i >= 1; i--)
            seriesCollection[i].Delete();
    }

    /// <summary>Adds a named series with its category labels and values.</summary>
    private static void NewSeries(dynamic chart, string name, IReadOnlyList<string>? categories, IReadOnlyList<double>? values)
    {
        // NewSeries appends an empty series to the chart, and the next lines fill it in.
        dynamic series = chart.SeriesCollection().NewSeries();
        series.Name = name;
        // Null lists become empty arrays, and the lists are copied into arrays for the COM
        // properties.
        series.XValues = (categories ?? []).ToArray();
        series.Values = (values ?? []).ToArray();
    }
}
