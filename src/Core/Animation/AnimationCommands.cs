/*
 * Adds, counts and deletes animation effects on a slide's main sequence, and reads or sets the
 * slide's transition. Effect, trigger and transition names are turned into the object model's
 * numbers through the tables below, and numbers read back are turned into names through the same
 * tables. Each command runs its body through Run and builds an AnimationOperationResult from
 * values read back from PowerPoint afterwards.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Animation;

/// <summary>
/// Animation and transition commands, through the object model's Slide.TimeLine.MainSequence and
/// Slide.SlideShowTransition.
/// </summary>
public sealed class AnimationCommands : IAnimationCommands
{
    /// <summary>MsoAnimEffect values of the entrance and exit effects, then the emphasis effects, by name.</summary>
    private static readonly IReadOnlyDictionary<string, int> Effects = Names(
        ("appear", 1), ("fly-in", 2), ("blinds", 3), ("box", 4), ("checkerboard", 5), ("circle", 6),
        ("diamond", 8), ("dissolve", 9), ("fade", 10), ("split", 16), ("wheel", 21), ("wipe", 22), ("zoom", 23),
        ("grow-shrink", 59), ("spin", 61), ("transparency", 62), ("teeter", 80));

    /// <summary>MsoAnimTriggerType values of the triggers by name.</summary>
    private static readonly IReadOnlyDictionary<string, int> Triggers = Names(
        ("on-click", 1), ("with-previous", 2), ("after-previous", 3));

    /// <summary>PpEntryEffect values of the transitions by name.</summary>
    private static readonly IReadOnlyDictionary<string, int> Transitions = Names(
        ("none", 0), ("cut", 257), ("random", 513), ("blinds", 769), ("checkerboard", 1025), ("cover", 1281),
        ("dissolve", 1537), ("fade", 1793), ("wipe", 2817), ("box-out", 3073), ("split", 3585));

    /// <summary>MsoAnimateByLevel msoAnimateLevelNone.</summary>
    private const int AnimateLevelNone = 0;

    /// <inheritdoc />
    public AnimationOperationResult AddEffect(IPresentationBatch batch, int slideIndex, int shapeIndex, string effectName, bool isExit, string trigger) => Run(() =>
    {
        // Both names are resolved before the shape and slide are fetched, so a failure to resolve
        // a name comes before the presentation is touched.
        int effectId = Lookup(Effects, effectName, "effect");
        int triggerType = Lookup(Triggers, trigger, "trigger");
        dynamic shape = GetShape(batch, slideIndex, shapeIndex);
        dynamic sequence = GetSlide(batch, slideIndex).TimeLine.MainSequence;
        dynamic effect = sequence.AddEffect(shape, effectId, AnimateLevelNone, triggerType, -1);
        if (isExit)
            effect.Exit = MsoTrue;
        // EffectIndex is the sequence's count taken after the add, so the new effect is reported
        // as the last one. The name, exit flag and trigger are read back from the effect itself
        // rather than echoed from the arguments.
        return new AnimationOperationResult
        {
            EffectIndex = sequence.Count, EffectCount = sequence.Count, EffectName = NameOf(Effects, (int)effect.EffectType),
            IsExit = (int)effect.Exit == MsoTrue, Trigger = NameOf(Triggers, (int)effect.Timing.TriggerType),
        };
    });

    /// <inheritdoc />
    public AnimationOperationResult GetEffectCount(IPresentationBatch batch, int slideIndex) => Run(() =>
        new AnimationOperationResult { EffectCount = GetSlide(batch, slideIndex).TimeLine.MainSequence.Count });

    /// <inheritdoc />
    public AnimationOperationResult DeleteEffect(IPresentationBatch batch, int slideIndex, int effectIndex) => Run(() =>
    {
        dynamic sequence = GetSlide(batch, slideIndex).TimeLine.MainSequence;
        // The index is checked against the current count before the sequence is indexed.
        CheckIndex(effectIndex, sequence.Count, "Effect index");
        sequence[effectIndex].Delete();
        // Count is read after the delete, so with 3 effects, deleting effect 2 reports EffectCount
        // 2.
        return new AnimationOperationResult { EffectIndex = effectIndex, EffectCount = sequence.Count };
    });

    /// <inheritdoc />
    public AnimationOperationResult GetTransition(IPresentationBatch batch, int slideIndex) => Run<AnimationOperationResult>(() =>
        ReadTransition(GetSlide(batch, slideIndex).SlideShowTransition));

    /// <inheritdoc />
    public AnimationOperationResult SetTransition(IPresentationBatch batch, int slideIndex, string transitionName, float? durationSeconds, bool? advanceOnClick, bool? advanceOnTime, float? advanceTimeSeconds) => Run<AnimationOperationResult>(() =>
    {
        // The name is resolved before the slide is fetched, and the entry effect is written before
        // the optional settings.
        int entryEffect = Lookup(Transitions, transitionName, "transition");
        dynamic transition = GetSlide(batch, slideIndex).SlideShowTransition;
        transition.EntryEffect = entryEffect;
        // Each optional argument is written only when it has a value; a null leaves that setting
        // as it is. For example, advanceOnClick false writes MsoFalse, and null writes nothing.
        if (durationSeconds is float duration)
            transition.Duration = duration;
        if (advanceOnClick is bool onClick)
            transition.AdvanceOnClick = onClick ? MsoTrue : MsoFalse;
        if (advanceOnTime is bool onTime)
            transition.AdvanceOnTime = onTime ? MsoTrue : MsoFalse;
        if (advanceTimeSeconds is float time)
            transition.AdvanceTime = time;
        // The result is read back from the transition object, so it shows every setting, including
        // those this call left unchanged.
        return ReadTransition(transition);
    });

    /// <summary>A slide transition's settings, as a result.</summary>
    private static AnimationOperationResult ReadTransition(dynamic transition) => new()
    {
        TransitionName = NameOf(Transitions, (int)transition.EntryEffect),
        DurationSeconds = (float)transition.Duration,
        AdvanceOnClick = (int)transition.AdvanceOnClick == MsoTrue,
        AdvanceOnTime = (int)transition.AdvanceOnTime == MsoTrue,
        AdvanceTimeSeconds = (float)transition.AdvanceTime,
    };
}
