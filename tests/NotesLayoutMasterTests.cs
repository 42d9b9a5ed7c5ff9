/*
 * Covers speaker notes, layouts and slide masters, with a fresh DispatcherFixture for each test,
 * so every test starts from a new presentation with no slides. The notes test saves and reopens
 * the deck, then uses Call with the new session id, because Ok and Fails always address the
 * fixture's first session. The layout tests rely on the default layout list and its order, in
 * which a layout's 1-based index is one more than its place in the returned layoutNames array.
 */
using System.Text.Json;
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// Speaker notes, layouts and slide masters, through the dispatcher on the PowerPoint stand-in.
/// </summary>
public class NotesLayoutMasterTests : IDisposable
{
    private readonly DispatcherFixture ppt = new();

    public void Dispose() => ppt.Dispose();

    private static int Int(JsonElement e, string name) => e.GetProperty(name).GetInt32();

    [Fact]
    public void NotesAreSetAndReadBackAfterReopening()
    {
        ppt.Ok("slide.add-blank");
        ppt.Ok("slide.add-blank");
        ppt.Ok("notes.set-notes-text", new { slideIndex = 2, text = "Say hello" });
        ppt.Ok("session.close", new { save = true });
        var id = ppt.Call("session.open", null, new { path = Path.Combine(ppt.Folder, "deck.pptx") }).GetProperty("sessionId").GetString();
        Assert.Equal("Say hello", ppt.Call("notes.get-notes-text", id, new { slideIndex = 2 }).GetProperty("notesText").GetString());
        // Slide 1 never had notes set; its default notes body holds an empty text range, so it
        // reads back as an empty string.
        Assert.Equal("", ppt.Call("notes.get-notes-text", id, new { slideIndex = 1 }).GetProperty("notesText").GetString());
    }

    [Fact]
    public void LayoutsAreSetReadListedAndDeleted()
    {
        ppt.Ok("slide.add-blank");
        var list = ppt.Ok("layout.list-layouts", new { masterIndex = 1 });
        // layoutNames is 0-based, so element 5, Title Only, is layoutIndex 6.
        Assert.Equal(11, Int(list, "layoutCount"));
        Assert.Equal("Title Only", list.GetProperty("layoutNames")[5].GetString());
        ppt.Ok("layout.set-layout", new { slideIndex = 1, layoutName = "Title Only" });
        Assert.Equal("Title Only", ppt.Ok("layout.get-layout", new { slideIndex = 1 }).GetProperty("layoutName").GetString());

        // Layout 6 is Title Only, now used by slide 1, so its delete is refused; layout 7 is
        // unused and comes back as Blank, leaving 10 layouts.
        Assert.Contains("used by slide 1", ppt.Fails("layout.delete-layout", new { masterIndex = 1, layoutIndex = 6 }));
        Assert.Equal("Blank", ppt.Ok("layout.delete-layout", new { masterIndex = 1, layoutIndex = 7 }).GetProperty("layoutName").GetString());
        Assert.Equal(10, Int(ppt.Ok("layout.list-layouts", new { masterIndex = 1 }), "layoutCount"));
    }

    [Fact]
    public void MasterFontsAreSetAndReadBack()
    {
        ppt.Ok("master.set-title-font", new { fontName = "Georgia", fontSize = 40, bold = true, red = 200 });
        ppt.Ok("master.set-body-font", new { fontSize = 20 });
        var title = ppt.Ok("master.get-title-font");
        Assert.Equal(("Georgia", 40f, true), (title.GetProperty("fontName").GetString(), title.GetProperty("fontSize").GetSingle(), title.GetProperty("bold").GetBoolean()));
        // Only red was given, and the unset green reads back as 0.
        Assert.Equal((200, 0), (Int(title, "red"), Int(title, "green")));
        var body = ppt.Ok("master.get-body-font");
        // The body call gave only a size, so the name stays Calibri and the text stays not bold.
        Assert.Equal(("Calibri", 20f, false), (body.GetProperty("fontName").GetString(), body.GetProperty("fontSize").GetSingle(), body.GetProperty("bold").GetBoolean()));
    }

    [Fact]
    public void MasterSolidBackgroundReadsBack()
    {
        ppt.Ok("slide.add-blank");
        ppt.Ok("master.set-background-color", new { red = 1, green = 2, blue = 3 });
        Assert.Equal(2, Int(ppt.Ok("master.get-background-color"), "green"));
        // The new slide follows its master's background by default, so it shows the color set on
        // the master.
        Assert.Equal(3, Int(ppt.Ok("slide.get-background-color", new { slideIndex = 1 }), "blue"));
    }

    [Fact]
    public void MastersAreListedAndTheOnlyMasterIsNotDeleted()
    {
        var list = ppt.Ok("master.list-masters");
        Assert.Equal(1, Int(list, "masterCount"));
        Assert.Equal("Office Theme", list.GetProperty("masterNames")[0].GetString());
        Assert.Contains("only slide master", ppt.Fails("master.delete-master", new { masterIndex = 1 }));
    }

    [Fact]
    public void UnknownLayoutNameAndOutOfRangeIndexesFailWithAMessage()
    {
        ppt.Ok("slide.add-blank");
        Assert.Contains("Title and Content", ppt.Fails("layout.set-layout", new { slideIndex = 1, layoutName = "Fancy" }));
        Assert.Contains("out of range", ppt.Fails("master.delete-master", new { masterIndex = 2 }));
        Assert.Contains("out of range", ppt.Fails("layout.list-layouts", new { masterIndex = 2 }));
        // The master has 11 layouts, so index 12 is one past the end.
        Assert.Contains("out of range", ppt.Fails("layout.delete-layout", new { masterIndex = 1, layoutIndex = 12 }));
    }
}
