using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.TextFrame;

/// <summary>
/// The result of a text frame command, with the values its getters read.
/// </summary>
public sealed class TextFrameOperationResult : OperationResult
{
    /// <summary>The shape's text.</summary>
    public string? Text { get; set; }

    /// <summary>The font size, in points.</summary>
    public float? FontSize { get; set; }

    /// <summary>Whether the text is bold.</summary>
    public bool? Bold { get; set; }

    /// <summary>Whether the text is italic.</summary>
    public bool? Italic { get; set; }

    /// <summary>Whether the text is underlined.</summary>
    public bool? Underline { get; set; }

    /// <summary>The font colour.</summary>
    public byte? Red { get; set; }

    /// <summary>See <see cref="Red"/>.</summary>
    public byte? Green { get; set; }

    /// <summary>See <see cref="Red"/>.</summary>
    public byte? Blue { get; set; }

    /// <summary>The font's name.</summary>
    public string? FontName { get; set; }

    /// <summary>The paragraph alignment's name.</summary>
    public string? Alignment { get; set; }

    /// <summary>Whether bullets show.</summary>
    public bool? BulletEnabled { get; set; }

    /// <summary>The bullet character.</summary>
    public string? BulletCharacter { get; set; }

    /// <summary>The auto-size mode's name.</summary>
    public string? AutoSize { get; set; }
}
