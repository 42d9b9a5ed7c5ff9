namespace Ralvetor.PowerPointMcp.Core.Cli;

/// <summary>
/// CLI settings whose <c>-o|--output</c> option sends the command's JSON answer to a file.
/// </summary>
public interface IHasOutputPath
{
    /// <summary>The file to write the answer to, or null to print it.</summary>
    string? OutputPath { get; }
}
