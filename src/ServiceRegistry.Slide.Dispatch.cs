/*
 * Turns a Slide action into a routed command and then runs typed Slide actions against the core
 * slide commands. RouteCliArgs builds the command text "slide.<action>" and an anonymous argument
 * object that holds only the parameters that action uses. RouteFromSettings supplies those
 * parameters from CliSettings. DispatchToCore reads an argument JSON string into a per-action args
 * type, replaces missing values with defaults, calls the matching ISlideCommands method with the
 * batch, and serializes the result with the shared DispatchJsonOptions.
 */
using System;

namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Provides static route methods for dispatching service actions to CLI arguments.
/// </summary>
    public static partial class ServiceRegistry
    {
        public static partial class Slide
        {
            /// <summary>
            /// Every parameter is nullable, and each case copies only the values its action needs.
            /// For example, MoveToAction with slideIndex 3 and toPosition 1 returns ("slide." +
            /// action, { slideIndex = 3, toPosition = 1 }), and the colour and section parameters
            /// are dropped. A null value that an action does use stays in the object as a null
            /// property.
            /// </summary>
            public static (string Command, object? Args) RouteCliArgs(string action, int? slideIndex = null, int? toPosition = null, byte? red = null, byte? green = null, byte? blue = null, byte? red1 = null, byte? green1 = null, byte? blue1 = null, byte? red2 = null, byte? green2 = null, byte? blue2 = null, string? gradientStyle = "msoGradientHorizontal", int? gradientVariant = 1, int? sectionIndex = null, string? sectionName = null, bool? deleteSlides = false)
            {
                // The command text is built from the raw action string, so the text matched by a
                // case label is exactly what follows "slide.".
                var command = $"slide.{action}";
                switch (action)
                {
                    // Actions without parameters return null Args, so callers of this method must
                    // accept a null second element.
                    case AddBlankAction:
                        return (command, null);
                    case GetCountAction:
                        return (command, null);
                    case DeleteAction:
                        return (command, new { slideIndex });
                    case DuplicateAction:
                        return (command, new { slideIndex });
                    case MoveToAction:
                        return (command, new { slideIndex, toPosition });
                    case SetBackgroundColorAction:
                        return (command, new { slideIndex, red, green, blue });
                    case GetBackgroundColorAction:
                        return (command, new { slideIndex });
                    case SetGradientBackgroundAction:
                        // The gradient style and variant defaults, "msoGradientHorizontal" and 1,
                        // apply only when the caller omits them. An explicit null passes through
                        // here unchanged, and DispatchToCore substitutes the same defaults later.
                        return (command, new { slideIndex, red1, green1, blue1, red2, green2, blue2, gradientStyle, gradientVariant });
                    case GetGradientBackgroundAction:
                        return (command, new { slideIndex });
                    case AddSectionAction:
                        return (command, new { sectionIndex, sectionName });
                    case RenameSectionAction:
                        // RenameSection is the only case checked before the tuple is built, so an
                        // empty name fails at routing. AddSection passes sectionName through
                        // unchecked.
                        Ralvetor.PowerPointMcp.Core.Utilities.ParameterTransforms.RequireNotEmpty(sectionName, nameof(sectionName), RenameSectionAction);
                        return (command, new { sectionIndex, sectionName });
                    case DeleteSectionAction:
                        // deleteSlides defaults to false, so routing a section delete without the
                        // flag keeps the section's slides unless the caller opts in.
                        return (command, new { sectionIndex, deleteSlides });
                    case GetSectionCountAction:
                        return (command, null);
                    case GetSectionNameAction:
                        return (command, new { sectionIndex });
                    default:
                        // Any string not matched above, including a wrong-case variant of a valid
                        // action, ends here with the action text in the message.
                        throw new ArgumentException($"Unknown action: {action}");
                }
            }
            /// <summary>
            /// Route a Slide action using CliSettings (commonly parsed from argv).
            /// </summary>
            public static (string Command, object? Args) RouteFromSettings(string action, CliSettings settings)
            {
                // Arguments are passed by position in the same order as RouteCliArgs declares
                // them. Because several byte? parameters sit next to each other, reordering either
                // list would silently swap colour channels without a compile error.
                return RouteCliArgs(action, settings.SlideIndex, settings.ToPosition, settings.Red, settings.Green, settings.Blue, settings.Red1, settings.Green1, settings.Blue1, settings.Red2, settings.Green2, settings.Blue2, settings.GradientStyle, settings.GradientVariant, settings.SectionIndex, settings.SectionName, settings.DeleteSlides);
            }

            /// <summary>
            /// Dispatches a typed action to the corresponding Core method.
            /// Returns the JSON-serialized response string.
            /// </summary>
            public static string DispatchToCore(
                Ralvetor.PowerPointMcp.Core.Slide.ISlideCommands commands,
                SlideAction action,
                Ralvetor.PowerPointMcp.ComInterop.Session.IPresentationBatch batch,
                string argsJson)
            {
                // Unlike RouteCliArgs, this switch works on the typed SlideAction enum, so string
                // parsing has to happen before the call.
                switch (action)
                {
                    // Parameterless actions never read argsJson, so any content passed for them is
                    // ignored.
                    case SlideAction.AddBlank:
                    {
                        var result = commands.AddBlank(batch);
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.GetCount:
                    {
                        var result = commands.GetCount(batch);
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.Delete:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.DeleteArgs>(argsJson);
                        // GetValueOrDefault turns a missing or null slideIndex into 0 instead of
                        // raising an error here. Any range check on the index is left to the
                        // command.
                        var result = commands.Delete(batch, args.SlideIndex.GetValueOrDefault());
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.Duplicate:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.DuplicateArgs>(argsJson);
                        var result = commands.Duplicate(batch, args.SlideIndex.GetValueOrDefault());
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.MoveTo:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.MoveToArgs>(argsJson);
                        var result = commands.MoveTo(batch, args.SlideIndex.GetValueOrDefault(), args.ToPosition.GetValueOrDefault());
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.SetBackgroundColor:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.SetBackgroundColorArgs>(argsJson);
                        // Missing colour components become 0. For example, {slideIndex: 2, red:
                        // 255} sets the colour to 255, 0, 0.
                        var result = commands.SetBackgroundColor(batch, args.SlideIndex.GetValueOrDefault(), args.Red.GetValueOrDefault(), args.Green.GetValueOrDefault(), args.Blue.GetValueOrDefault());
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.GetBackgroundColor:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.GetBackgroundColorArgs>(argsJson);
                        var result = commands.GetBackgroundColor(batch, args.SlideIndex.GetValueOrDefault());
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.SetGradientBackground:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.SetGradientBackgroundArgs>(argsJson);
                        // The style and variant defaults are applied again, so a JSON payload with
                        // null or absent gradientStyle and gradientVariant behaves like the
                        // RouteCliArgs defaults. Each missing colour component of either stop
                        // becomes 0.
                        var result = commands.SetGradientBackground(batch, args.SlideIndex.GetValueOrDefault(), args.Red1.GetValueOrDefault(), args.Green1.GetValueOrDefault(), args.Blue1.GetValueOrDefault(), args.Red2.GetValueOrDefault(), args.Green2.GetValueOrDefault(), args.Blue2.GetValueOrDefault(), args.GradientStyle ?? "msoGradientHorizontal", args.GradientVariant.GetValueOrDefault(1));
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.GetGradientBackground:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.GetGradientBackgroundArgs>(argsJson);
                        var result = commands.GetGradientBackground(batch, args.SlideIndex.GetValueOrDefault());
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.AddSection:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.AddSectionArgs>(argsJson);
                        // The null-forgiving operator only silences the compiler warning. A
                        // missing sectionName still reaches AddSection as null.
                        var result = commands.AddSection(batch, args.SectionIndex.GetValueOrDefault(), args.SectionName!);
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.RenameSection:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.RenameSectionArgs>(argsJson);
                        // The non-empty check in RouteCliArgs does not run on this path, so an
                        // empty or null name arrives at RenameSection unless the command rejects
                        // it.
                        var result = commands.RenameSection(batch, args.SectionIndex.GetValueOrDefault(), args.SectionName!);
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.DeleteSection:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.DeleteSectionArgs>(argsJson);
                        // A missing deleteSlides flag becomes false, matching the routing default.
                        var result = commands.DeleteSection(batch, args.SectionIndex.GetValueOrDefault(), args.DeleteSlides.GetValueOrDefault());
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.GetSectionCount:
                    {
                        var result = commands.GetSectionCount(batch);
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    case SlideAction.GetSectionName:
                    {
                        var args = ServiceRegistry.DeserializeArgs<Ralvetor.PowerPointMcp.Generated.ServiceRegistry.Slide.GetSectionNameArgs>(argsJson);
                        var result = commands.GetSectionName(batch, args.SectionIndex.GetValueOrDefault());
                        return System.Text.Json.JsonSerializer.Serialize(result, ServiceRegistry.DispatchJsonOptions);
                    }
                    default:
                        // This branch is reached only by an enum value with no case above, such as
                        // a value cast from an undefined integer.
                        throw new ArgumentException($"Unknown Slide action: {action}");
                }
            }
            /// <summary>
            /// Lists the same fourteen action constants that RouteCliArgs handles, in the same
            /// order, so adding an action means updating both this array and the switch.
            /// </summary>
            public static readonly string[] ValidActions = new[] { AddBlankAction, GetCountAction, DeleteAction, DuplicateAction, MoveToAction, SetBackgroundColorAction, GetBackgroundColorAction, SetGradientBackgroundAction, GetGradientBackgroundAction, AddSectionAction, RenameSectionAction, DeleteSectionAction, GetSectionCountAction, GetSectionNameAction };
            /// <summary>
            /// Non-nullable request records for the parameterized slide actions. Unlike the
            /// nullable args used in DispatchToCore, these require every value except the gradient
            /// options. Records compare by value, so two requests with the same fields are equal.
            /// </summary>
            public sealed record DeleteRequest(int SlideIndex);
            public sealed record DuplicateRequest(int SlideIndex);
            public sealed record MoveToRequest(int SlideIndex, int ToPosition);
            public sealed record SetBackgroundColorRequest(int SlideIndex, byte Red, byte Green, byte Blue);
            public sealed record GetBackgroundColorRequest(int SlideIndex);
            /// <summary>
            /// The optional GradientStyle and GradientVariant defaults repeat the ones in
            /// RouteCliArgs and DispatchToCore, so a change to any one of the three should be made
            /// in all of them.
            /// </summary>
            public sealed record SetGradientBackgroundRequest(int SlideIndex, byte Red1, byte Green1, byte Blue1, byte Red2, byte Green2, byte Blue2, string GradientStyle = "msoGradientHorizontal", int GradientVariant = 1);
        }
    }
