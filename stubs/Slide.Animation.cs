// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

public partial class Slide
{
    /// <summary>The slide's animation timeline; saved after the shapes its effects animate.</summary>
    [JsonPropertyOrder(1)]
    public TimeLine TimeLine { get; set; } = new();

    /// <summary>How the slide comes on in a slide show.</summary>
    public SlideShowTransition SlideShowTransition { get; set; } = new();
}

/// <summary>
/// A slide's animation timeline.
/// </summary>
public class TimeLine
{
    /// <summary>The effects that play in order as the slide shows.</summary>
    public Sequence MainSequence { get; set; } = new();
}

/// <summary>
/// A sequence of animation effects.
/// </summary>
public class Sequence : ComCollection<Effect>, IJsonOnDeserialized
{
    /// <summary>Adds an effect on a shape at the end (the Core passes Index -1).</summary>
    public Effect AddEffect(Shape Shape, int effectId, int Level, int trigger, int Index)
    {
        var effect = new Effect { Shape = Shape, EffectType = effectId, Timing = new Timing { TriggerType = trigger }, Owner = this };
        Items.Add(effect);
        return effect;
    }

    void IJsonOnDeserialized.OnDeserialized()
    {
        foreach (var effect in Items)
            effect.Owner = this;
    }
}

/// <summary>
/// An animation effect on a shape.
/// </summary>
public class Effect
{
    /// <summary>The shape the effect animates.</summary>
    public Shape? Shape { get; set; }

    /// <summary>The effect (MsoAnimEffect).</summary>
    public int EffectType { get; set; }

    /// <summary>Whether the effect takes the shape off the slide (MsoTriState).</summary>
    public int Exit { get; set; }

    /// <summary>When the effect plays.</summary>
    public Timing Timing { get; set; } = new();

    [JsonIgnore]
    internal Sequence? Owner { get; set; }

    /// <summary>Removes the effect from its sequence.</summary>
    public void Delete() => Owner!.Items.Remove(this);
}

/// <summary>
/// An effect's timing.
/// </summary>
public class Timing
{
    /// <summary>What starts the effect (MsoAnimTriggerType).</summary>
    public int TriggerType { get; set; } = 1;
}

/// <summary>
/// How a slide comes on in a slide show, and when it moves on.
/// </summary>
public class SlideShowTransition
{
    /// <summary>The transition (PpEntryEffect); ppEffectNone is 0.</summary>
    public int EntryEffect { get; set; }

    /// <summary>The transition's length, in seconds.</summary>
    public float Duration { get; set; }

    /// <summary>Whether a click moves on to the next slide (MsoTriState).</summary>
    public int AdvanceOnClick { get; set; } = -1;

    /// <summary>Whether the slide moves on by itself after <see cref="AdvanceTime"/> (MsoTriState).</summary>
    public int AdvanceOnTime { get; set; }

    /// <summary>The seconds before the slide moves on by itself.</summary>
    public float AdvanceTime { get; set; }
}
