// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// A shape's text frame.
/// </summary>
public partial class TextFrame
{
    /// <summary>The frame's text.</summary>
    public TextRange TextRange { get; set; } = new();
}

/// <summary>
/// A run of text.
/// </summary>
public partial class TextRange
{
    /// <summary>The text.</summary>
    public string Text { get; set; } = "";
}

public partial class Shape
{
    /// <summary>The shape's text frame, for shapes that hold text.</summary>
    public TextFrame? TextFrame { get; set; }

    /// <summary>Whether the shape has a text frame (MsoTriState).</summary>
    [JsonIgnore]
    public int HasTextFrame => TextFrame != null ? -1 : 0;
}
