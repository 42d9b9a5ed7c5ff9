using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Animation;

/// <summary>
/// The result of an animation command, with the values its getters read.
/// </summary>
public sealed class AnimationOperationResult : OperationResult
{
    /// <summary>The 1-based index of the effect added or deleted.</summary>
    public int? EffectIndex { get; set; }

    /// <summary>The number of effects on the slide.</summary>
    public int? EffectCount { get; set; }

    /// <summary>The effect's name.</summary>
    public string? EffectName { get; set; }

    /// <summary>Whether the effect is an exit effect.</summary>
    public bool? IsExit { get; set; }

    /// <summary>When the effect starts.</summary>
    public string? Trigger { get; set; }

    /// <summary>The slide transition's name.</summary>
    public string? TransitionName { get; set; }

    /// <summary>The transition's length, in seconds.</summary>
    public float? DurationSeconds { get; set; }

    /// <summary>Whether a click moves on to the next slide.</summary>
    public bool? AdvanceOnClick { get; set; }

    /// <summary>Whether the slide moves on by itself after <see cref="AdvanceTimeSeconds"/>.</summary>
    public bool? AdvanceOnTime { get; set; }

    /// <summary>The seconds before the slide moves on by itself.</summary>
    public float? AdvanceTimeSeconds { get; set; }
}
