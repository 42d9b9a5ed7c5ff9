using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Layout;

/// <summary>
/// The result of a layout command, with the values its getters read.
/// </summary>
public sealed class LayoutOperationResult : OperationResult
{
}
