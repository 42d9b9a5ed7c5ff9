/*
 * Maps slide action names to the SlideAction enum and back, and hands each action to a delegate
 * supplied by the caller. The caller parses the action text with TryParseAction, then passes the
 * enum, the session id, the delegate and any values it has to RouteAction. RouteAction picks the
 * Forward method for that action. That method packs only the values this action uses into an
 * anonymous request object. It then calls the delegate with the "slide."-prefixed command name,
 * the session id and the request, and returns the delegate's string unchanged. No state is kept:
 * members are constants or static methods, and the action-name constants are shared by parsing,
 * reverse mapping and forwarding.
 */
using Ralvetor.PowerPointMcp.Core.Cli;
using Ralvetor.PowerPointMcp.Core.Utilities;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    public static partial class Slide
{
    /// <summary>
    /// Category, McpToolName and CliCommandName hold the same text, so the slide commands use one
    /// name for the tool and the CLI. RequiresSession is true, which matches the sessionId that
    /// every Forward method below takes.
    /// </summary>
    public const string Category = "slide";
    public const string McpToolName = "slide";
    public const bool RequiresSession = true;
    public const string CliCommandName = "slide";
    /// <summary>
    /// Action names are const, so they can serve as patterns in the switches below. Changing one
    /// changes what TryParseAction accepts and what ToActionString returns.
    /// </summary>
    public const string AddBlankAction = "add-blank";
    public const string GetCountAction = "get-count";
    public const string DeleteAction = "delete";
    public const string DuplicateAction = "duplicate";
    public const string MoveToAction = "move-to";
    public const string SetBackgroundColorAction = "set-background-color";
    public const string GetBackgroundColorAction = "get-background-color";
    public const string SetGradientBackgroundAction = "set-gradient-background";
    public const string GetGradientBackgroundAction = "get-gradient-background";
    public const string AddSectionAction = "add-section";
    public const string RenameSectionAction = "rename-section";
    public const string DeleteSectionAction = "delete-section";
    public const string GetSectionCountAction = "get-section-count";
    public const string GetSectionNameAction = "get-section-name";
    /// <summary>
    /// Each command name is the category, a dot and the action name; for example, "slide." plus
    /// "move-to" gives "slide.move-to". The Forward methods pass these as the first argument to the
    /// delegate.
    /// </summary>
    public const string AddBlankCommand = "slide.add-blank";
    public const string GetCountCommand = "slide.get-count";
    public const string DeleteCommand = "slide.delete";
    public const string DuplicateCommand = "slide.duplicate";
    public const string MoveToCommand = "slide.move-to";
    public const string SetBackgroundColorCommand = "slide.set-background-color";
    public const string GetBackgroundColorCommand = "slide.get-background-color";
    public const string SetGradientBackgroundCommand = "slide.set-gradient-background";
    public const string GetGradientBackgroundCommand = "slide.get-gradient-background";
    public const string AddSectionCommand = "slide.add-section";
    public const string RenameSectionCommand = "slide.rename-section";
    public const string DeleteSectionCommand = "slide.delete-section";
    public const string GetSectionCountCommand = "slide.get-section-count";
    public const string GetSectionNameCommand = "slide.get-section-name";
    public const string Description = "Slide lifecycle commands: add, delete, count, duplicate, reorder, per-slide background color, and section management. First domain built on top of the presentation lifecycle commands, operating within an already-open IPresentationBatch.";

    /// <summary>
    /// Parse action string to SlideAction enum.
    /// </summary>
    public static bool TryParseAction(string actionString, out SlideAction action)
    {
        // The out parameter must be assigned on every path, so it starts as AddBlank. After a
        // false return it still holds AddBlank, so callers must check the bool result rather than
        // the value.
        action = SlideAction.AddBlank;
        // Matching is exact and case-sensitive: "Move-To" or " move-to" fall through to the
        // discard arm and return false. A null string also matches no constant and returns false
        // instead of throwing.
        return actionString switch
        {
            AddBlankAction => SetAndReturn(out action, SlideAction.AddBlank),
            GetCountAction => SetAndReturn(out action, SlideAction.GetCount),
            DeleteAction => SetAndReturn(out action, SlideAction.Delete),
            DuplicateAction => SetAndReturn(out action, SlideAction.Duplicate),
            MoveToAction => SetAndReturn(out action, SlideAction.MoveTo),
            SetBackgroundColorAction => SetAndReturn(out action, SlideAction.SetBackgroundColor),
            GetBackgroundColorAction => SetAndReturn(out action, SlideAction.GetBackgroundColor),
            SetGradientBackgroundAction => SetAndReturn(out action, SlideAction.SetGradientBackground),
            GetGradientBackgroundAction => SetAndReturn(out action, SlideAction.GetGradientBackground),
            AddSectionAction => SetAndReturn(out action, SlideAction.AddSection),
            RenameSectionAction => SetAndReturn(out action, SlideAction.RenameSection),
            DeleteSectionAction => SetAndReturn(out action, SlideAction.DeleteSection),
            GetSectionCountAction => SetAndReturn(out action, SlideAction.GetSectionCount),
            GetSectionNameAction => SetAndReturn(out action, SlideAction.GetSectionName),
            _ => false
        };
    }

    /// <summary>
    /// Lets a switch arm assign the out parameter and yield true in one expression, which a plain
    /// switch expression arm cannot do.
    /// </summary>
    private static bool SetAndReturn<T>(out T action, T value)
    {
        action = value;
        return true;
    }

    /// <summary>
    /// Convert SlideAction enum to action string.
    /// </summary>
    public static string ToActionString(SlideAction action)
    {
        // Inverse of TryParseAction: ToActionString(SlideAction.MoveTo) gives "move-to", which
        // parses back to MoveTo. An enum value with no arm, such as one cast from an unlisted
        // integer, throws ArgumentException.
        return action switch
        {
            SlideAction.AddBlank => AddBlankAction,
            SlideAction.GetCount => GetCountAction,
            SlideAction.Delete => DeleteAction,
            SlideAction.Duplicate => DuplicateAction,
            SlideAction.MoveTo => MoveToAction,
            SlideAction.SetBackgroundColor => SetBackgroundColorAction,
            SlideAction.GetBackgroundColor => GetBackgroundColorAction,
            SlideAction.SetGradientBackground => SetGradientBackgroundAction,
            SlideAction.GetGradientBackground => GetGradientBackgroundAction,
            SlideAction.AddSection => AddSectionAction,
            SlideAction.RenameSection => RenameSectionAction,
            SlideAction.DeleteSection => DeleteSectionAction,
            SlideAction.GetSectionCount => GetSectionCountAction,
            SlideAction.GetSectionName => GetSectionNameAction,
            _ => throw new ArgumentException($"Unknown SlideAction: {action}")
        };
    }

    public static string ForwardAddBlank(string sessionId, Func<string, string, object?, string> forwardToService)
    {
        // Actions with no inputs pass null as the request instead of an empty object. The delegate
        // receives the command name, session id and request in that order.
        return forwardToService(AddBlankCommand, sessionId, null);
    }

    public static string ForwardGetCount(string sessionId, Func<string, string, object?, string> forwardToService)
    {
        return forwardToService(GetCountCommand, sessionId, null);
    }

    public static string ForwardDelete(string sessionId, Func<string, string, object?, string> forwardToService, int? slideIndex)
    {
        // The anonymous object's member name comes from the parameter name, so renaming slideIndex
        // renames the request member as well. A null index is sent as null rather than rejected
        // here.
        var request = new { slideIndex };

        return forwardToService(DeleteCommand, sessionId, request);
    }

    public static string ForwardDuplicate(string sessionId, Func<string, string, object?, string> forwardToService, int? slideIndex)
    {
        var request = new { slideIndex };

        return forwardToService(DuplicateCommand, sessionId, request);
    }

    public static string ForwardMoveTo(string sessionId, Func<string, string, object?, string> forwardToService, int? slideIndex, int? toPosition)
    {
        // Both values go through as given. For example, slideIndex 3 and toPosition 1 become {
        // slideIndex = 3, toPosition = 1 }, with no check here that they differ or are in range.
        var request = new { slideIndex, toPosition };

        return forwardToService(MoveToCommand, sessionId, request);
    }

    public static string ForwardSetBackgroundColor(string sessionId, Func<string, string, object?, string> forwardToService, int? slideIndex, byte? red, byte? green, byte? blue)
    {
        // Each channel is a byte and so already lies between 0 and 255. A null channel is still
        // included in the request as null.
        var request = new { slideIndex, red, green, blue };

        return forwardToService(SetBackgroundColorCommand, sessionId, request);
    }

    public static string ForwardGetBackgroundColor(string sessionId, Func<string, string, object?, string> forwardToService, int? slideIndex)
    {
        var request = new { slideIndex };

        return forwardToService(GetBackgroundColorCommand, sessionId, request);
    }

    public static string ForwardSetGradientBackground(string sessionId, Func<string, string, object?, string> forwardToService, int? slideIndex, byte? red1, byte? green1, byte? blue1, byte? red2, byte? green2, byte? blue2, string gradientStyle = "msoGradientHorizontal", int? gradientVariant = 1)
    {
        // The defaults apply only when an argument is omitted. An explicit null gradientVariant is
        // forwarded as null rather than 1.
        var request = new { slideIndex, red1, green1, blue1, red2, green2, blue2, gradientStyle, gradientVariant };

        return forwardToService(SetGradientBackgroundCommand, sessionId, request);
    }

    public static string ForwardGetGradientBackground(string sessionId, Func<string, string, object?, string> forwardToService, int? slideIndex)
    {
        var request = new { slideIndex };

        return forwardToService(GetGradientBackgroundCommand, sessionId, request);
    }

    public static string ForwardAddSection(string sessionId, Func<string, string, object?, string> forwardToService, int? sectionIndex, string? sectionName = null)
    {
        // sectionName is optional and is forwarded as null when missing. Unlike rename, no
        // emptiness check runs before forwarding.
        var request = new { sectionIndex, sectionName };

        return forwardToService(AddSectionCommand, sessionId, request);
    }

    public static string ForwardRenameSection(string sessionId, Func<string, string, object?, string> forwardToService, int? sectionIndex, string sectionName)
    {
        // The check runs before the request is built, so the delegate is called only after
        // RequireNotEmpty returns.
        ParameterTransforms.RequireNotEmpty(sectionName, nameof(sectionName), RenameSectionAction);
        var request = new { sectionIndex, sectionName };

        return forwardToService(RenameSectionCommand, sessionId, request);
    }

    public static string ForwardDeleteSection(string sessionId, Func<string, string, object?, string> forwardToService, int? sectionIndex, bool? deleteSlides = false)
    {
        // deleteSlides defaults to false only when omitted; an explicit null is forwarded as null.
        var request = new { sectionIndex, deleteSlides };

        return forwardToService(DeleteSectionCommand, sessionId, request);
    }

    public static string ForwardGetSectionCount(string sessionId, Func<string, string, object?, string> forwardToService)
    {
        return forwardToService(GetSectionCountCommand, sessionId, null);
    }

    public static string ForwardGetSectionName(string sessionId, Func<string, string, object?, string> forwardToService, int? sectionIndex)
    {
        var request = new { sectionIndex };

        return forwardToService(GetSectionNameCommand, sessionId, request);
    }

    /// <summary>
    /// Route action to appropriate forwarding method.
    /// </summary>
    public static string RouteAction(SlideAction action, string sessionId, Func<string, string, object?, string> forwardToService, int? slideIndex = null, int? toPosition = null, byte? red = null, byte? green = null, byte? blue = null, byte? red1 = null, byte? green1 = null, byte? blue1 = null, byte? red2 = null, byte? green2 = null, byte? blue2 = null, string gradientStyle = "msoGradientHorizontal", int? gradientVariant = 1, int? sectionIndex = null, string? sectionName = null, bool? deleteSlides = false)
    {
        // One signature carries every optional input for all actions, and each arm forwards only
        // the parameters its action uses; for example, red is ignored for GetCount. The gradient
        // and deleteSlides defaults repeat those of the Forward methods, so omitting them yields
        // the same values. For RenameSection the null-forgiving operator only quiets the compiler:
        // a null sectionName still reaches RequireNotEmpty in ForwardRenameSection.
        return action switch
        {
            SlideAction.AddBlank => ForwardAddBlank(sessionId, forwardToService),
            SlideAction.GetCount => ForwardGetCount(sessionId, forwardToService),
            SlideAction.Delete => ForwardDelete(sessionId, forwardToService, slideIndex),
            SlideAction.Duplicate => ForwardDuplicate(sessionId, forwardToService, slideIndex),
            SlideAction.MoveTo => ForwardMoveTo(sessionId, forwardToService, slideIndex, toPosition),
            SlideAction.SetBackgroundColor => ForwardSetBackgroundColor(sessionId, forwardToService, slideIndex, red, green, blue),
            SlideAction.GetBackgroundColor => ForwardGetBackgroundColor(sessionId, forwardToService, slideIndex),
            SlideAction.SetGradientBackground => ForwardSetGradientBackground(sessionId, forwardToService, slideIndex, red1, green1, blue1, red2, green2, blue2, gradientStyle, gradientVariant),
            SlideAction.GetGradientBackground => ForwardGetGradientBackground(sessionId, forwardToService, slideIndex),
            SlideAction.AddSection => ForwardAddSection(sessionId, forwardToService, sectionIndex, sectionName),
            SlideAction.RenameSection => ForwardRenameSection(sessionId, forwardToService, sectionIndex, sectionName!),
            SlideAction.DeleteSection => ForwardDeleteSection(sessionId, forwardToService, sectionIndex, deleteSlides),
            SlideAction.GetSectionCount => ForwardGetSectionCount(sessionId, forwardToService),
            SlideAction.GetSectionName => ForwardGetSectionName(sessionId, forwardToService, sectionIndex),
            _ => throw new ArgumentException($"Unknown action: {action}")
        };
    }
}
}
