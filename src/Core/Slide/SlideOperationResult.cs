using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Slide;

/// <summary>
/// The result of a slide command, with the values its getters read.
/// </summary>
public sealed class SlideOperationResult : OperationResult
{
}
