// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// The stand-in's own file format: the presentation's state as JSON (not .pptx).
/// </summary>
internal static class PresentationFile
{
    internal static readonly JsonSerializerOptions Options = new()
    {
        ReferenceHandler = ReferenceHandler.Preserve,
        MaxDepth = 256,
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    };

    internal static void Save(Presentation presentation, string path)
    {
        var folder = System.IO.Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(folder))
            Directory.CreateDirectory(folder);
        File.WriteAllText(path, JsonSerializer.Serialize(presentation, Options));
    }

    internal static Presentation Load(string path)
    {
        Presentation presentation;
        try
        {
            presentation = JsonSerializer.Deserialize<Presentation>(File.ReadAllText(path), Options)
                ?? throw new InvalidDataException("empty file");
        }
        catch (JsonException e)
        {
            throw new InvalidDataException($"PowerPoint can't read {path}: {e.Message}", e);
        }
        presentation.Reattach();
        return presentation;
    }

    /// <summary>A deep copy of a part, with its references to outside parts copied too.</summary>
    internal static T Copy<T>(T value) =>
        JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value, Options), Options)!;
}
