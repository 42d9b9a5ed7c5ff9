using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Notes;

/// <summary>
/// The result of a notes command, with the values its getters read.
/// </summary>
public sealed class NotesOperationResult : OperationResult
{
}
