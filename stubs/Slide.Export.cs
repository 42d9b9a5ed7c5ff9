// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
// Slide.Export writes a blank white PNG of the requested size for every filter it accepts: the bytes are PNG even in a .jpg or .gif file.
using System.Buffers.Binary;
using System.IO.Compression;

namespace PowerPointStub;

/// <summary>
/// The presentation's slide size.
/// </summary>
public class PageSetup
{
    /// <summary>The slide width, in points.</summary>
    public float SlideWidth { get; set; } = 960;

    /// <summary>The slide height, in points.</summary>
    public float SlideHeight { get; set; } = 540;
}

public partial class Presentation
{
    /// <summary>The slide size.</summary>
    public PageSetup PageSetup { get; set; } = new();
}

public partial class Slide
{
    private static readonly string[] Filters = ["PNG", "JPG", "GIF"];

    /// <summary>
    /// Writes the slide as an image (blank: the stand-in has no renderer). A size of 0 follows the
    /// other side's proportion, or the slide size at 96 dpi when both are 0.
    /// </summary>
    public void Export(string FileName, string FilterName, int ScaleWidth = 0, int ScaleHeight = 0)
    {
        if (!Filters.Contains(FilterName, StringComparer.OrdinalIgnoreCase))
            throw new ArgumentException($"The filter '{FilterName}' is not supported. Accepted: {string.Join(", ", Filters)}.", nameof(FilterName));
        var page = Parent!.PageSetup;
        int width = ScaleWidth > 0 ? ScaleWidth : ScaleHeight > 0 ? (int)Math.Round(ScaleHeight * page.SlideWidth / page.SlideHeight) : (int)(page.SlideWidth * 96 / 72);
        int height = ScaleHeight > 0 ? ScaleHeight : (int)Math.Round(width * page.SlideHeight / page.SlideWidth);
        File.WriteAllBytes(FileName, BlankPng(width, height));
    }

    /// <summary>A white RGB PNG: signature, IHDR, one IDAT of zlib-packed rows, IEND.</summary>
    private static byte[] BlankPng(int width, int height)
    {
        var pixels = new MemoryStream();
        using (var zlib = new ZLibStream(pixels, CompressionLevel.Optimal, leaveOpen: true))
        {
            var row = new byte[1 + width * 3];
            Array.Fill(row, (byte)0xFF, 1, width * 3);
            for (int y = 0; y < height; y++)
                zlib.Write(row);
        }
        var header = new byte[13];
        BinaryPrimitives.WriteInt32BigEndian(header, width);
        BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
        header[8] = 8; // bit depth
        header[9] = 2; // colour type: RGB
        var png = new MemoryStream();
        png.Write([0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A]);
        Chunk(png, "IHDR", header);
        Chunk(png, "IDAT", pixels.ToArray());
        Chunk(png, "IEND", []);
        return png.ToArray();
    }

    private static void Chunk(Stream png, string type, byte[] data)
    {
        var body = new byte[4 + data.Length];
        System.Text.Encoding.ASCII.GetBytes(type, body);
        data.CopyTo(body, 4);
        Span<byte> number = stackalloc byte[4];
        BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
        png.Write(number);
        png.Write(body);
        BinaryPrimitives.WriteUInt32BigEndian(number, Crc32(body));
        png.Write(number);
    }

    private static uint Crc32(byte[] bytes)
    {
        uint crc = 0xFFFFFFFF;
        foreach (var b in bytes)
        {
            crc ^= b;
            for (int k = 0; k < 8; k++)
                crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
        }
        return ~crc;
    }
}
