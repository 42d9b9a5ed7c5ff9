/*
 * Sets and reads text and text formatting on a shape. Each command runs inside Run and reaches the
 * shape through TextFrame, which rejects shapes without a text frame, or through TextRange on top
 * of it. Text and formatting changes therefore apply to the shape's whole text range. Booleans are
 * written as MsoTrue or MsoFalse and read back as true for any value other than MsoFalse.
 * Alignment and auto-size names go through their dictionaries, with Lookup on the way in and
 * NameOf on the way out. Most setters echo their input instead of reading it back.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.TextFrame;

/// <summary>
/// Text frame commands, through a shape's TextFrame.TextRange, its Font and ParagraphFormat.
/// </summary>
public sealed class TextFrameCommands : ITextFrameCommands
{
    /// <summary>PpParagraphAlignment names.</summary>
    private static readonly IReadOnlyDictionary<string, int> Alignments = Names(
        ("left", 1), ("center", 2), ("right", 3), ("justify", 4), ("distribute", 5));

    /// <summary>PpAutoSize names.</summary>
    private static readonly IReadOnlyDictionary<string, int> AutoSizes = Names(
        ("none", 0), ("shape-to-fit-text", 1));

    /// <inheritdoc />
    public TextFrameOperationResult SetText(IPresentationBatch batch, int slideIndex, int shapeIndex, string? text) => Run(() =>
    {
        // Null text is written as an empty string, replacing all the shape's text; the result
        // echoes the same value.
        TextRange(batch, slideIndex, shapeIndex).Text = text ?? "";
        return new TextFrameOperationResult { Text = text ?? "" };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetText(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new TextFrameOperationResult { Text = TextRange(batch, slideIndex, shapeIndex).Text });

    /// <inheritdoc />
    public TextFrameOperationResult SetFontSize(IPresentationBatch batch, int slideIndex, int shapeIndex, float fontSize) => Run(() =>
    {
        // The size applies to the whole range and is echoed, not read back.
        TextRange(batch, slideIndex, shapeIndex).Font.Size = fontSize;
        return new TextFrameOperationResult { FontSize = fontSize };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetFontSize(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new TextFrameOperationResult { FontSize = (float)TextRange(batch, slideIndex, shapeIndex).Font.Size });

    /// <inheritdoc />
    public TextFrameOperationResult SetBold(IPresentationBatch batch, int slideIndex, int shapeIndex, bool bold) => Run(() =>
    {
        // The Font property takes a tri-state number here, not a bool.
        TextRange(batch, slideIndex, shapeIndex).Font.Bold = bold ? MsoTrue : MsoFalse;
        return new TextFrameOperationResult { Bold = bold };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetBold(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new TextFrameOperationResult { Bold = (int)TextRange(batch, slideIndex, shapeIndex).Font.Bold != MsoFalse });

    /// <inheritdoc />
    public TextFrameOperationResult SetFontColor(IPresentationBatch batch, int slideIndex, int shapeIndex, byte red, byte green, byte blue) => Run(() =>
    {
        TextRange(batch, slideIndex, shapeIndex).Font.Color.RGB = ToRgb(red, green, blue);
        return new TextFrameOperationResult { Red = red, Green = green, Blue = blue };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetFontColor(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
    {
        // The colour arrives through dynamic, so it is cast to int before FromRgb splits it into
        // red, green and blue.
        var (red, green, blue) = FromRgb((int)TextRange(batch, slideIndex, shapeIndex).Font.Color.RGB);
        return new TextFrameOperationResult { Red = red, Green = green, Blue = blue };
    });

    /// <inheritdoc />
    public TextFrameOperationResult SetItalic(IPresentationBatch batch, int slideIndex, int shapeIndex, bool italic) => Run(() =>
    {
        TextRange(batch, slideIndex, shapeIndex).Font.Italic = italic ? MsoTrue : MsoFalse;
        return new TextFrameOperationResult { Italic = italic };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetItalic(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new TextFrameOperationResult { Italic = (int)TextRange(batch, slideIndex, shapeIndex).Font.Italic != MsoFalse });

    /// <inheritdoc />
    public TextFrameOperationResult SetUnderline(IPresentationBatch batch, int slideIndex, int shapeIndex, bool underline) => Run(() =>
    {
        TextRange(batch, slideIndex, shapeIndex).Font.Underline = underline ? MsoTrue : MsoFalse;
        return new TextFrameOperationResult { Underline = underline };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetUnderline(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new TextFrameOperationResult { Underline = (int)TextRange(batch, slideIndex, shapeIndex).Font.Underline != MsoFalse });

    /// <inheritdoc />
    public TextFrameOperationResult SetFontName(IPresentationBatch batch, int slideIndex, int shapeIndex, string? fontName) => Run(() =>
    {
        // The name is passed on as given and echoed in the result.
        TextRange(batch, slideIndex, shapeIndex).Font.Name = fontName;
        return new TextFrameOperationResult { FontName = fontName };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetFontName(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new TextFrameOperationResult { FontName = TextRange(batch, slideIndex, shapeIndex).Font.Name });

    /// <inheritdoc />
    public TextFrameOperationResult SetAlignment(IPresentationBatch batch, int slideIndex, int shapeIndex, string? alignment) => Run(() =>
    {
        // The name is looked up before the shape is fetched, so an unknown alignment fails without
        // touching the shape.
        int value = Lookup(Alignments, alignment, "alignment");
        TextRange(batch, slideIndex, shapeIndex).ParagraphFormat.Alignment = value;
        // NameOf gives the dictionary's key for the value, and the result reports that key rather
        // than the input string.
        return new TextFrameOperationResult { Alignment = NameOf(Alignments, value) };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetAlignment(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new TextFrameOperationResult { Alignment = NameOf(Alignments, (int)TextRange(batch, slideIndex, shapeIndex).ParagraphFormat.Alignment) });

    /// <inheritdoc />
    public TextFrameOperationResult SetBullet(IPresentationBatch batch, int slideIndex, int shapeIndex, bool enabled, string? character) => Run(() =>
    {
        dynamic bullet = TextRange(batch, slideIndex, shapeIndex).ParagraphFormat.Bullet;
        bullet.Visible = enabled ? MsoTrue : MsoFalse;
        // A character is set only when the bullet is on and a non-empty string is given. Only its
        // first char is used, as its UTF-16 code: "ab" sets code 97, 'a'. When no character is
        // given, the bullet keeps its current one.
        if (enabled && !string.IsNullOrEmpty(character))
            bullet.Character = (int)character[0];
        // The character is read back from the bullet, so the result shows the one in use even when
        // none was passed. The dynamic value is cast to int, then to char, and a disabled bullet
        // reports no character.
        return new TextFrameOperationResult { BulletEnabled = enabled, BulletCharacter = enabled ? ((char)(int)bullet.Character).ToString() : null };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetBullet(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
    {
        dynamic bullet = TextRange(batch, slideIndex, shapeIndex).ParagraphFormat.Bullet;
        bool enabled = (int)bullet.Visible != MsoFalse;
        return new TextFrameOperationResult { BulletEnabled = enabled, BulletCharacter = enabled ? ((char)(int)bullet.Character).ToString() : null };
    });

    /// <inheritdoc />
    public TextFrameOperationResult SetAutoSize(IPresentationBatch batch, int slideIndex, int shapeIndex, string? autoSize) => Run(() =>
    {
        int value = Lookup(AutoSizes, autoSize, "auto-size");
        // Auto-size belongs to the TextFrame, not the TextRange, so this method and GetAutoSize
        // skip the TextRange step.
        TextFrame(batch, slideIndex, shapeIndex).AutoSize = value;
        return new TextFrameOperationResult { AutoSize = NameOf(AutoSizes, value) };
    });

    /// <inheritdoc />
    public TextFrameOperationResult GetAutoSize(IPresentationBatch batch, int slideIndex, int shapeIndex) => Run(() =>
        new TextFrameOperationResult { AutoSize = NameOf(AutoSizes, (int)TextFrame(batch, slideIndex, shapeIndex).AutoSize) });

    /// <summary>A shape's text frame; a shape without one fails with a message.</summary>
    private static dynamic TextFrame(IPresentationBatch batch, int slideIndex, int shapeIndex)
    {
        dynamic shape = GetShape(batch, slideIndex, shapeIndex);
        // Only MsoFalse is rejected; any other HasTextFrame value lets the shape through.
        if ((int)shape.HasTextFrame == MsoFalse)
            throw new InvalidOperationException($"Shape {shapeIndex} on slide {slideIndex} has no text frame.");
        return shape.TextFrame;
    }

    /// <summary>
    /// Every text, font and paragraph command goes through here, so the text-frame check runs
    /// before the range is touched.
    /// </summary>
    private static dynamic TextRange(IPresentationBatch batch, int slideIndex, int shapeIndex) =>
        TextFrame(batch, slideIndex, shapeIndex).TextRange;
}
