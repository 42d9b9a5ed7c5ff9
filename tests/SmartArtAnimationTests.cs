/*
 * Tests SmartArt diagrams, animation effects and slide transitions by sending named commands
 * through DispatcherFixture. The constructor runs before each test and leaves one blank slide
 * holding a Basic Process diagram as shape 1, so every test can address slideIndex 1 and
 * shapeIndex 1. As the node and error tests assert, the new diagram has no nodes, and the slide
 * has no effects and a transition named none. The helpers and the shared argument object only
 * shorten these repeated calls.
 */
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// SmartArt diagrams, animation effects and slide transitions, through the dispatcher on the PowerPoint stand-in.
/// </summary>
public class SmartArtAnimationTests : IDisposable
{
    private readonly DispatcherFixture ppt = new();

    public SmartArtAnimationTests()
    {
        ppt.Ok("slide.add-blank");
        // This diagram becomes shape 1, which Diagram, Text and every later call hard-code.
        ppt.Ok("smartart.add-smart-art", new { slideIndex = 1, layoutName = "Basic Process", left = 10, top = 10, width = 400, height = 200 });
    }

    public void Dispose() => ppt.Dispose();

    /// <summary>
    /// Holds arguments that are read-only and reused by every count call, so a single static
    /// instance serves all test instances.
    /// </summary>
    private static readonly object Diagram = new { slideIndex = 1, shapeIndex = 1 };

    /// <summary>
    /// The null-forgiving operator relies on get-node-text always returning a string text property
    /// on success.
    /// </summary>
    private string Text(int node) =>
        ppt.Ok("smartart.get-node-text", new { slideIndex = 1, shapeIndex = 1, nodeIndex = node }).GetProperty("text").GetString()!;

    [Fact]
    public void DiagramNodesAndChildNodesAreAddedRenamedReadDeletedAndCounted()
    {
        // A lowercase layout name is accepted, and the reply spells it Hierarchy; the second
        // diagram on the slide gets shapeIndex 2.
        var added = ppt.Ok("smartart.add-smart-art", new { slideIndex = 1, layoutName = "hierarchy", left = 0, top = 0, width = 100, height = 100 });
        Assert.Equal((2, "Hierarchy"), (added.GetProperty("shapeIndex").GetInt32(), added.GetProperty("layoutName").GetString()));

        ppt.Ok("smartart.add-node", new { slideIndex = 1, shapeIndex = 1, text = "Plan" });
        // The first add-node returned index 1, so appending Build returns 2 while there are no
        // children yet.
        Assert.Equal(2, ppt.Ok("smartart.add-node", new { slideIndex = 1, shapeIndex = 1, text = "Build" }).GetProperty("nodeIndex").GetInt32());
        ppt.Ok("smartart.add-child-node", new { slideIndex = 1, shapeIndex = 1, parentNodeIndex = 1, text = "Scope" });
        // Children are numbered right after their parent, so Scope takes 2, Budget takes 3, and
        // Build shifts from 2 to 4.
        Assert.Equal(3, ppt.Ok("smartart.add-child-node", new { slideIndex = 1, shapeIndex = 1, parentNodeIndex = 1, text = "Budget" }).GetProperty("nodeIndex").GetInt32());
        Assert.Equal(4, ppt.Ok("smartart.get-node-count", Diagram).GetProperty("nodeCount").GetInt32());
        // Reading nodes 1 to 4 walks the tree depth-first: Plan, its children Scope and Budget in
        // the order they were added, then Build.
        Assert.Equal(["Plan", "Scope", "Budget", "Build"], new[] { Text(1), Text(2), Text(3), Text(4) });

        ppt.Ok("smartart.set-node-text", new { slideIndex = 1, shapeIndex = 1, nodeIndex = 2, text = "Goals" });
        Assert.Equal("Goals", Text(2));
        // Deleting Scope leaves Plan, Budget and Build, and the reply carries the new count 3.
        Assert.Equal(3, ppt.Ok("smartart.delete-node", new { slideIndex = 1, shapeIndex = 1, nodeIndex = 2 }).GetProperty("nodeCount").GetInt32());
        // Deleting Plan also removes its remaining child Budget, so the count falls from 3 to 1
        // and Build becomes node 1.
        ppt.Ok("smartart.delete-node", new { slideIndex = 1, shapeIndex = 1, nodeIndex = 1 });
        Assert.Equal(1, ppt.Ok("smartart.get-node-count", Diagram).GetProperty("nodeCount").GetInt32());
        Assert.Equal("Build", Text(1));
    }

    [Fact]
    public void EffectsAreAddedCountedAndDeleted()
    {
        Assert.Equal("spin", ppt.Ok("animation.add-effect", new { slideIndex = 1, shapeIndex = 1, effectName = "spin" }).GetProperty("effectName").GetString());
        // The reply echoes isExit and trigger, and the new effect takes index 2 after the spin
        // effect.
        var exit = ppt.Ok("animation.add-effect", new { slideIndex = 1, shapeIndex = 1, effectName = "fly-in", isExit = true, trigger = "after-previous" });
        Assert.Equal((2, true, "after-previous"), (exit.GetProperty("effectIndex").GetInt32(), exit.GetProperty("isExit").GetBoolean(), exit.GetProperty("trigger").GetString()));
        Assert.Equal(2, ppt.Ok("animation.get-effect-count", new { slideIndex = 1 }).GetProperty("effectCount").GetInt32());
        // delete-effect returns the remaining count, which get-effect-count then confirms.
        Assert.Equal(1, ppt.Ok("animation.delete-effect", new { slideIndex = 1, effectIndex = 1 }).GetProperty("effectCount").GetInt32());
        Assert.Equal(1, ppt.Ok("animation.get-effect-count", new { slideIndex = 1 }).GetProperty("effectCount").GetInt32());
    }

    [Fact]
    public void TransitionIsSetAndReadBackChangingOnlyTheGivenSettings()
    {
        Assert.Equal("none", ppt.Ok("animation.get-transition", new { slideIndex = 1 }).GetProperty("transitionName").GetString());
        ppt.Ok("animation.set-transition", new { slideIndex = 1, transitionName = "fade", durationSeconds = 1.5, advanceOnTime = true, advanceTimeSeconds = 3 });
        // Only the name and advanceOnClick are given here; the read-back shows that the duration
        // and advance-on-time settings from the first call stay unchanged.
        ppt.Ok("animation.set-transition", new { slideIndex = 1, transitionName = "wipe", advanceOnClick = false });
        var read = ppt.Ok("animation.get-transition", new { slideIndex = 1 });
        Assert.Equal("wipe", read.GetProperty("transitionName").GetString());
        Assert.Equal(1.5, read.GetProperty("durationSeconds").GetDouble());
        Assert.False(read.GetProperty("advanceOnClick").GetBoolean());
        Assert.True(read.GetProperty("advanceOnTime").GetBoolean());
        Assert.Equal(3, read.GetProperty("advanceTimeSeconds").GetDouble());
    }

    [Fact]
    public void UnknownLayoutAndOutOfRangeIndexesFailWithAMessage()
    {
        // An unknown layout fails with a message that lists known layouts, Basic Cycle among them.
        Assert.Contains("Basic Cycle", ppt.Fails("smartart.add-smart-art", new { slideIndex = 1, layoutName = "Spaghetti" }));
        // The diagram from the constructor has no nodes, so node 1 is out of range; with no
        // effects on the slide, effect 1 is too.
        Assert.Contains("out of range", ppt.Fails("smartart.get-node-text", new { slideIndex = 1, shapeIndex = 1, nodeIndex = 1 }));
        Assert.Contains("out of range", ppt.Fails("animation.delete-effect", new { slideIndex = 1, effectIndex = 1 }));
    }
}
