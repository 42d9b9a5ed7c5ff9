using Ralvetor.PowerPointMcp.Generated;
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// The first commit's routing rules that both front ends rest on.
/// </summary>
public class RoutingTests
{
    private static string NeverForward(string command, string? sessionId, object? request) =>
        throw new InvalidOperationException("a refused request must not be forwarded");

    [Fact]
    public void EmptyRequiredValueIsRefusedOnBothPathsNamingParameterAndAction()
    {
        var mcp = Assert.Throws<ArgumentException>(() =>
            ServiceRegistry.Notes.RouteAction(NotesAction.SetNotesText, "s1", NeverForward, slideIndex: 1, text: ""));
        Assert.Contains("text", mcp.Message);
        Assert.Contains("set-notes-text", mcp.Message);

        var cli = Assert.Throws<ArgumentException>(() =>
            ServiceRegistry.Animation.RouteCliArgs("add-effect", slideIndex: 1, shapeIndex: 1, effectName: null));
        Assert.Contains("effectName", cli.Message);
        Assert.Contains("add-effect", cli.Message);
    }

    [Fact]
    public void UnknownActionStringIsRefused()
    {
        Assert.False(ServiceRegistry.Shape.TryParseAction("explode", out _));
        Assert.True(ServiceRegistry.Slide.TryParseAction("move-to", out var action));
        Assert.Equal(SlideAction.MoveTo, action);
        Assert.Throws<ArgumentException>(() => ServiceRegistry.Notes.RouteCliArgs("explode"));
    }
}
