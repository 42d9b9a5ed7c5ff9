using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Chart;

/// <summary>
/// The result of a chart command, with the values its getters read.
/// </summary>
public sealed class ChartOperationResult : OperationResult
{
}
