/*
 * Drives the slide, section, background and session commands by name through DispatcherFixture and
 * checks the JSON replies. xUnit builds a new class instance for each test, so each test gets a
 * fresh fixture from the field initialiser, and Dispose releases it afterwards. Ok and Fails take
 * no session id; as the close test shows, they act on the fixture's own session. Call takes an
 * explicit id, which is how a reopened presentation is reached. Within a test the steps share one
 * deck, so each assertion depends on the slide order left by the commands before it.
 */
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// Sessions and the slide commands, through the dispatcher on the PowerPoint stand-in.
/// </summary>
public class SlideTests : IDisposable
{
    /// <summary>
    /// Created per test instance, so no slides, sections or sessions leak from one test into the
    /// next.
    /// </summary>
    private readonly DispatcherFixture ppt = new();

    public void Dispose() => ppt.Dispose();

    /// <summary>
    /// Reads slideCount from the fixture's session; the tests use it to confirm that duplicate,
    /// delete and delete-section changed the number of slides.
    /// </summary>
    private int Count() => ppt.Ok("slide.get-count").GetProperty("slideCount").GetInt32();

    [Fact]
    public void SavedClosedAndReopenedPresentationKeepsItsSlides()
    {
        // Slide 2 gets a distinctive colour so that, after reopening, the green value 20 proves
        // which slide kept its background.
        ppt.Ok("slide.add-blank");
        ppt.Ok("slide.add-blank");
        ppt.Ok("slide.set-background-color", new { slideIndex = 2, red = 10, green = 20, blue = 30 });
        ppt.Ok("session.close", new { save = true });
        // Once the session is closed, the same Ok/Fails session no longer resolves, so commands on
        // it fail with a not-found message.
        Assert.Contains("not found", ppt.Fails("slide.get-count"));

        // The file is reopened from the fixture folder as a new session, and its id is passed
        // explicitly to each later call.
        var reopened = ppt.Call("session.open", null, new { path = Path.Combine(ppt.Folder, "deck.pptx") });
        var id = reopened.GetProperty("sessionId").GetString();
        var count = ppt.Call("slide.get-count", id, null);
        Assert.Equal(2, count.GetProperty("slideCount").GetInt32());
        Assert.Equal(20, ppt.Call("slide.get-background-color", id, new { slideIndex = 2 }).GetProperty("green").GetInt32());
    }

    [Fact]
    public void SlidesAreAddedDuplicatedMovedDeletedAndCounted()
    {
        ppt.Ok("slide.add-blank");
        ppt.Ok("slide.add-blank");
        ppt.Ok("slide.set-background-color", new { slideIndex = 1, red = 255, green = 0, blue = 0 });
        // The copy lands directly after its source, so duplicating slide 1 returns index 2 and the
        // deck becomes red, red copy, blank.
        Assert.Equal(2, ppt.Ok("slide.duplicate", new { slideIndex = 1 }).GetProperty("slideIndex").GetInt32());
        Assert.Equal(3, Count());
        Assert.Equal(255, ppt.Ok("slide.get-background-color", new { slideIndex = 2 }).GetProperty("red").GetInt32());

        // Moving slide 1 to the end turns the order red copy, blank, red: slides 1 and 3 read
        // green 0 and the blank slide, now 2, reads green 255.
        ppt.Ok("slide.move-to", new { slideIndex = 1, toPosition = 3 });
        Assert.Equal(0, ppt.Ok("slide.get-background-color", new { slideIndex = 3 }).GetProperty("green").GetInt32());
        Assert.Equal(0, ppt.Ok("slide.get-background-color", new { slideIndex = 1 }).GetProperty("green").GetInt32());
        Assert.Equal(255, ppt.Ok("slide.get-background-color", new { slideIndex = 2 }).GetProperty("green").GetInt32());

        // This removes the blank slide at index 2, leaving the two red slides.
        ppt.Ok("slide.delete", new { slideIndex = 2 });
        Assert.Equal(2, Count());
    }

    [Fact]
    public void SolidAndGradientBackgroundsReadBack()
    {
        ppt.Ok("slide.add-blank");
        ppt.Ok("slide.set-background-color", new { slideIndex = 1, red = 1, green = 2, blue = 3 });
        var read = ppt.Ok("slide.get-background-color", new { slideIndex = 1 });
        Assert.Equal((1, 2, 3), (read.GetProperty("red").GetInt32(), read.GetProperty("green").GetInt32(), read.GetProperty("blue").GetInt32()));
        // The gradient getter refuses a slide whose background is a solid fill instead of
        // returning empty values.
        Assert.Contains("not a gradient", ppt.Fails("slide.get-gradient-background", new { slideIndex = 1 }));

        ppt.Ok("slide.set-gradient-background", new { slideIndex = 1, red1 = 255, green1 = 0, blue1 = 0, red2 = 0, green2 = 0, blue2 = 255, gradientStyle = "msoGradientVertical", gradientVariant = 2 });
        // The reply names the first stop colour red, green, blue and the second red2, green2,
        // blue2, so red is 255 from red1 and blue2 is 255.
        var gradient = ppt.Ok("slide.get-gradient-background", new { slideIndex = 1 });
        Assert.Equal("msoGradientVertical", gradient.GetProperty("gradientStyle").GetString());
        Assert.Equal(2, gradient.GetProperty("gradientVariant").GetInt32());
        Assert.Equal(255, gradient.GetProperty("red").GetInt32());
        Assert.Equal(255, gradient.GetProperty("blue2").GetInt32());
        // An unknown style name fails with a message that lists accepted names, and
        // msoGradientFromCenter is among them.
        Assert.Contains("msoGradientFromCenter", ppt.Fails("slide.set-gradient-background", new { slideIndex = 1, gradientStyle = "zigzag" }));
    }

    [Fact]
    public void RefusedGradientVariantLeavesTheSlideAndMasterBackgroundsAsTheyWere()
    {
        ppt.Ok("slide.add-blank");
        ppt.Ok("master.set-background-color", new { red = 9, green = 8, blue = 7 });
        // Variant 5 is refused here and variant 0 for the master below, while variant 2 is
        // accepted in the test above.
        ppt.Fails("slide.set-gradient-background", new { slideIndex = 1, red1 = 255, gradientStyle = "msoGradientVertical", gradientVariant = 5 });
        ppt.Fails("master.set-gradient-background", new { red1 = 255, gradientStyle = "msoGradientVertical", gradientVariant = 0 });
        Assert.Equal(9, ppt.Ok("slide.get-background-color", new { slideIndex = 1 }).GetProperty("red").GetInt32());
        Assert.Equal(9, ppt.Ok("master.get-background-color").GetProperty("red").GetInt32());
    }

    [Fact]
    public void SectionsAreAddedRenamedCountedNamedAndDeletedWithAndWithoutSlides()
    {
        // Four slides give the two sections something to split, so deleting one section with its
        // slides visibly changes the count.
        for (var i = 0; i < 4; i++)
            ppt.Ok("slide.add-blank");
        ppt.Ok("slide.add-section", new { sectionIndex = 1, sectionName = "Intro" });
        ppt.Ok("slide.add-section", new { sectionIndex = 2, sectionName = "Body" });
        ppt.Ok("slide.move-to", new { slideIndex = 1, toPosition = 4 });
        ppt.Ok("slide.move-to", new { slideIndex = 1, toPosition = 4 });
        ppt.Ok("slide.move-to", new { slideIndex = 3, toPosition = 3 }); // in place: it stays in Body
        ppt.Ok("slide.rename-section", new { sectionIndex = 2, sectionName = "Main" });
        Assert.Equal(2, ppt.Ok("slide.get-section-count").GetProperty("sectionCount").GetInt32());
        Assert.Equal("Main", ppt.Ok("slide.get-section-name", new { sectionIndex = 2 }).GetProperty("sectionName").GetString());

        // Deleting section 2 with its slides takes the count from 4 to 2, so two slides belonged
        // to it by this point.
        ppt.Ok("slide.delete-section", new { sectionIndex = 2, deleteSlides = true });
        Assert.Equal(2, Count());
        // With deleteSlides false only the section goes: the count stays 2 and no sections remain.
        ppt.Ok("slide.delete-section", new { sectionIndex = 1, deleteSlides = false });
        Assert.Equal(2, Count());
        Assert.Equal(0, ppt.Ok("slide.get-section-count").GetProperty("sectionCount").GetInt32());
    }

    [Fact]
    public void UnknownSessionCategoryActionAndOutOfRangeIndexFailWithAMessage()
    {
        // An unknown session id does not go through Fails; the reply itself carries errorMessage.
        Assert.Contains("not found", ppt.Call("slide.get-count", "nope", null).GetProperty("errorMessage").GetString());
        // The text before the dot picks the category and the text after it the action, so an
        // unknown first part and an unknown slide action fail with different messages.
        Assert.Contains("Unknown category", ppt.Fails("sprocket.spin"));
        Assert.Contains("Unknown slide action", ppt.Fails("slide.explode"));
        ppt.Ok("slide.add-blank");
        // With one slide, index 5 is out of range; with no sections yet, section index 1 is too.
        Assert.Contains("out of range", ppt.Fails("slide.delete", new { slideIndex = 5 }));
        Assert.Contains("out of range", ppt.Fails("slide.get-section-name", new { sectionIndex = 1 }));
    }
}
