// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

/// <summary>
/// The character format of a run of text.
/// </summary>
public partial class Font
{
    /// <summary>The typeface's name.</summary>
    public string Name { get; set; } = "Calibri";

    /// <summary>The size, in points.</summary>
    public float Size { get; set; } = 18;

    /// <summary>Whether the text is bold (MsoTriState).</summary>
    public int Bold { get; set; }

    /// <summary>The text's colour.</summary>
    public ColorFormat Color { get; set; } = new();
}

public partial class TextRange
{
    /// <summary>The text's character format.</summary>
    public Font Font { get; set; } = new();
}
