using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Table;

/// <summary>
/// The result of a table command, with the values its getters read.
/// </summary>
public sealed class TableOperationResult : OperationResult
{
}
