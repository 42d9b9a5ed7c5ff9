// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

public partial class Master
{
    /// <summary>The master's text styles, by PpTextStyleType: ppDefaultStyle (1), ppTitleStyle (2), ppBodyStyle (3).</summary>
    public TextStyles TextStyles { get; set; } = TextStyles.CreateDefault();
}

/// <summary>
/// A master's text styles, indexed by PpTextStyleType.
/// </summary>
public class TextStyles : ComCollection<TextStyle>
{
    internal static TextStyles CreateDefault() => new() { Items = [Style("Calibri", 18), Style("Calibri Light", 44), Style("Calibri", 28)] };

    private static TextStyle Style(string name, float size) =>
        new() { TextFrame = new TextFrame { TextRange = new TextRange { Font = new Font { Name = name, Size = size } } } };
}

/// <summary>
/// A text style: the text format that a master's text of that kind follows.
/// </summary>
public class TextStyle
{
    /// <summary>The style's text frame, whose text range holds the style's font.</summary>
    public TextFrame TextFrame { get; set; } = new();
}
