using System.Diagnostics;
using System.IO.Pipes;
using System.Text.Json;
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
    private (int Code, string Output) Run(params string[] args) => RunIn(folder, args);

    /// <summary>Runs <c>dotnet pptcli.dll</c> in a folder; returns its exit code and output.</summary>
    private static (int Code, string Output) RunIn(string workingDirectory, params string[] args)
    {
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = workingDirectory, RedirectStandardOutput = true, RedirectStandardError = true };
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
        // A caller that leaves before its answer (such as on Ctrl+C) leaves the service and its sessions running.
        using (var pipe = new NamedPipeClientStream(".", "pptcli-" + Environment.UserName, PipeDirection.InOut))
        {
            pipe.Connect(5000);
            pipe.Write(JsonSerializer.SerializeToUtf8Bytes(new { command = "export.export-all-slides-to-images", sessionId = id, args = new { outputDirectory = "out" }, workingDirectory = folder }));
            pipe.WriteByte((byte)'\n');
        }
        Assert.Contains("\"slideCount\":2", Ok("slide", "get-count", "-s", id));
        // A relative path is the caller's, not the folder the service started in.
        var pictures = Directory.CreateDirectory(Path.Combine(folder, "pictures")).FullName;
        File.WriteAllBytes(Path.Combine(pictures, "logo.png"), []);
        var picture = RunIn(pictures, "image", "add-picture", "-s", id, "--slide-index", "1", "--image-path", "logo.png", "--left", "1", "--top", "1", "--width", "4", "--height", "3");
        Assert.True(picture.Code == 0, picture.Output);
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
