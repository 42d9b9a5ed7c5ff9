// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

public partial class TextFrame
{
    /// <summary>How the frame sizes itself to its text (PpAutoSize).</summary>
    public int AutoSize { get; set; }
}

public partial class TextRange
{
    /// <summary>The text's paragraph format.</summary>
    public ParagraphFormat ParagraphFormat { get; set; } = new();
}

public partial class Font
{
    /// <summary>Italic (MsoTriState).</summary>
    public int Italic { get; set; }

    /// <summary>Underline (MsoTriState).</summary>
    public int Underline { get; set; }
}

/// <summary>
/// A paragraph's format.
/// </summary>
public class ParagraphFormat
{
    /// <summary>The alignment (PpParagraphAlignment), left by default.</summary>
    public int Alignment { get; set; } = 1;

    /// <summary>The bullet.</summary>
    public BulletFormat Bullet { get; set; } = new();
}

/// <summary>
/// A paragraph's bullet.
/// </summary>
public class BulletFormat
{
    /// <summary>Whether the bullet shows (MsoTriState).</summary>
    public int Visible { get; set; }

    /// <summary>The bullet's character code.</summary>
    public int Character { get; set; } = 8226;
}
