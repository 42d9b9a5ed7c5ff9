using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Notes;

/// <summary>
/// Speaker notes commands, through a slide's NotesPage.
/// </summary>
public sealed class NotesCommands : INotesCommands
{
    /// <summary>The notes body's place among the notes page's placeholders (the slide image is first).</summary>
    private const int NotesBodyPlaceholder = 2;

    /// <inheritdoc />
    public NotesOperationResult SetNotesText(IPresentationBatch batch, int slideIndex, string text) => Run(() =>
    {
        NotesBody(batch, slideIndex).TextFrame.TextRange.Text = text ?? "";
        return new NotesOperationResult { SlideIndex = slideIndex, NotesText = text ?? "" };
    });

    /// <inheritdoc />
    public NotesOperationResult GetNotesText(IPresentationBatch batch, int slideIndex) => Run(() =>
        new NotesOperationResult { SlideIndex = slideIndex, NotesText = NotesBody(batch, slideIndex).TextFrame.TextRange.Text });

    /// <summary>The body placeholder of a slide's notes page.</summary>
    private static dynamic NotesBody(IPresentationBatch batch, int slideIndex) =>
        GetSlide(batch, slideIndex).NotesPage.Shapes.Placeholders.Item(NotesBodyPlaceholder);
}
