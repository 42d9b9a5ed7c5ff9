using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.TextFrame;

/// <summary>
/// The result of a textframe command, with the values its getters read.
/// </summary>
public sealed class TextFrameOperationResult : OperationResult
{
}
