// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

/// <summary>
/// The character format of a run of text.
/// </summary>
public partial class Font
{
    /// <summary>The typeface's name.</summary>
    public string Name { get; set; } = "Calibri";

    private float size = 18;

    /// <summary>The size, in points: 1 to 4000.</summary>
    public float Size
    {
        get => size;
        set => size = value is >= 1 and <= 4000 ? value : throw new ArgumentOutOfRangeException(nameof(Size), $"The font size {value} is out of range (1 to 4000).");
    }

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
