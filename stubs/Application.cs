// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
namespace PowerPointStub;

/// <summary>
/// The stand-in's application: the presentations it holds open.
/// </summary>
public partial class Application
{
    /// <summary>The open presentations.</summary>
    public Presentations Presentations { get; }

    /// <summary>Creates the application with no presentation open.</summary>
    public Application() => Presentations = new Presentations(this);
}

/// <summary>
/// The application's open presentations.
/// </summary>
public class Presentations : ComCollection<Presentation>
{
    private readonly Application application;

    internal Presentations(Application application) => this.application = application;

    /// <summary>Creates a new presentation: one master with the usual layouts, no slides.</summary>
    public Presentation Add()
    {
        var presentation = Presentation.CreateNew();
        return Attach(presentation, "");
    }

    /// <summary>Opens a presentation that the stand-in saved.</summary>
    public Presentation Open(string FileName)
    {
        var full = System.IO.Path.GetFullPath(FileName);
        if (!File.Exists(full))
            throw new FileNotFoundException($"PowerPoint could not open the file {full}.", full);
        return Attach(PresentationFile.Load(full), full);
    }

    private Presentation Attach(Presentation presentation, string fullName)
    {
        presentation.Application = application;
        presentation.FullName = fullName;
        Items.Add(presentation);
        return presentation;
    }
}
