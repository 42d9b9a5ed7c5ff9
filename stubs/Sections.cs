// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

/// <summary>
/// A named section; the slides that name its id belong to it.
/// </summary>
public class Section
{
    /// <summary>The section's unique id.</summary>
    public int Id { get; set; }

    /// <summary>The section's name.</summary>
    public string Name { get; set; } = "";
}

/// <summary>
/// The presentation's sections, which split its slides into consecutive runs.
/// </summary>
public class SectionProperties
{
    /// <summary>The sections, in order.</summary>
    public List<Section> Items { get; set; } = [];

    /// <summary>The last section id given out.</summary>
    public int LastId { get; set; }

    [JsonIgnore]
    internal Presentation? Owner { get; set; }

    /// <summary>The number of sections.</summary>
    [JsonIgnore]
    public int Count => Items.Count;

    /// <summary>A section's name.</summary>
    public string Name(int sectionIndex) => Get(sectionIndex).Name;

    /// <summary>Inserts an empty section at a 1-based index; the first section takes every slide.</summary>
    public int AddSection(int sectionIndex, string sectionName)
    {
        if (sectionIndex < 1 || sectionIndex > Count + 1)
            throw new ArgumentOutOfRangeException(nameof(sectionIndex), $"The section index {sectionIndex} is out of range (1 to {Count + 1}).");
        var section = new Section { Id = ++LastId, Name = sectionName };
        Items.Insert(sectionIndex - 1, section);
        if (Count == 1)
            foreach (var slide in Owner!.Slides.Items)
                slide.SectionId = section.Id;
        return sectionIndex;
    }

    /// <summary>Renames a section.</summary>
    public void Rename(int sectionIndex, string sectionName) => Get(sectionIndex).Name = sectionName;

    /// <summary>Removes a section, with its slides or handing them to the section before (or after) it.</summary>
    public void Delete(int sectionIndex, bool deleteSlides)
    {
        var section = Get(sectionIndex);
        var slides = Owner!.Slides.Items;
        Items.Remove(section);
        if (deleteSlides)
        {
            slides.RemoveAll(s => s.SectionId == section.Id);
            return;
        }
        var heir = Count == 0 ? 0 : Items[Math.Max(0, sectionIndex - 2)].Id;
        foreach (var slide in slides.Where(s => s.SectionId == section.Id))
            slide.SectionId = heir;
    }

    /// <summary>Puts the slide now at a 1-based position into the section of the slide before it, or the last section when it is last.</summary>
    internal void Place(int slideIndex)
    {
        if (Count == 0)
            return;
        var slides = Owner!.Slides.Items;
        slides[slideIndex - 1].SectionId = slideIndex == slides.Count ? Items[^1].Id
            : slideIndex > 1 ? slides[slideIndex - 2].SectionId : slides[1].SectionId;
    }

    private Section Get(int sectionIndex)
    {
        if (sectionIndex < 1 || sectionIndex > Count)
            throw new ArgumentOutOfRangeException(nameof(sectionIndex), $"The section index {sectionIndex} is out of range (1 to {Count}).");
        return Items[sectionIndex - 1];
    }
}
