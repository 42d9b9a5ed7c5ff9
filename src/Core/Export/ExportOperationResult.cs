using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Export;

/// <summary>
/// The result of an export command, with the values its getters read.
/// </summary>
public sealed class ExportOperationResult : OperationResult
{
    /// <summary>The exported slide.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The image format.</summary>
    public string? Format { get; set; }

    /// <summary>The full path of the exported image.</summary>
    public string? OutputPath { get; set; }

    /// <summary>The full path of the folder the images went to.</summary>
    public string? OutputDirectory { get; set; }

    /// <summary>The full paths of the exported images, in slide order.</summary>
    public IReadOnlyList<string>? Files { get; set; }
}
