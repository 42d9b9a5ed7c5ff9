using Ralvetor.PowerPointMcp.ComInterop.Session;
using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Utilities;

/// <summary>
/// What the Core commands share: running a command into a result, finding slides and shapes by
/// 1-based index, colours, and the object model's named constants.
/// </summary>
public static class CommandHelpers
{
    /// <summary>MsoTriState msoTrue.</summary>
    public const int MsoTrue = -1;

    /// <summary>MsoTriState msoFalse.</summary>
    public const int MsoFalse = 0;

    /// <summary>
    /// Runs a command's body: its result succeeds; any exception becomes a failed result with the message.
    /// </summary>
    public static T Run<T>(Func<T> body) where T : OperationResult, new()
    {
        try
        {
            var result = body();
            result.Success = true;
            return result;
        }
        catch (Exception e)
        {
            return new T { Success = false, ErrorMessage = e.Message };
        }
    }

    /// <summary>The slide at a 1-based index.</summary>
    public static dynamic GetSlide(IPresentationBatch batch, int slideIndex)
    {
        dynamic slides = batch.Presentation.Slides;
        CheckIndex(slideIndex, slides.Count, "Slide index");
        return slides[slideIndex];
    }

    /// <summary>The shape at a 1-based index on a slide.</summary>
    public static dynamic GetShape(IPresentationBatch batch, int slideIndex, int shapeIndex)
    {
        dynamic shapes = GetSlide(batch, slideIndex).Shapes;
        CheckIndex(shapeIndex, shapes.Count, "Shape index");
        return shapes[shapeIndex];
    }

    /// <summary>Fails when a 1-based index is not from 1 to a count, naming what the index is.</summary>
    public static void CheckIndex(int index, int count, string what)
    {
        if (index < 1 || index > count)
            throw new ArgumentOutOfRangeException(null, $"{what} {index} is out of range (1 to {count}).");
    }

    /// <summary>The object model's RGB value of a colour.</summary>
    public static int ToRgb(byte red, byte green, byte blue) => red + green * 256 + blue * 65536;

    /// <summary>The colour of an RGB value.</summary>
    public static (byte Red, byte Green, byte Blue) FromRgb(int rgb) =>
        ((byte)(rgb & 0xFF), (byte)((rgb >> 8) & 0xFF), (byte)((rgb >> 16) & 0xFF));

    /// <summary>MsoFillType msoFillGradient.</summary>
    private const int MsoFillGradient = 3;

    /// <summary>
    /// Gives a fill a gradient of a style already looked up, then its two colours, and names them in the
    /// result; a refused gradient leaves the fill as it was.
    /// </summary>
    public static void SetGradient(BackgroundResult result, dynamic fill, byte red1, byte green1, byte blue1, byte red2, byte green2, byte blue2, int style, int gradientVariant)
    {
        fill.TwoColorGradient(style, gradientVariant);
        fill.ForeColor.RGB = ToRgb(red1, green1, blue1);
        fill.BackColor.RGB = ToRgb(red2, green2, blue2);
        result.GradientStyle = NameOf(GradientStyles, style);
        result.GradientVariant = gradientVariant;
    }

    /// <summary>Reads a gradient fill into a result; a fill that is not a gradient fails, naming its owner.</summary>
    public static void ReadGradient(BackgroundResult result, dynamic fill, string owner)
    {
        if ((int)fill.Type != MsoFillGradient)
            throw new InvalidOperationException($"{owner} is not a gradient.");
        (result.Red, result.Green, result.Blue) = FromRgb((int)fill.ForeColor.RGB);
        (result.Red2, result.Green2, result.Blue2) = FromRgb((int)fill.BackColor.RGB);
        result.GradientStyle = NameOf(GradientStyles, (int)fill.GradientStyle);
        result.GradientVariant = (int)fill.GradientVariant;
    }

    /// <summary>MsoGradientStyle names, as the CLI and MCP options give them.</summary>
    public static readonly IReadOnlyDictionary<string, int> GradientStyles = Names(
        ("msoGradientHorizontal", 1), ("msoGradientVertical", 2), ("msoGradientDiagonalUp", 3),
        ("msoGradientDiagonalDown", 4), ("msoGradientFromCorner", 5), ("msoGradientFromTitle", 6),
        ("msoGradientFromCenter", 7));

    /// <summary>MsoLineDashStyle names: Solid, Dash, Dot, DashDot and the rest.</summary>
    public static readonly IReadOnlyDictionary<string, int> DashStyles = Names(
        ("Solid", 1), ("SquareDot", 2), ("Dot", 3), ("RoundDot", 3), ("Dash", 4), ("DashDot", 5),
        ("DashDotDot", 6), ("LongDash", 7), ("LongDashDot", 8));

    /// <summary>Builds a case-insensitive table of named constants.</summary>
    public static IReadOnlyDictionary<string, int> Names(params (string Name, int Value)[] entries) =>
        entries.ToDictionary(e => e.Name, e => e.Value, StringComparer.OrdinalIgnoreCase);

    /// <summary>The constant of a name; an unknown name fails with the accepted names.</summary>
    public static int Lookup(IReadOnlyDictionary<string, int> names, string? name, string what) =>
        name != null && names.TryGetValue(name, out var value)
            ? value
            : throw new ArgumentException($"Unknown {what} '{name}'. Accepted: {string.Join(", ", names.Keys)}.");

    /// <summary>The first name of a constant, or its number when it has none.</summary>
    public static string NameOf(IReadOnlyDictionary<string, int> names, int value) =>
        names.FirstOrDefault(e => e.Value == value).Key ?? value.ToString();
}
