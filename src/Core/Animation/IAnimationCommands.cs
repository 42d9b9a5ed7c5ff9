using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Animation;

/// <summary>
/// Commands on slide animation effects and transitions in an open presentation; indexes are 1-based.
/// </summary>
public interface IAnimationCommands
{
    /// <summary>Adds an animation effect to a shape.</summary>
    AnimationOperationResult AddEffect(IPresentationBatch batch, int slideIndex, int shapeIndex, string effectName, bool isExit, string trigger);

    /// <summary>Counts the animation effects on a slide.</summary>
    AnimationOperationResult GetEffectCount(IPresentationBatch batch, int slideIndex);

    /// <summary>Deletes an animation effect by its 1-based index.</summary>
    AnimationOperationResult DeleteEffect(IPresentationBatch batch, int slideIndex, int effectIndex);

    /// <summary>Reads a slide's transition.</summary>
    AnimationOperationResult GetTransition(IPresentationBatch batch, int slideIndex);

    /// <summary>Sets a slide's transition; only the given settings change.</summary>
    AnimationOperationResult SetTransition(IPresentationBatch batch, int slideIndex, string transitionName, float? durationSeconds, bool? advanceOnClick, bool? advanceOnTime, float? advanceTimeSeconds);
}
