/*
 * Reads and changes the presentation's slide master: the fonts of its title and body text styles,
 * and its background as a solid colour or a two-colour gradient. It also lists and deletes masters
 * through the Designs collection, where each design holds one master. Every command body runs
 * inside Run and returns a MasterOperationResult, with a font's colour carried in Red, Green and
 * Blue. WriteFont changes only the font parts it is given, then calls ReadFont, so setters and
 * getters report values in the same form.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Master;

/// <summary>
/// Slide master commands, through the presentation's SlideMaster (its TextStyles and Background) and Designs.
/// </summary>
public sealed class MasterCommands : IMasterCommands
{
    /// <summary>PpTextStyleType ppTitleStyle.</summary>
    private const int TitleStyle = 2;

    /// <summary>PpTextStyleType ppBodyStyle.</summary>
    private const int BodyStyle = 3;

    /// <inheritdoc />
    public MasterOperationResult GetTitleFont(IPresentationBatch batch) => Run(() => ReadFont(batch, TitleStyle));

    /// <inheritdoc />
    public MasterOperationResult SetTitleFont(IPresentationBatch batch, string? fontName, float? fontSize, bool? bold, byte? red, byte? green, byte? blue) =>
        Run(() => WriteFont(batch, TitleStyle, fontName, fontSize, bold, red, green, blue));

    /// <inheritdoc />
    public MasterOperationResult GetBodyFont(IPresentationBatch batch) => Run(() => ReadFont(batch, BodyStyle));

    /// <inheritdoc />
    public MasterOperationResult SetBodyFont(IPresentationBatch batch, string? fontName, float? fontSize, bool? bold, byte? red, byte? green, byte? blue) =>
        Run(() => WriteFont(batch, BodyStyle, fontName, fontSize, bold, red, green, blue));

    /// <inheritdoc />
    public MasterOperationResult GetBackgroundColor(IPresentationBatch batch) => Run(() =>
    {
        // The fore colour is read whatever kind of fill the background has, so for a gradient this
        // is only its first colour.
        var (red, green, blue) = FromRgb((int)batch.Presentation.SlideMaster.Background.Fill.ForeColor.RGB);
        return new MasterOperationResult { Red = red, Green = green, Blue = blue };
    });

    /// <inheritdoc />
    public MasterOperationResult SetBackgroundColor(IPresentationBatch batch, byte red, byte green, byte blue) => Run(() =>
    {
        dynamic fill = batch.Presentation.SlideMaster.Background.Fill;
        // Solid is called before the colour is set, so the colour goes onto a solid fill and not
        // onto whatever fill was there before.
        fill.Solid();
        fill.ForeColor.RGB = ToRgb(red, green, blue);
        return new MasterOperationResult { Red = red, Green = green, Blue = blue };
    });

    /// <inheritdoc />
    public MasterOperationResult SetGradientBackground(IPresentationBatch batch, byte red1, byte green1, byte blue1, byte red2, byte green2, byte blue2, string gradientStyle, int gradientVariant) => Run(() =>
    {
        // The style name is resolved before the background is touched, so an unknown name fails
        // with the fill unchanged.
        int style = Lookup(GradientStyles, gradientStyle, "gradient style");
        var result = new MasterOperationResult();
        SetGradient(result, batch.Presentation.SlideMaster.Background.Fill, red1, green1, blue1, red2, green2, blue2, style, gradientVariant);
        return result;
    });

    /// <inheritdoc />
    public MasterOperationResult GetGradientBackground(IPresentationBatch batch) => Run(() =>
    {
        var result = new MasterOperationResult();
        // The label describes this fill to ReadGradient.
        ReadGradient(result, batch.Presentation.SlideMaster.Background.Fill, "The slide master's background");
        return result;
    });

    /// <inheritdoc />
    public MasterOperationResult ListMasters(IPresentationBatch batch) => Run(() =>
    {
        dynamic designs = batch.Presentation.Designs;
        var names = new List<string>();
        // Designs is 1-based and its Count is read again on each pass. With no designs the loop
        // never runs, and the result has a count of 0 and an empty list.
        for (int i = 1; i <= designs.Count; i++)
            names.Add((string)designs[i].SlideMaster.Name);
        return new MasterOperationResult { MasterCount = names.Count, MasterNames = names };
    });

    /// <inheritdoc />
    public MasterOperationResult DeleteMaster(IPresentationBatch batch, int masterIndex) => Run(() =>
    {
        dynamic designs = batch.Presentation.Designs;
        int count = designs.Count;
        // The index is range-checked before the only-master test, so index 3 with one master is
        // reported as out of range. Index 1 with one master passes the check and then throws
        // below.
        CheckIndex(masterIndex, count, "Master index");
        if (count == 1)
            throw new InvalidOperationException("Cannot delete the only slide master: a presentation needs at least one.");
        designs[masterIndex].Delete();
        // Count is read again after the delete, so it gives the number of masters left, for
        // example 3 becomes 2.
        return new MasterOperationResult { MasterIndex = masterIndex, MasterCount = designs.Count };
    });

    /// <summary>The font of one of the slide master's text styles.</summary>
    private static dynamic StyleFont(IPresentationBatch batch, int textStyle) =>
        batch.Presentation.SlideMaster.TextStyles.Item(textStyle).TextFrame.TextRange.Font;

    /// <summary>Reads a text style's font.</summary>
    private static MasterOperationResult ReadFont(IPresentationBatch batch, int textStyle)
    {
        dynamic font = StyleFont(batch, textStyle);
        var (red, green, blue) = FromRgb((int)font.Color.RGB);
        return new MasterOperationResult
        {
            FontName = font.Name, FontSize = (float)font.Size, Bold = (int)font.Bold != MsoFalse, Red = red, Green = green, Blue = blue,
        };
    }

    /// <summary>Changes the given parts of a text style's font (a colour part left out keeps its value), then reads it back.</summary>
    private static MasterOperationResult WriteFont(IPresentationBatch batch, int textStyle, string? fontName, float? fontSize, bool? bold, byte? red, byte? green, byte? blue)
    {
        dynamic font = StyleFont(batch, textStyle);
        // A null argument leaves that part of the font as it is.
        if (fontName != null)
            font.Name = fontName;
        if (fontSize != null)
            font.Size = fontSize.Value;
        if (bold != null)
            font.Bold = bold.Value ? MsoTrue : MsoFalse;
        // When any colour part is given, the current colour is split first so the missing parts
        // keep their values. For example, a current colour of (10,20,30) with only red=255 becomes
        // (255,20,30). With no colour part given, the colour is not written at all.
        if (red != null || green != null || blue != null)
        {
            var (r, g, b) = FromRgb((int)font.Color.RGB);
            font.Color.RGB = ToRgb(red ?? r, green ?? g, blue ?? b);
        }
        // The font is read back, so the result shows the values as stored rather than as
        // requested.
        return ReadFont(batch, textStyle);
    }
}
