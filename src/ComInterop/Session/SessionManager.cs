using System.Collections.Concurrent;

namespace Ralvetor.PowerPointMcp.ComInterop.Session;

/// <summary>
/// An open session: its id and the file its presentation came from.
/// </summary>
public sealed record SessionInfo(string SessionId, string FilePath);

/// <summary>
/// Holds the open sessions, each with one presentation of one PowerPoint application.
/// </summary>
public sealed class SessionManager
{
    /// <summary>PowerPoint's COM ProgId.</summary>
    private const string ProgId = "PowerPoint.Application";

    private readonly ConcurrentDictionary<string, PresentationBatch> sessions = new();
    private readonly Lazy<dynamic> application = new(CreateApplication);

    /// <summary>
    /// PowerPoint's Application by its ProgId; where COM has none, the stand-in from stubs/.
    /// </summary>
    private static dynamic CreateApplication()
    {
        var type = Type.GetTypeFromProgID(ProgId) ?? typeof(PowerPointStub.Application);
        return Activator.CreateInstance(type)!;
    }

    /// <summary>Creates a new presentation, saves it at the path and opens a session on it.</summary>
    public SessionInfo Create(string path)
    {
        var full = Path.GetFullPath(path);
        dynamic presentation = application.Value.Presentations.Add();
        presentation.SaveAs(full);
        return Add(full, presentation);
    }

    /// <summary>Opens an existing presentation in a new session.</summary>
    public SessionInfo Open(string path)
    {
        var full = Path.GetFullPath(path);
        if (!File.Exists(full))
            throw new FileNotFoundException($"File not found: {full}", full);
        return Add(full, application.Value.Presentations.Open(full));
    }

    /// <summary>Saves a session's presentation to its file.</summary>
    public void Save(string sessionId) => Get(sessionId).Presentation.Save();

    /// <summary>Closes a session, saving its presentation first when asked.</summary>
    public void Close(string sessionId, bool save = false)
    {
        var batch = Get(sessionId);
        if (save)
            batch.Presentation.Save();
        batch.Presentation.Close();
        sessions.TryRemove(sessionId, out _);
    }

    /// <summary>The open sessions.</summary>
    public IReadOnlyList<SessionInfo> List() =>
        sessions.Values.Select(b => new SessionInfo(b.SessionId, b.FilePath)).OrderBy(s => s.FilePath).ToList();

    /// <summary>A session's presentation.</summary>
    /// <exception cref="KeyNotFoundException">No session has that id.</exception>
    public IPresentationBatch Get(string? sessionId) =>
        sessionId != null && sessions.TryGetValue(sessionId, out var batch)
            ? batch
            : throw new KeyNotFoundException($"Session '{sessionId}' not found. Open or create a session first.");

    private SessionInfo Add(string path, dynamic presentation)
    {
        var batch = new PresentationBatch(Guid.NewGuid().ToString("N")[..12], path, presentation, application.Value);
        sessions[batch.SessionId] = batch;
        return new SessionInfo(batch.SessionId, path);
    }

    private sealed record PresentationBatch(string SessionId, string FilePath, dynamic Presentation, dynamic Application) : IPresentationBatch;
}
