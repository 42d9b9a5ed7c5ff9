// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// An open presentation. Its public state is what the stand-in saves as JSON.
/// </summary>
public partial class Presentation
{
    /// <summary>The designs, each with its slide master; saved before the slides that use their layouts.</summary>
    public Designs Designs { get; set; } = new();

    /// <summary>The slides.</summary>
    public Slides Slides { get; set; } = new();

    /// <summary>The sections, which split the slides.</summary>
    public SectionProperties SectionProperties { get; set; } = new();

    /// <summary>The application that holds the presentation.</summary>
    [JsonIgnore]
    public Application? Application { get; internal set; }

    /// <summary>The path of the file, or empty before the first save.</summary>
    [JsonIgnore]
    public string FullName { get; internal set; } = "";

    /// <summary>The first design's slide master.</summary>
    [JsonIgnore]
    public Master SlideMaster => Designs[1].SlideMaster;

    internal static Presentation CreateNew()
    {
        var presentation = new Presentation();
        presentation.Designs.Items.Add(Design.CreateDefault("Office Theme"));
        presentation.Reattach();
        return presentation;
    }

    /// <summary>Saves to the file it was opened from or saved as.</summary>
    public void Save()
    {
        if (FullName.Length == 0)
            throw new InvalidOperationException("The presentation has not been saved yet; use SaveAs.");
        PresentationFile.Save(this, FullName);
    }

    /// <summary>Saves to a file and makes it the presentation's file.</summary>
    public void SaveAs(string FileName)
    {
        var full = System.IO.Path.GetFullPath(FileName);
        PresentationFile.Save(this, full);
        FullName = full;
    }

    /// <summary>Closes the presentation without saving.</summary>
    public void Close() => Application?.Presentations.Items.Remove(this);

    /// <summary>Points every part at its owner again, after a load or a copy.</summary>
    internal void Reattach()
    {
        foreach (var design in Designs.Items)
            design.SlideMaster.Reattach(this);
        Slides.Owner = this;
        foreach (var slide in Slides.Items)
            slide.Reattach(this);
        SectionProperties.Owner = this;
    }
}
