// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

/// <summary>
/// A shape's action on mouse click (1, ppMouseClick); the stand-in has no mouse-over action.
/// </summary>
public class ActionSettings : ComCollection<ActionSetting>
{
    /// <summary>Creates the action, doing nothing.</summary>
    public ActionSettings() => Items = [new()];
}

/// <summary>
/// What a shape does on a mouse event.
/// </summary>
public class ActionSetting
{
    /// <summary>The action (PpActionType: 0 none, 7 hyperlink).</summary>
    public int Action { get; set; }

    /// <summary>The hyperlink the action follows.</summary>
    public Hyperlink Hyperlink { get; set; } = new();
}

/// <summary>
/// A hyperlink.
/// </summary>
public class Hyperlink
{
    /// <summary>The link's address.</summary>
    public string Address { get; set; } = "";

    /// <summary>The text shown when the pointer rests on the link.</summary>
    public string ScreenTip { get; set; } = "";

    /// <summary>Removes the link.</summary>
    public void Delete()
    {
        Address = "";
        ScreenTip = "";
    }
}

public partial class Shape
{
    /// <summary>The shape's alternative text.</summary>
    public string AlternativeText { get; set; } = "";

    /// <summary>The shape's mouse-click action.</summary>
    public ActionSettings ActionSettings { get; set; } = new();
}
