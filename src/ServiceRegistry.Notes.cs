/*
 * Maps notes action names to the NotesAction enum and turns each action into a command name of the
 * form "notes.<action>" plus a request payload. RouteAction and the Forward methods hand that
 * pair, with the session ID, to a caller-supplied delegate. RouteCliArgs and RouteFromSettings
 * instead return the pair to the CLI caller. DispatchToCore deserializes the JSON arguments, calls
 * the matching INotesCommands method on the given batch and serializes its result. Only
 * set-notes-text checks its text before a payload is built.
 */
namespace Ralvetor.PowerPointMcp.Generated;

using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Spectre.Console.Cli;
using Ralvetor.PowerPointMcp.Core.Cli;
using Ralvetor.PowerPointMcp.Core.Notes;
using Ralvetor.PowerPointMcp.ComInterop.Session;
using Ralvetor.PowerPointMcp.Core.Utilities;

/// <summary>
/// Service registry for Notes commands. Provides action parsing, forwarding,
/// CLI routing and dispatch to the core commands.
/// </summary>
public static partial class ServiceRegistry
{
    public static partial class Notes
    {
        public const string Category = "notes";
        public const string McpToolName = "notes";
        public const bool RequiresSession = true;
        public const string CliCommandName = "notes";

        public const string SetNotesTextAction = "set-notes-text";
        public const string GetNotesTextAction = "get-notes-text";

        /// <summary>
        /// Lists the same strings as the action constants, in the same order as the NotesAction
        /// cases below.
        /// </summary>
        public static readonly string[] ValidActions =
        {
            "set-notes-text",
            "get-notes-text"
        };

        /// <summary>
        /// Each command name is the prefix "notes." joined to the action string, the same names
        /// RouteCliArgs builds by concatenation.
        /// </summary>
        public const string SetNotesTextCommand = "notes.set-notes-text";
        public const string GetNotesTextCommand = "notes.get-notes-text";

        public const string Description = "Speaker notes commands: set/get the notes text for a slide. Operates within an already-open IPresentationBatch, targeting a specific slide by its 1-based index.";

        public static bool TryParseAction(string actionString, out NotesAction action)
        {
            // The out parameter must be assigned on every path, so it gets a placeholder that is
            // only meaningful when the method returns true.
            action = NotesAction.SetNotesText;
            // Matching is exact and case-sensitive against the constants. "get-notes-text" yields
            // GetNotesText and true, while "Get-Notes-Text" or an empty string falls to the
            // discard and returns false.
            return actionString switch
            {
                SetNotesTextAction => SetAndReturn(out action, NotesAction.SetNotesText),
                GetNotesTextAction => SetAndReturn(out action, NotesAction.GetNotesText),
                _ => false
            };
        }

        private static bool SetAndReturn<T>(out T action, T value)
        {
            action = value;
            return true;
        }

        public static string ToActionString(NotesAction action)
        {
            return action switch
            {
                NotesAction.SetNotesText => SetNotesTextAction,
                NotesAction.GetNotesText => GetNotesTextAction,
                _ => throw new ArgumentException($"Unknown NotesAction: {action}")
            };
        }

        public static string ForwardSetNotesText(
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex,
            string? text)
        {
            // The check runs before the delegate is called, so an empty text is dealt with before
            // anything is forwarded. slideIndex is passed through unchecked, even when null.
            ParameterTransforms.RequireNotEmpty(text, nameof(text), SetNotesTextAction);
            return forwardToService(SetNotesTextCommand, sessionId, new
            {
                slideIndex,
                text
            });
        }

        public static string ForwardGetNotesText(
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex)
        {
            return forwardToService(GetNotesTextCommand, sessionId, new
            {
                slideIndex
            });
        }

        public static string RouteAction(
            NotesAction action,
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex = null,
            string? text = null)
        {
            return action switch
            {
                NotesAction.SetNotesText => ForwardSetNotesText(sessionId, forwardToService, slideIndex, text),
                NotesAction.GetNotesText => ForwardGetNotesText(sessionId, forwardToService, slideIndex),
                _ => throw new ArgumentException($"Unknown action: {action}")
            };
        }

        public static (string Command, object RequestData) RouteCliArgs(
            string action,
            int? slideIndex = null,
            string? text = null)
        {
            // The command is built before the action is validated, but an unknown action reaches
            // the default and throws, so a name like "notes.foo" is never returned.
            var command = "notes." + action;
            switch (action)
            {
                case SetNotesTextAction:
                    ParameterTransforms.RequireNotEmpty(text, nameof(text), SetNotesTextAction);
                    // For action "set-notes-text", slide 3 and text "Hi", this returns
                    // ("notes.set-notes-text", { SlideIndex = 3, Text = "Hi" }).
                    return (command, new
                    {
                        SlideIndex = slideIndex,
                        Text = text
                    });
                case GetNotesTextAction:
                    return (command, new
                    {
                        SlideIndex = slideIndex
                    });
                default:
                    throw new ArgumentException($"Unknown action: {action}");
            }
        }

        public static (string Command, object RequestData) RouteFromSettings(string action, CliSettings settings)
        {
            return RouteCliArgs(
                action: action,
                slideIndex: settings.SlideIndex,
                text: settings.Text
            );
        }

        /// <summary>
        /// Each case deserializes argsJson into its own argument type, calls the core command with
        /// the open batch and serializes the result with DispatchJsonOptions. The caller gets
        /// either a JSON string or an exception.
        /// </summary>
        public static string DispatchToCore(INotesCommands commands, NotesAction action, IPresentationBatch batch, string argsJson)
        {
            switch (action)
            {
                case NotesAction.SetNotesText:
                {
                    var args = DeserializeArgs<SetNotesTextArgs>(argsJson);
                    // A missing SlideIndex reaches the command as 0 through GetValueOrDefault.
                    // Text is passed on without a null check at this point.
                    var result = commands.SetNotesText(batch, args.SlideIndex.GetValueOrDefault(), args.Text!);
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case NotesAction.GetNotesText:
                {
                    var args = DeserializeArgs<GetNotesTextArgs>(argsJson);
                    var result = commands.GetNotesText(batch, args.SlideIndex.GetValueOrDefault());
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                default:
                    throw new ArgumentException($"Unknown Notes action: {action}");
            }
        }

        /// <summary>
        /// Unlike the forwarding parameters, this record holds a non-nullable slide index and text.
        /// </summary>
        public sealed record SetNotesTextRequest(int SlideIndex, string Text);
        public sealed partial record GetNotesTextRequest(int SlideIndex);
    }
}
