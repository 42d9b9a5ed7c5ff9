using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Master;

/// <summary>
/// The result of a master command, with the values its getters read.
/// </summary>
public sealed class MasterOperationResult : OperationResult
{
}
