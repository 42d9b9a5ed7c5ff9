// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

public partial class Shape
{
    /// <summary>The shape's fill.</summary>
    public FillFormat Fill { get; set; } = new();
}
