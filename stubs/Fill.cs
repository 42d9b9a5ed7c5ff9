// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

/// <summary>
/// A colour as the object model holds it: red + green·256 + blue·65536.
/// </summary>
public class ColorFormat
{
    /// <summary>The colour's RGB value.</summary>
    public int RGB { get; set; }
}

/// <summary>
/// A fill: solid or a two-colour gradient.
/// </summary>
public partial class FillFormat
{
    /// <summary>msoFillSolid.</summary>
    public const int FillSolid = 1;

    /// <summary>msoFillGradient.</summary>
    public const int FillGradient = 3;

    /// <summary>The fill's kind (MsoFillType).</summary>
    public int Type { get; set; } = FillSolid;

    /// <summary>Whether the fill shows (MsoTriState).</summary>
    public int Visible { get; set; } = -1;

    /// <summary>The main colour.</summary>
    public ColorFormat ForeColor { get; set; } = new() { RGB = 0xFFFFFF };

    /// <summary>The second colour of a gradient.</summary>
    public ColorFormat BackColor { get; set; } = new() { RGB = 0xFFFFFF };

    /// <summary>The gradient's style (MsoGradientStyle), when the fill is a gradient.</summary>
    public int GradientStyle { get; set; }

    /// <summary>The gradient's variant, when the fill is a gradient.</summary>
    public int GradientVariant { get; set; }

    /// <summary>Makes the fill a solid colour.</summary>
    public void Solid()
    {
        Type = FillSolid;
        Visible = -1;
        GradientStyle = 0;
        GradientVariant = 0;
    }

    /// <summary>Makes the fill a gradient of the fore and back colours.</summary>
    public void TwoColorGradient(int Style, int Variant)
    {
        if (Style < 1 || Style > 7)
            throw new ArgumentException($"The gradient style {Style} is out of range.", nameof(Style));
        if (Variant < 1 || Variant > 4)
            throw new ArgumentException($"The gradient variant {Variant} is out of range.", nameof(Variant));
        Type = FillGradient;
        Visible = -1;
        GradientStyle = Style;
        GradientVariant = Variant;
    }
}

/// <summary>
/// A slide's or master's background.
/// </summary>
public class Background
{
    /// <summary>The background's fill.</summary>
    public FillFormat Fill { get; set; } = new();
}
