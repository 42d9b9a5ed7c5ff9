// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

public partial class Application
{
    /// <summary>The SmartArt layouts the application offers.</summary>
    public SmartArtLayouts SmartArtLayouts { get; } = new()
    {
        Items =
        [
            .. new[]
            {
                "Basic Block List", "Vertical Bullet List", "Basic Process", "Basic Cycle", "Hierarchy",
                "Organization Chart", "Basic Radial", "Basic Venn", "Basic Pyramid",
            }.Select(name => new SmartArtLayout { Name = name }),
        ],
    };
}

/// <summary>
/// The SmartArt layouts of the application's gallery.
/// </summary>
public class SmartArtLayouts : ComCollection<SmartArtLayout>
{
}

/// <summary>
/// A SmartArt layout.
/// </summary>
public class SmartArtLayout
{
    /// <summary>The layout's name.</summary>
    public string Name { get; set; } = "";
}
