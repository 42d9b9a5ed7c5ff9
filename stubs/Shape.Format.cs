// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

/// <summary>
/// A shape's shadow.
/// </summary>
public class ShadowFormat
{
    /// <summary>Whether the shadow shows (MsoTriState).</summary>
    public int Visible { get; set; }

    /// <summary>The shadow's colour.</summary>
    public ColorFormat ForeColor { get; set; } = new();

    /// <summary>The shadow's transparency, from 0 to 1.</summary>
    public float Transparency { get; set; }

    /// <summary>The shadow's blur, in points.</summary>
    public float Blur { get; set; }

    /// <summary>The shadow's horizontal offset, in points.</summary>
    public float OffsetX { get; set; }

    /// <summary>The shadow's vertical offset, in points.</summary>
    public float OffsetY { get; set; }
}

/// <summary>
/// A shape's glow; a radius of 0 shows none.
/// </summary>
public class GlowFormat
{
    /// <summary>The glow's colour.</summary>
    public ColorFormat Color { get; set; } = new();

    /// <summary>The glow's radius, in points.</summary>
    public float Radius { get; set; }

    /// <summary>The glow's transparency, from 0 to 1.</summary>
    public float Transparency { get; set; }
}

/// <summary>
/// A shape's reflection; type 0 (msoReflectionTypeNone) shows none.
/// </summary>
public class ReflectionFormat
{
    /// <summary>The reflection's preset (MsoReflectionType).</summary>
    public int Type { get; set; }

    /// <summary>The reflection's transparency, from 0 to 1.</summary>
    public float Transparency { get; set; }

    /// <summary>The reflection's size, in percent of the shape.</summary>
    public float Size { get; set; }

    /// <summary>The reflection's blur, in points.</summary>
    public float Blur { get; set; }
}

/// <summary>
/// A shape's soft edge.
/// </summary>
public class SoftEdgeFormat
{
    /// <summary>The soft edge's radius, in points.</summary>
    public float Radius { get; set; }
}

/// <summary>
/// A shape's 3-D format: its top bevel.
/// </summary>
public class ThreeDFormat
{
    /// <summary>The top bevel's kind (MsoBevelType; 1 is none).</summary>
    public int BevelTopType { get; set; } = 1;

    /// <summary>The top bevel's depth, in points.</summary>
    public float BevelTopDepth { get; set; }

    /// <summary>The top bevel's inset, in points.</summary>
    public float BevelTopInset { get; set; }
}

public partial class Shape
{
    /// <summary>The shape's fill.</summary>
    public FillFormat Fill { get; set; } = new();

    /// <summary>The shape's outline.</summary>
    public LineFormat Line { get; set; } = new() { Weight = 0.75f };

    /// <summary>The shape's shadow.</summary>
    public ShadowFormat Shadow { get; set; } = new();

    /// <summary>The shape's glow.</summary>
    public GlowFormat Glow { get; set; } = new();

    /// <summary>The shape's reflection.</summary>
    public ReflectionFormat Reflection { get; set; } = new();

    /// <summary>The shape's soft edge.</summary>
    public SoftEdgeFormat SoftEdge { get; set; } = new();

    /// <summary>The shape's 3-D format.</summary>
    public ThreeDFormat ThreeD { get; set; } = new();
}
