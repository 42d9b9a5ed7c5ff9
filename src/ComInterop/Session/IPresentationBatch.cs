namespace Ralvetor.PowerPointMcp.ComInterop.Session;

/// <summary>
/// One session's open presentation, as the Core commands act on it.
/// </summary>
public interface IPresentationBatch
{
    /// <summary>The open presentation, late-bound to PowerPoint's object model.</summary>
    dynamic Presentation { get; }

    /// <summary>The application that holds the presentation.</summary>
    dynamic Application { get; }
}
