using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.SmartArt;

/// <summary>
/// The result of a smartart command, with the values its getters read.
/// </summary>
public sealed class SmartArtOperationResult : OperationResult
{
}
