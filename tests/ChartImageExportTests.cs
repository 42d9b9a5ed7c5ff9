/*
 * Drives chart, picture and export commands through a DispatcherFixture session whose constructor
 * adds a blank slide, so each test starts with one empty slide and addresses it as slideIndex 1.
 * Most calls go through the fixture's Ok or Fails, which assert the success flag. The chart
 * helpers instead route through the generated ServiceRegistry.Chart entry points and hand the
 * result to Dispatcher.Forward, so the same handlers are reached from the MCP and CLI front ends.
 * Data reads the chart back as shape 1, since AddChart puts it first on the slide.
 */
using System.Buffers.Binary;
using System.Text.Json;
using Ralvetor.PowerPointMcp.Generated;
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// Charts, pictures and slide export, through the dispatcher on the PowerPoint stand-in.
/// </summary>
public class ChartImageExportTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets its own fixture,
    /// temporary folder and session, and Dispose deletes them.
    /// </summary>
    private readonly DispatcherFixture ppt = new();

    public ChartImageExportTests() => ppt.Ok("slide.add-blank");

    public void Dispose() => ppt.Dispose();

    /// <summary>
    /// Turns a JSON array into a C# array so Assert.Equal can compare it element by element with a
    /// collection expression.
    /// </summary>
    private static string[] Strings(JsonElement list) => list.EnumerateArray().Select(v => v.GetString()!).ToArray();

    private static double[] Numbers(JsonElement list) => list.EnumerateArray().Select(v => v.GetDouble()).ToArray();

    /// <summary>Adds a chart (a bar chart unless another type is given) on slide 1 the way the MCP server does (RouteAction with lists).</summary>
    private JsonElement AddChart(string chartType = "bar") => JsonDocument.Parse(ServiceRegistry.Chart.RouteAction(
        ChartAction.AddChart, ppt.SessionId, ppt.Dispatcher.Forward, slideIndex: 1, chartType: chartType, left: 10, top: 10, width: 400, height: 300,
        categories: ["Q1", "Q2", "Q3"], seriesName: "Sales", values: [1, 2.5, 3])).RootElement;

    private JsonElement Data() => ppt.Ok("chart.get-chart-data", new { slideIndex = 1, shapeIndex = 1 });

    [Fact]
    public void ChartAddedOverMcpReadsBackItsData()
    {
        // The chart is the only shape on the fresh slide, so its 1-based shapeIndex is 1.
        Assert.Equal(1, AddChart().GetProperty("shapeIndex").GetInt32());
        var data = Data();
        Assert.Equal("bar", data.GetProperty("chartType").GetString());
        Assert.Equal(["Q1", "Q2", "Q3"], Strings(data.GetProperty("categories")));
        Assert.Equal(["Sales"], Strings(data.GetProperty("seriesNames")));
        // seriesValues holds one array per series; index 0 is Sales, with the three values
        // AddChart passed.
        Assert.Equal([1, 2.5, 3], Numbers(data.GetProperty("seriesValues")[0]));
    }

    [Fact]
    public void SeriesIsAddedToAChart()
    {
        AddChart("line");
        // Adding Costs to the one-series chart brings seriesCount to 2, and the chart keeps the
        // three categories from AddChart.
        Assert.Equal(2, ppt.Ok("chart.add-series", new { slideIndex = 1, shapeIndex = 1, seriesName = "Costs", values = new[] { 4.0, 5, 6 } }).GetProperty("seriesCount").GetInt32());
        var data = Data();
        Assert.Equal(["Sales", "Costs"], Strings(data.GetProperty("seriesNames")));
        Assert.Equal([4, 5, 6], Numbers(data.GetProperty("seriesValues")[1]));
        Assert.Equal(3, data.GetProperty("categories").GetArrayLength());
    }

    [Fact]
    public void TitlesAndLegendAreSetAndRead()
    {
        AddChart();
        ppt.Ok("chart.set-chart-title", new { slideIndex = 1, shapeIndex = 1, title = "Revenue" });
        Assert.Equal("Revenue", ppt.Ok("chart.get-chart-title", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("title").GetString());
        ppt.Ok("chart.set-axis-title", new { slideIndex = 1, shapeIndex = 1, axisType = "category", title = "Quarter" });
        Assert.Equal("Quarter", ppt.Ok("chart.get-axis-title", new { slideIndex = 1, shapeIndex = 1, axisType = "category" }).GetProperty("title").GetString());
        // No value-axis title was set, so the answer leaves the title property out rather than
        // sending an empty one.
        Assert.False(ppt.Ok("chart.get-axis-title", new { slideIndex = 1, shapeIndex = 1, axisType = "value" }).TryGetProperty("title", out _));
        // The legend reads as visible before any set call, so the later false shows that the
        // setter took effect.
        Assert.True(ppt.Ok("chart.get-legend-visibility", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("visible").GetBoolean());
        ppt.Ok("chart.set-legend-visibility", new { slideIndex = 1, shapeIndex = 1, visible = false });
        Assert.False(ppt.Ok("chart.get-legend-visibility", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("visible").GetBoolean());
    }

    [Fact]
    public void ChartDataIsReplacedFromCliOptions()
    {
        AddChart();
        // RouteFromSettings takes the lists as JSON text, as a command line would give them, and
        // returns the command name and request for Forward.
        var (command, request) = ServiceRegistry.Chart.RouteFromSettings("replace-chart-data", new ServiceRegistry.Chart.CliSettings
        {
            SlideIndex = 1, ShapeIndex = 1, Categories = "[\"A\",\"B\"]", SeriesNames = "[\"X\",\"Y\"]", SeriesValues = "[1,2,3,4]",
        });
        Assert.True(JsonDocument.Parse(ppt.Dispatcher.Forward(command, ppt.SessionId, request)).RootElement.GetProperty("success").GetBoolean());
        var data = Data();
        Assert.Equal(["A", "B"], Strings(data.GetProperty("categories")));
        Assert.Equal(["X", "Y"], Strings(data.GetProperty("seriesNames")));
        // The flat SeriesValues list is split into one run per series, each as long as the
        // category list: with two categories, [1,2,3,4] gives X = [1,2] and Y = [3,4].
        Assert.Equal([3, 4], Numbers(data.GetProperty("seriesValues")[1]));
    }

    [Fact]
    public void PictureIsAddedAdjustedAndReadBack()
    {
        var file = Path.Combine(ppt.Folder, "dot.png");
        // Writes bytes from a base64 literal to a .png file in the session folder, so add-picture
        // has a real file to read.
        File.WriteAllBytes(file, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=="));
        // On the otherwise empty slide, the picture becomes shape 1.
        Assert.Equal(1, ppt.Ok("image.add-picture", new { slideIndex = 1, imagePath = file, left = 10, top = 20, width = 100, height = 50 }).GetProperty("shapeIndex").GetInt32());
        var target = new { slideIndex = 1, shapeIndex = 1 };
        ppt.Ok("image.set-brightness-contrast", new { slideIndex = 1, shapeIndex = 1, brightness = -0.5, contrast = 0.25 });
        var light = ppt.Ok("image.get-brightness-contrast", target);
        // Brightness and contrast read back as the same fractional values that were set, including
        // the negative brightness.
        Assert.Equal((-0.5f, 0.25f), (light.GetProperty("brightness").GetSingle(), light.GetProperty("contrast").GetSingle()));
        ppt.Ok("image.set-recolor", new { slideIndex = 1, shapeIndex = 1, colorType = "grayscale" });
        // The recolor type is given in lower case and read back as Grayscale.
        Assert.Equal("Grayscale", ppt.Ok("image.get-recolor", target).GetProperty("colorType").GetString());
        ppt.Ok("image.set-crop", new { slideIndex = 1, shapeIndex = 1, cropLeft = 1, cropTop = 2, cropRight = 3, cropBottom = 4 });
        var crop = ppt.Ok("image.get-crop", target);
        // The four crop values read back in left, top, right, bottom order.
        Assert.Equal([1, 2, 3, 4], new[] { "cropLeft", "cropTop", "cropRight", "cropBottom" }.Select(n => crop.GetProperty(n).GetSingle()));
    }

    [Fact]
    public void OneSlideAndAllSlidesAreExported()
    {
        // Together with the constructor's slide, this makes two slides, and slide 2 is the one
        // exported.
        ppt.Ok("slide.add-blank");
        var one = Path.Combine(ppt.Folder, "two.png");
        ppt.Ok("export.export-slide-to-image", new { slideIndex = 2, outputPath = one, format = "PNG", width = 200, height = 100 });
        var png = File.ReadAllBytes(one);
        // A PNG file begins with an 8-byte signature and then the IHDR chunk, whose big-endian
        // width and height sit at bytes 16 and 20, so this checks the 200 by 100 size without an
        // image decoder.
        Assert.Equal((200, 100), (BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))));

        var folder = Path.Combine(ppt.Folder, "all");
        var files = Strings(ppt.Ok("export.export-all-slides-to-images", new { outputDirectory = folder, format = "JPG" }).GetProperty("files"));
        // The test does not create the all folder before the call; each slide is written as
        // Slide<n> with a lower-case jpg extension, in slide order.
        Assert.Equal([Path.Combine(folder, "Slide1.jpg"), Path.Combine(folder, "Slide2.jpg")], files);
        Assert.All(files, f => Assert.True(File.Exists(f)));
    }

    [Fact]
    public void MisfittingCountsAndMissingOrWrongPictureFail()
    {
        AddChart();
        // Two categories times two series need 4 values; only 3 are given, so the message names
        // the expected count.
        Assert.Contains("Expected 4 series values", ppt.Fails("chart.replace-chart-data", new { slideIndex = 1, shapeIndex = 1, categories = new[] { "A", "B" }, seriesNames = new[] { "X", "Y" }, seriesValues = new[] { 1.0, 2, 3 } }));
        Assert.Contains("wasn't found", ppt.Fails("image.add-picture", new { slideIndex = 1, imagePath = Path.Combine(ppt.Folder, "none.png") }));
        // Shape 1 is the chart from AddChart, so reading a crop from it fails as not a picture.
        Assert.Contains("not a picture", ppt.Fails("image.get-crop", new { slideIndex = 1, shapeIndex = 1 }));
    }
}
