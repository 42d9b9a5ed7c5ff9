/*
 * Tests the text frame commands by name through DispatcherFixture. Before each test the
 * constructor adds a slide with one text box reading Hello as shape 1, and Box holds the arguments
 * that address it. Each setter is checked by reading the value back through its matching getter,
 * and one check shows that a shape without a text frame is refused.
 */
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// The text frame commands, through the dispatcher on the PowerPoint stand-in.
/// </summary>
public class TextFrameTests : IDisposable
{
    private readonly DispatcherFixture ppt = new();

    public TextFrameTests()
    {
        ppt.Ok("slide.add-blank");
        // The initial text Hello is what the first assertion reads back before any set-text call.
        ppt.Ok("shape.add-text-box", new { slideIndex = 1, left = 10, top = 10, width = 200, height = 50, text = "Hello" });
    }

    public void Dispose() => ppt.Dispose();

    /// <summary>
    /// Shared, never-modified argument object for every getter call on the text box.
    /// </summary>
    private static readonly object Box = new { slideIndex = 1, shapeIndex = 1 };

    [Fact]
    public void TextAndEachFontPropertyReadBack()
    {
        Assert.Equal("Hello", ppt.Ok("textframe.get-text", Box).GetProperty("text").GetString());
        ppt.Ok("textframe.set-text", new { slideIndex = 1, shapeIndex = 1, text = "World" });
        Assert.Equal("World", ppt.Ok("textframe.get-text", Box).GetProperty("text").GetString());

        ppt.Ok("textframe.set-font-size", new { slideIndex = 1, shapeIndex = 1, fontSize = 32.5 });
        ppt.Ok("textframe.set-bold", new { slideIndex = 1, shapeIndex = 1, bold = true });
        ppt.Ok("textframe.set-italic", new { slideIndex = 1, shapeIndex = 1, italic = true });
        ppt.Ok("textframe.set-underline", new { slideIndex = 1, shapeIndex = 1, underline = true });
        ppt.Ok("textframe.set-font-name", new { slideIndex = 1, shapeIndex = 1, fontName = "Arial" });
        // All font settings are written before any is read, so each read-back shows that a later
        // setter did not undo an earlier one.
        ppt.Ok("textframe.set-font-color", new { slideIndex = 1, shapeIndex = 1, red = 10, green = 20, blue = 30 });

        Assert.Equal(32.5, ppt.Ok("textframe.get-font-size", Box).GetProperty("fontSize").GetDouble());
        Assert.True(ppt.Ok("textframe.get-bold", Box).GetProperty("bold").GetBoolean());
        Assert.True(ppt.Ok("textframe.get-italic", Box).GetProperty("italic").GetBoolean());
        Assert.True(ppt.Ok("textframe.get-underline", Box).GetProperty("underline").GetBoolean());
        Assert.Equal("Arial", ppt.Ok("textframe.get-font-name", Box).GetProperty("fontName").GetString());
        var color = ppt.Ok("textframe.get-font-color", Box);
        Assert.Equal((10, 20, 30), (color.GetProperty("red").GetInt32(), color.GetProperty("green").GetInt32(), color.GetProperty("blue").GetInt32()));
        // Setting bold back to false must clear it, so the setter writes the given value rather
        // than only switching bold on.
        ppt.Ok("textframe.set-bold", new { slideIndex = 1, shapeIndex = 1, bold = false });
        Assert.False(ppt.Ok("textframe.get-bold", Box).GetProperty("bold").GetBoolean());
    }

    [Fact]
    public void AlignmentBulletAndAutoSizeReadBack()
    {
        ppt.Ok("textframe.set-alignment", new { slideIndex = 1, shapeIndex = 1, alignment = "center" });
        Assert.Equal("center", ppt.Ok("textframe.get-alignment", Box).GetProperty("alignment").GetString());

        // The new text box starts without bullets, so the enabled state below comes from
        // set-bullet.
        Assert.False(ppt.Ok("textframe.get-bullet", Box).GetProperty("bulletEnabled").GetBoolean());
        ppt.Ok("textframe.set-bullet", new { slideIndex = 1, shapeIndex = 1, enabled = true, character = "-" });
        var bullet = ppt.Ok("textframe.get-bullet", Box);
        Assert.True(bullet.GetProperty("bulletEnabled").GetBoolean());
        Assert.Equal("-", bullet.GetProperty("bulletCharacter").GetString());

        // Auto-size values use lowercase hyphenated names, and the getter returns the same
        // spelling.
        ppt.Ok("textframe.set-auto-size", new { slideIndex = 1, shapeIndex = 1, autoSize = "shape-to-fit-text" });
        Assert.Equal("shape-to-fit-text", ppt.Ok("textframe.get-auto-size", Box).GetProperty("autoSize").GetString());
    }

    [Fact]
    public void ShapeWithoutTextFrameFails()
    {
        // The line becomes shape 2 and has no text frame, so text commands on it fail with that
        // message.
        ppt.Ok("shape.add-line", new { slideIndex = 1, beginX = 0, beginY = 0, endX = 100, endY = 100 });
        Assert.Contains("no text frame", ppt.Fails("textframe.get-text", new { slideIndex = 1, shapeIndex = 2 }));
    }
}
