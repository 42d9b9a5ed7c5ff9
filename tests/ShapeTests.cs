/*
 * Exercises the shape commands on slide 1, which the constructor adds to a fresh fixture session
 * for each test. Ok prefixes the shape command group, and Rectangles adds count rectangles in
 * order, so rectangle i becomes shapeIndex i on the otherwise empty slide. Shape indexes are
 * 1-based and follow stacking order, so deleting, reordering, grouping and ungrouping renumber the
 * shapes after them, and several assertions trace those shifts. The group test is the one that
 * saves, reopens and then talks to the new session through ppt.Call.
 */
using System.Text.Json;
using Ralvetor.PowerPointMcp.Generated;
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// The shape commands, through the dispatcher on the PowerPoint stand-in.
/// </summary>
public class ShapeTests : IDisposable
{
    private readonly DispatcherFixture ppt = new();

    public ShapeTests() => ppt.Ok("slide.add-blank");

    public void Dispose() => ppt.Dispose();

    private JsonElement Ok(string action, object args) => ppt.Ok("shape." + action, args);

    private void Rectangles(int count)
    {
        // Each rectangle sits 10 points right of the previous one; the assertions rely only on the
        // count and the order.
        for (var i = 0; i < count; i++)
            Ok("add-rectangle", new { slideIndex = 1, left = 10 * i, top = 20, width = 100, height = 50 });
    }

    /// <summary>
    /// Reads the red, green and blue fields that the fill, line, shadow and glow answers share.
    /// </summary>
    private static (int, int, int) Rgb(JsonElement r) =>
        (r.GetProperty("red").GetInt32(), r.GetProperty("green").GetInt32(), r.GetProperty("blue").GetInt32());

    [Fact]
    public void ShapesOfEachKindAreAddedCountedAndDeleted()
    {
        Rectangles(1);
        // The rectangle is shape 1, so the text box added next is shape 2.
        Assert.Equal(2, Ok("add-text-box", new { slideIndex = 1, left = 0, top = 0, width = 200, height = 40, text = "Hello" }).GetProperty("shapeIndex").GetInt32());
        // The shape type is given in lower case and comes back as Oval.
        Assert.Equal("Oval", Ok("add-auto-shape", new { slideIndex = 1, shapeType = "oval", left = 5, top = 5, width = 50, height = 50 }).GetProperty("shapeType").GetString());
        Ok("add-line", new { slideIndex = 1, beginX = 100, beginY = 100, endX = 10, endY = 200 });
        var connector = Ok("add-connector", new { slideIndex = 1, connectorType = "elbow", beginX = 0, beginY = 0, endX = 50, endY = 50 });
        // The connector is the fifth shape, after the rectangle, text box, oval and line.
        Assert.Equal(("Elbow", 5), (connector.GetProperty("connectorType").GetString(), connector.GetProperty("shapeCount").GetInt32()));
        Assert.Equal(5, Ok("get-count", new { slideIndex = 1 }).GetProperty("shapeCount").GetInt32());

        // Deleting shape 1 removes the rectangle, so every later shape moves down one and the text
        // box becomes shape 1.
        Assert.Equal(4, Ok("delete", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("shapeCount").GetInt32());
        Assert.StartsWith("TextBox", Ok("get-name", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("name").GetString());
    }

    [Fact]
    public void ShapesAreMovedResizedRotatedFlippedAndReordered()
    {
        Rectangles(3);
        Ok("set-position", new { slideIndex = 1, shapeIndex = 1, left = 12.5, top = 30 });
        var size = Ok("set-size", new { slideIndex = 1, shapeIndex = 1, width = 80, height = 40 });
        // set-size answers with the position too, which shows that the earlier set-position
        // survived the resize.
        Assert.Equal((12.5f, 30f, 80f, 40f), (size.GetProperty("left").GetSingle(), size.GetProperty("top").GetSingle(), size.GetProperty("width").GetSingle(), size.GetProperty("height").GetSingle()));
        Ok("set-rotation", new { slideIndex = 1, shapeIndex = 1, degrees = 45 });
        Assert.Equal(45f, Ok("get-rotation", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("rotation").GetSingle());

        Ok("flip", new { slideIndex = 1, shapeIndex = 1, direction = "horizontal" });
        var flip = Ok("flip", new { slideIndex = 1, shapeIndex = 1, direction = "Vertical" });
        // Flips add up rather than replace each other, and the direction is matched without regard
        // to case.
        Assert.Equal((true, true), (flip.GetProperty("horizontalFlip").GetBoolean(), flip.GetProperty("verticalFlip").GetBoolean()));

        var first = Ok("get-name", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("name").GetString();
        // With rectangles A, B, C and first holding A's name: BringToFront moves A to 3 (B, C, A);
        // SendBackward on 3 gives B, A, C; SendToBack on 2 gives A, B, C; BringForward on 1 gives
        // B, A, C, so A ends at index 2.
        Assert.Equal(3, Ok("set-z-order", new { slideIndex = 1, shapeIndex = 1, zOrderCommand = "BringToFront" }).GetProperty("shapeIndex").GetInt32());
        Assert.Equal(2, Ok("set-z-order", new { slideIndex = 1, shapeIndex = 3, zOrderCommand = "SendBackward" }).GetProperty("shapeIndex").GetInt32());
        Assert.Equal(1, Ok("set-z-order", new { slideIndex = 1, shapeIndex = 2, zOrderCommand = "SendToBack" }).GetProperty("shapeIndex").GetInt32());
        Assert.Equal(2, Ok("set-z-order", new { slideIndex = 1, shapeIndex = 1, zOrderCommand = "BringForward" }).GetProperty("shapeIndex").GetInt32());
        Assert.Equal(first, Ok("get-name", new { slideIndex = 1, shapeIndex = 2 }).GetProperty("name").GetString());
    }

    [Fact]
    public void FillAndLineReadBackWithOnlyTheGivenLineValuesChanged()
    {
        Rectangles(1);
        Ok("set-fill", new { slideIndex = 1, shapeIndex = 1, red = 10, green = 20, blue = 30 });
        Assert.Equal((10, 20, 30), Rgb(Ok("get-fill", new { slideIndex = 1, shapeIndex = 1 })));

        Ok("set-line", new { slideIndex = 1, shapeIndex = 1, red = 200, green = 100, blue = 50, weight = 2.5 });
        // The second call gives only blue, dash style and visibility, so red, green and weight
        // must keep the values from the first call.
        Ok("set-line", new { slideIndex = 1, shapeIndex = 1, blue = 0, dashStyle = "dashdot", visible = false });
        var line = Ok("get-line", new { slideIndex = 1, shapeIndex = 1 });
        Assert.Equal((200, 100, 0), Rgb(line));
        Assert.Equal((2.5f, "DashDot", false), (line.GetProperty("weight").GetSingle(), line.GetProperty("dashStyle").GetString(), line.GetProperty("visible").GetBoolean()));
    }

    [Fact]
    public void TheFiveEffectsReadBack()
    {
        Rectangles(1);
        var at = new { slideIndex = 1, shapeIndex = 1 };
        // Shadow offsets may be negative; offsetY of -2 reads back as given.
        Ok("set-shadow", new { slideIndex = 1, shapeIndex = 1, visible = true, red = 1, green = 2, blue = 3, transparency = 0.25, blur = 5, offsetX = 4, offsetY = -2 });
        var shadow = Ok("get-shadow", at);
        Assert.Equal((true, 0.25f, 5f, 4f, -2f), (shadow.GetProperty("visible").GetBoolean(), shadow.GetProperty("transparency").GetSingle(),
            shadow.GetProperty("blur").GetSingle(), shadow.GetProperty("offsetX").GetSingle(), shadow.GetProperty("offsetY").GetSingle()));
        Assert.Equal((1, 2, 3), Rgb(shadow));

        Ok("set-glow", new { slideIndex = 1, shapeIndex = 1, red = 255, green = 215, blue = 0, radius = 8, transparency = 0.4 });
        var glow = Ok("get-glow", at);
        Assert.Equal((255, 215, 0), Rgb(glow));
        Assert.Equal((8f, 0.4f), (glow.GetProperty("radius").GetSingle(), glow.GetProperty("transparency").GetSingle()));

        Ok("set-reflection", new { slideIndex = 1, shapeIndex = 1, visible = true, transparency = 0.3, size = 60, blur = 2 });
        var reflection = Ok("get-reflection", at);
        Assert.Equal((true, 0.3f, 60f, 2f), (reflection.GetProperty("visible").GetBoolean(), reflection.GetProperty("transparency").GetSingle(),
            reflection.GetProperty("size").GetSingle(), reflection.GetProperty("blur").GetSingle()));
        // Setting the reflection invisible makes it read back as not visible, even though its
        // other values were set before.
        Ok("set-reflection", new { slideIndex = 1, shapeIndex = 1, visible = false });
        Assert.False(Ok("get-reflection", at).GetProperty("visible").GetBoolean());

        Ok("set-soft-edge", new { slideIndex = 1, shapeIndex = 1, radius = 7.5 });
        Assert.Equal(7.5f, Ok("get-soft-edge", at).GetProperty("radius").GetSingle());

        // The bevel type is given in lower case and read back as Circle.
        Ok("set-bevel", new { slideIndex = 1, shapeIndex = 1, bevelType = "circle", depth = 9, inset = 4 });
        var bevel = Ok("get-bevel", at);
        Assert.Equal(("Circle", 9f, 4f), (bevel.GetProperty("bevelType").GetString(), bevel.GetProperty("depth").GetSingle(), bevel.GetProperty("inset").GetSingle()));
    }

    [Fact]
    public void GroupFromBothFrontEndsSurvivesASaveAndUngroups()
    {
        Rectangles(4);
        // Grouping shapes 1 and 3 of four through the MCP route puts one two-item group in place
        // of two shapes, leaving 3 shapes, with the group at index 2.
        var mcp = JsonDocument.Parse(ServiceRegistry.Shape.RouteAction(ShapeAction.Group, ppt.SessionId, ppt.Dispatcher.Forward, slideIndex: 1, shapeIndexes: [1, 3])).RootElement;
        Assert.Equal((2, 2, 3), (mcp.GetProperty("shapeIndex").GetInt32(), mcp.GetProperty("groupItemCount").GetInt32(), mcp.GetProperty("shapeCount").GetInt32()));

        // The CLI route passes the indexes as JSON text; grouping the first group with another
        // shape leaves 2 shapes, the new group again at index 2.
        var (command, request) = ServiceRegistry.Shape.RouteFromSettings("group", new ServiceRegistry.Shape.CliSettings { SlideIndex = 1, ShapeIndexes = "[2,3]" });
        var cli = JsonDocument.Parse(ppt.Dispatcher.Forward(command, ppt.SessionId, request)).RootElement;
        Assert.Equal((2, 2), (cli.GetProperty("shapeIndex").GetInt32(), cli.GetProperty("shapeCount").GetInt32()));

        ppt.Ok("session.close", new { save = true });
        // The reopened deck has a new session id, so the calls below use ppt.Call with that id; Ok
        // would still address the closed session.
        var id = ppt.Call("session.open", null, new { path = Path.Combine(ppt.Folder, "deck.pptx") }).GetProperty("sessionId").GetString();
        ppt.Call("animation.add-effect", id, new { slideIndex = 1, shapeIndex = 2, effectName = "fade" });
        // Ungrouping the outer group gives back its two items, for 3 shapes.
        var ungrouped = ppt.Call("shape.ungroup", id, new { slideIndex = 1, shapeIndex = 2 });
        Assert.Equal((2, 3), (ungrouped.GetProperty("groupItemCount").GetInt32(), ungrouped.GetProperty("shapeCount").GetInt32()));
        // The effect added on the outer group is gone once that group is ungrouped.
        Assert.Equal(0, ppt.Call("animation.get-effect-count", id, new { slideIndex = 1 }).GetProperty("effectCount").GetInt32());
        ppt.Call("shape.ungroup", id, new { slideIndex = 1, shapeIndex = 2 });
        // The second ungroup at index 2 splits the inner group, bringing back the four separate
        // shapes.
        Assert.Equal(4, ppt.Call("shape.get-count", id, new { slideIndex = 1 }).GetProperty("shapeCount").GetInt32());
        // Sending the last shape to the back makes it index 1.
        Assert.Equal(1, ppt.Call("shape.set-z-order", id, new { slideIndex = 1, shapeIndex = 4, zOrderCommand = "SendToBack" }).GetProperty("shapeIndex").GetInt32());
    }

    [Fact]
    public void NameAltTextAndHyperlinkReadBack()
    {
        Rectangles(1);
        var at = new { slideIndex = 1, shapeIndex = 1 };
        Ok("set-name", new { slideIndex = 1, shapeIndex = 1, name = "Logo" });
        Assert.Equal("Logo", Ok("get-name", at).GetProperty("name").GetString());
        Ok("set-alt-text", new { slideIndex = 1, shapeIndex = 1, altText = "Company logo" });
        Assert.Equal("Company logo", Ok("get-alt-text", at).GetProperty("altText").GetString());

        // A new rectangle starts without a hyperlink.
        Assert.False(Ok("get-hyperlink", at).GetProperty("hasHyperlink").GetBoolean());
        Ok("set-hyperlink", new { slideIndex = 1, shapeIndex = 1, address = "https://example.com", screenTip = "Visit" });
        var link = Ok("get-hyperlink", at);
        Assert.Equal(("https://example.com", "Visit"), (link.GetProperty("address").GetString(), link.GetProperty("screenTip").GetString()));
        Ok("remove-hyperlink", at);
        // remove-hyperlink leaves the shape without a hyperlink again.
        Assert.False(Ok("get-hyperlink", at).GetProperty("hasHyperlink").GetBoolean());
    }

    [Fact]
    public void ShortGroupAndOutOfRangeShapeFailWithAMessage()
    {
        Rectangles(2);
        Assert.Contains("two or more", ppt.Fails("shape.group", new { slideIndex = 1, shapeIndexes = new[] { 1 } }));
        // A repeated index counts once, so [2, 2] names one shape and is refused like a single
        // index.
        Assert.Contains("two or more", ppt.Fails("shape.group", new { slideIndex = 1, shapeIndexes = new[] { 2, 2 } }));
        // Only two shapes exist, so index 5 is out of range.
        Assert.Contains("out of range", ppt.Fails("shape.group", new { slideIndex = 1, shapeIndexes = new[] { 1, 5 } }));
        Assert.Contains("out of range", ppt.Fails("shape.get-fill", new { slideIndex = 1, shapeIndex = 3 }));
        // The failed calls changed nothing: the slide still holds its two rectangles.
        Assert.Equal(2, Ok("get-count", new { slideIndex = 1 }).GetProperty("shapeCount").GetInt32());
    }
}
