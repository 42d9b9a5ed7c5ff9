using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Animation;

/// <summary>
/// The result of a animation command, with the values its getters read.
/// </summary>
public sealed class AnimationOperationResult : OperationResult
{
}
