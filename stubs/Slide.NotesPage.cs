// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

public partial class Slide
{
    /// <summary>The slide's notes page.</summary>
    public NotesPage NotesPage { get; set; } = NotesPage.CreateDefault();
}

/// <summary>
/// A slide's notes page: the slide image placeholder, then the notes body placeholder.
/// </summary>
public class NotesPage
{
    /// <summary>The page's shapes.</summary>
    public Shapes Shapes { get; set; } = new();

    internal static NotesPage CreateDefault()
    {
        var page = new NotesPage();
        page.Shapes.Add(new Shape { Type = Shapes.MsoPlaceholder, Left = 90, Top = 54, Width = 360, Height = 202.5f }, "Slide Image Placeholder");
        page.Shapes.Add(new Shape { Type = Shapes.MsoPlaceholder, Left = 54, Top = 346.5f, Width = 432, Height = 283.5f, TextFrame = new TextFrame() }, "Notes Placeholder");
        return page;
    }
}

public partial class Shapes
{
    /// <summary>msoPlaceholder, the shape type of placeholders.</summary>
    internal const int MsoPlaceholder = 14;

    /// <summary>The placeholders among the shapes, in order.</summary>
    [JsonIgnore]
    public ComCollection<Shape> Placeholders => new() { Items = Items.Where(s => s.Type == MsoPlaceholder).ToList() };
}
