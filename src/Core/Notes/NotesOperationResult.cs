using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Notes;

/// <summary>
/// The result of a notes command, with the values its getters read.
/// </summary>
public sealed class NotesOperationResult : OperationResult
{
    /// <summary>The 1-based index of the slide acted on.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The text of the slide's notes page.</summary>
    public string? NotesText { get; set; }
}
