using System.ComponentModel;
using System.Text.Json;
using Ralvetor.PowerPointMcp.Core.Cli;
using Ralvetor.PowerPointMcp.Generated;
using Spectre.Console.Cli;

namespace Ralvetor.PowerPointMcp.Cli;

/// <summary>
/// One category's command: checks the action, routes the settings to a request and sends it to the service.
/// The command's data is the category's <c>RouteFromSettings</c>.
/// </summary>
internal sealed class CategoryCommand<TSettings> : Command<TSettings> where TSettings : CommandSettings
{
    public override int Execute(CommandContext context, TSettings settings, CancellationToken cancellationToken)
    {
        dynamic named = settings; // every CliSettings has Action and SessionId
        string action = named.Action, sessionId = named.SessionId;
        var valid = _CliCategoryMetadata.ValidActionsByCommand[context.Name];
        if (!valid.Contains(action))
            return Output.Fail($"Unknown {context.Name} action '{action}'. Valid actions: {string.Join(", ", valid)}");
        (string Command, object? Request) route;
        try
        {
            route = ((Func<string, TSettings, (string, object?)>)context.Data!)(action, settings);
        }
        catch (Exception e)
        {
            return Output.Fail(e.Message);
        }
        return Output.Answer(Service.Send(route.Command, sessionId, route.Request), (settings as IHasOutputPath)?.OutputPath);
    }
}

/// <summary>Settings of <c>session list</c>.</summary>
internal class SessionSettings : CommandSettings;

/// <summary>Settings of <c>session save</c>.</summary>
internal class SessionIdSettings : SessionSettings
{
    /// <summary>The session's id.</summary>
    [CommandOption("-s|--session <SESSION>")]
    [Description("Session ID from 'session create' or 'session open'")]
    public string SessionId { get; init; } = string.Empty;
}

/// <summary>Settings of <c>session close</c>.</summary>
internal sealed class CloseSettings : SessionIdSettings
{
    /// <summary>Whether to save the presentation before closing it.</summary>
    [CommandOption("--save")]
    [Description("Save the presentation before closing it")]
    public bool Save { get; init; }
}

/// <summary>Settings of <c>session create</c> and <c>session open</c>.</summary>
internal sealed class PathSettings : CommandSettings
{
    /// <summary>The presentation's file.</summary>
    [CommandArgument(0, "<PATH>")]
    [Description("The presentation's file")]
    public string Path { get; init; } = string.Empty;
}

/// <summary><c>session create|open PATH</c>: prints the new session's id.</summary>
internal sealed class OpenCommand : Command<PathSettings>
{
    public override int Execute(CommandContext context, PathSettings settings, CancellationToken cancellationToken)
    {
        var answer = Service.Send("session." + context.Name, null, new { path = settings.Path });
        using var doc = JsonDocument.Parse(answer);
        if (!doc.RootElement.GetProperty("success").GetBoolean())
            return Output.Fail(doc.RootElement.GetProperty("errorMessage").GetString()!);
        Console.WriteLine(doc.RootElement.GetProperty("sessionId").GetString());
        return 0;
    }
}

/// <summary><c>session save|close|list</c>: prints the service's answer.</summary>
internal sealed class SessionCommand<TSettings> : Command<TSettings> where TSettings : SessionSettings
{
    public override int Execute(CommandContext context, TSettings settings, CancellationToken cancellationToken) =>
        Output.Answer(Service.Send("session." + context.Name, (settings as SessionIdSettings)?.SessionId,
            new { save = (settings as CloseSettings)?.Save == true }), null);
}

/// <summary><c>skill</c>: prints the skill manifest.</summary>
internal sealed class SkillCommand : Command
{
    public override int Execute(CommandContext context, CancellationToken cancellationToken)
    {
        Console.WriteLine(_SkillManifest.Json.Trim());
        return 0;
    }
}

/// <summary><c>service</c>: runs the session service until its last session closes.</summary>
internal sealed class ServiceCommand : Command
{
    public override int Execute(CommandContext context, CancellationToken cancellationToken) => Service.Run();
}

/// <summary>How the commands answer.</summary>
internal static class Output
{
    /// <summary>Prints a JSON answer, or writes it to the output file; 1 when it says success false.</summary>
    public static int Answer(string json, string? outputPath)
    {
        if (string.IsNullOrEmpty(outputPath))
            Console.WriteLine(json);
        else
            File.WriteAllText(outputPath, json);
        using var doc = JsonDocument.Parse(json);
        return doc.RootElement.TryGetProperty("success", out var success) && success.ValueKind == JsonValueKind.False ? 1 : 0;
    }

    /// <summary>Prints an error and returns exit code 1.</summary>
    public static int Fail(string message)
    {
        Console.Error.WriteLine(message);
        return 1;
    }
}
