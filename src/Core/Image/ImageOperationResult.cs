using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Image;

/// <summary>
/// The result of a image command, with the values its getters read.
/// </summary>
public sealed class ImageOperationResult : OperationResult
{
}
