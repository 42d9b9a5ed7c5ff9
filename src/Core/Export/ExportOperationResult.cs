using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Export;

/// <summary>
/// The result of a export command, with the values its getters read.
/// </summary>
public sealed class ExportOperationResult : OperationResult
{
}
