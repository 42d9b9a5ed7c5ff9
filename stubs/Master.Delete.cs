// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

public partial class Design
{
    /// <summary>Removes the design and its master; PowerPoint keeps at least one, and none that slides use.</summary>
    public void Delete()
    {
        var presentation = SlideMaster.Parent!;
        if (presentation.Designs.Count == 1)
            throw new InvalidOperationException("A presentation must keep at least one slide master.");
        var user = presentation.Slides.Items.FirstOrDefault(s => s.CustomLayout?.Master == SlideMaster);
        if (user != null)
            throw new InvalidOperationException($"The slide master '{SlideMaster.Name}' is used by slide {user.SlideIndex} and can't be deleted.");
        presentation.Designs.Items.Remove(this);
    }
}

public partial class CustomLayout
{
    /// <summary>Removes the layout from its master; a layout that slides use can't be removed.</summary>
    public void Delete()
    {
        var master = Master!;
        var user = master.Parent?.Slides.Items.FirstOrDefault(s => s.CustomLayout == this);
        if (user != null)
            throw new InvalidOperationException($"The layout '{Name}' is used by slide {user.SlideIndex} and can't be deleted.");
        master.CustomLayouts.Items.Remove(this);
    }
}

public partial class Slide
{
    /// <summary>The design whose master holds the slide's layout.</summary>
    [JsonIgnore]
    public Design? Design => CustomLayout?.Design;
}
