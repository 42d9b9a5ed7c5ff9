using System.Diagnostics;
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// The built pptcli, run as a new user runs it: its first session starts the session service, and
/// closing the last one ends it.
/// </summary>
public class CliTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("pptcli-").FullName;

    public void Dispose() => Directory.Delete(folder, true);

    /// <summary>Runs <c>dotnet pptcli.dll</c> in the temporary folder; returns its exit code and output.</summary>
    private (int Code, string Output) Run(params string[] args)
    {
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardError = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "pptcli.dll"));
        foreach (var arg in args)
            start.ArgumentList.Add(arg);
        using var process = Process.Start(start)!;
        var error = process.StandardError.ReadToEndAsync();
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return (process.ExitCode, (output + error.Result).Trim());
    }

    private string Ok(params string[] args)
    {
        var (code, output) = Run(args);
        Assert.True(code == 0, output);
        return output;
    }

    [Fact]
    public void SessionKeepsItsSlidesAcrossCallsAndACloseAndOpen()
    {
        var id = Ok("session", "create", "deck.pptx");
        Ok("slide", "add-blank", "-s", id);
        Ok("slide", "add-blank", "-s", id);
        Assert.Contains("\"slideCount\":2", Ok("slide", "get-count", "-s", id));
        Ok("session", "close", "-s", id, "--save");

        id = Ok("session", "open", Path.Combine(folder, "deck.pptx"));
        Assert.Contains("\"slideCount\":2", Ok("slide", "get-count", "-s", id));
        Assert.Contains("\"success\":true", Ok("session", "close", "-s", id));
    }

    [Theory]
    [InlineData("Unknown slide action 'frob'. Valid actions: add-blank, get-count, delete", "slide", "frob", "-s", "x")]
    [InlineData("sectionName is required for action 'rename-section'", "slide", "rename-section", "-s", "x", "--section-index", "1", "--section-name", "")]
    public void BadActionOrEmptyRequiredValueExitsWithOneAndTheMessage(string message, params string[] args)
    {
        var (code, output) = Run(args);
        Assert.Equal(1, code);
        Assert.StartsWith(message, output);
    }
}
