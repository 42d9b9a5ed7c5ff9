// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

/// <summary>
/// A line: a shape's outline or a table cell's border.
/// </summary>
public partial class LineFormat
{
    /// <summary>The line's colour.</summary>
    public ColorFormat ForeColor { get; set; } = new();

    /// <summary>The line's weight, in points.</summary>
    public float Weight { get; set; } = 1;

    /// <summary>The line's dash style (MsoLineDashStyle; msoLineSolid = 1).</summary>
    public int DashStyle { get; set; } = 1;

    /// <summary>Whether the line shows (MsoTriState).</summary>
    public int Visible { get; set; } = -1;
}
