// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// The presentation's designs.
/// </summary>
public partial class Designs : ComCollection<Design>
{
}

/// <summary>
/// A design: a theme with its slide master.
/// </summary>
public partial class Design
{
    /// <summary>The design's slide master.</summary>
    public Master SlideMaster { get; set; } = new();

    internal static Design CreateDefault(string name)
    {
        var design = new Design { SlideMaster = new Master { Name = name } };
        foreach (var layout in DefaultLayoutNames)
            design.SlideMaster.CustomLayouts.Items.Add(new CustomLayout { Name = layout });
        return design;
    }

    /// <summary>The layouts a new presentation's master starts with, as PowerPoint names them.</summary>
    internal static readonly string[] DefaultLayoutNames =
    [
        "Title Slide", "Title and Content", "Section Header", "Two Content", "Comparison",
        "Title Only", "Blank", "Content with Caption", "Picture with Caption",
        "Title and Vertical Text", "Vertical Title and Text",
    ];
}

/// <summary>
/// A slide master: its layouts and the background that slides follow.
/// </summary>
public partial class Master
{
    /// <summary>The master's name.</summary>
    public string Name { get; set; } = "";

    /// <summary>The master's layouts.</summary>
    public CustomLayouts CustomLayouts { get; set; } = new();

    /// <summary>The master's background.</summary>
    public Background Background { get; set; } = new();

    /// <summary>The presentation the master belongs to.</summary>
    [JsonIgnore]
    public Presentation? Parent { get; private set; }

    internal void Reattach(Presentation presentation)
    {
        Parent = presentation;
        foreach (var layout in CustomLayouts.Items)
            layout.Reattach(this);
    }
}

/// <summary>
/// A master's layouts.
/// </summary>
public class CustomLayouts : ComCollection<CustomLayout>;

/// <summary>
/// A slide layout of a master.
/// </summary>
public partial class CustomLayout
{
    /// <summary>The layout's name.</summary>
    public string Name { get; set; } = "";

    /// <summary>The master the layout belongs to.</summary>
    [JsonIgnore]
    internal Master? Master { get; private set; }

    /// <summary>The design whose master holds the layout.</summary>
    [JsonIgnore]
    public Design? Design => Master?.Parent?.Designs.Items.FirstOrDefault(d => d.SlideMaster == Master);

    internal void Reattach(Master master) => Master = master;
}
