// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// The presentation's slides.
/// </summary>
public partial class Slides : ComCollection<Slide>
{
    [JsonIgnore]
    internal Presentation? Owner { get; set; }

    /// <summary>Inserts a slide with a layout at a 1-based position.</summary>
    public Slide AddSlide(int Index, CustomLayout pCustomLayout)
    {
        if (Index < 1 || Index > Count + 1)
            throw new ArgumentOutOfRangeException(nameof(Index), $"The slide index {Index} is out of range (1 to {Count + 1}).");
        var presentation = Owner!;
        var slide = new Slide { CustomLayout = pCustomLayout };
        Insert(Index, slide);
        slide.Reattach(presentation);
        return slide;
    }

    internal void Insert(int index, Slide slide)
    {
        Items.Insert(index - 1, slide);
        Owner!.SectionProperties.Place(index);
    }
}

/// <summary>
/// A slide.
/// </summary>
public partial class Slide
{
    /// <summary>The id of the section that holds the slide, or 0 when there are no sections.</summary>
    public int SectionId { get; set; }

    /// <summary>The layout the slide uses.</summary>
    public CustomLayout? CustomLayout { get; set; }

    /// <summary>The slide's shapes.</summary>
    public Shapes Shapes { get; set; } = new();

    /// <summary>Whether the slide shows its master's background (MsoTriState).</summary>
    public int FollowMasterBackground { get; set; } = -1;

    /// <summary>The slide's own background, shown when it does not follow the master.</summary>
    public Background OwnBackground { get; set; } = new();

    /// <summary>The background the slide shows.</summary>
    [JsonIgnore]
    public Background Background => FollowMasterBackground != 0 && Parent != null ? Parent.SlideMaster.Background : OwnBackground;

    /// <summary>The presentation the slide belongs to.</summary>
    [JsonIgnore]
    public Presentation? Parent { get; private set; }

    /// <summary>The slide's 1-based position.</summary>
    [JsonIgnore]
    public int SlideIndex => Parent == null ? 0 : Parent.Slides.Items.IndexOf(this) + 1;

    /// <summary>Removes the slide.</summary>
    public void Delete() => Parent!.Slides.Items.Remove(this);

    /// <summary>Copies the slide to just after itself.</summary>
    public SlideRange Duplicate()
    {
        var presentation = Parent!;
        var copy = PresentationFile.Copy(this);
        copy.CustomLayout = CustomLayout;
        presentation.Slides.Items.Insert(SlideIndex, copy);
        copy.Reattach(presentation);
        return new SlideRange([copy]);
    }

    /// <summary>Moves the slide to a 1-based position.</summary>
    public void MoveTo(int toPos)
    {
        var slides = Parent!.Slides;
        if (toPos < 1 || toPos > slides.Count)
            throw new ArgumentOutOfRangeException(nameof(toPos), $"The position {toPos} is out of range (1 to {slides.Count}).");
        if (toPos == SlideIndex)
            return; // in place: the slide stays in its section
        slides.Items.Remove(this);
        slides.Insert(toPos, this);
    }

    internal void Reattach(Presentation presentation)
    {
        Parent = presentation;
        Shapes.Attach(this);
    }
}

/// <summary>
/// Slides returned together, such as a duplicate.
/// </summary>
public class SlideRange : ComCollection<Slide>
{
    internal SlideRange(List<Slide> slides) => Items = slides;

    /// <summary>The first slide's 1-based position.</summary>
    public int SlideIndex => this[1].SlideIndex;
}
