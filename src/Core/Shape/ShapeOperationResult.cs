using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Shape;

/// <summary>
/// The result of a shape command, with the values its getters read.
/// </summary>
public sealed class ShapeOperationResult : OperationResult
{
}
