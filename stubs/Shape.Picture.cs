// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

/// <summary>
/// A picture's adjustments: brightness and contrast (0 to 1, 0.5 as taken), colour type and crop in points.
/// </summary>
public class PictureFormat
{
    /// <summary>The brightness, 0 to 1.</summary>
    public float Brightness { get; set => field = InRange(value, nameof(Brightness)); } = 0.5f;

    /// <summary>The contrast, 0 to 1.</summary>
    public float Contrast { get; set => field = InRange(value, nameof(Contrast)); } = 0.5f;

    /// <summary>The colour type (MsoPictureColorType), msoPictureAutomatic to begin with.</summary>
    public int ColorType { get; set; } = 1;

    /// <summary>Points cropped off the left edge.</summary>
    public float CropLeft { get; set; }

    /// <summary>Points cropped off the top edge.</summary>
    public float CropTop { get; set; }

    /// <summary>Points cropped off the right edge.</summary>
    public float CropRight { get; set; }

    /// <summary>Points cropped off the bottom edge.</summary>
    public float CropBottom { get; set; }

    private static float InRange(float value, string name) =>
        value is >= 0 and <= 1 ? value : throw new ArgumentOutOfRangeException(name, $"The {name} value {value} is out of range (0 to 1).");
}

public partial class Shape
{
    /// <summary>The picture's adjustments, for pictures.</summary>
    public PictureFormat? PictureFormat { get; set; }
}

public partial class Shapes
{
    /// <summary>msoPicture.</summary>
    public const int MsoPicture = 13;

    /// <summary>Inserts a picture from a file, saved with the document (the Core does not link).</summary>
    public Shape AddPicture(string FileName, int LinkToFile, int SaveWithDocument, float Left, float Top, float Width, float Height)
    {
        if (!File.Exists(FileName))
            throw new FileNotFoundException($"The specified file wasn't found: {FileName}", FileName);
        return Add(new Shape { Type = MsoPicture, Left = Left, Top = Top, Width = Width, Height = Height, PictureFormat = new() }, "Picture");
    }
}
