using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Notes;

/// <summary>
/// Commands on speaker notes in an open presentation; indexes are 1-based.
/// </summary>
public interface INotesCommands
{
    /// <summary>Sets the text of a slide's notes page.</summary>
    NotesOperationResult SetNotesText(IPresentationBatch batch, int slideIndex, string text);

    /// <summary>Reads the text of a slide's notes page.</summary>
    NotesOperationResult GetNotesText(IPresentationBatch batch, int slideIndex);
}
