namespace Ralvetor.PowerPointMcp.Core.Models;

/// <summary>
/// The outcome every command returns; each category's result adds the values its getters read.
/// </summary>
public class OperationResult
{
    /// <summary>Whether the command succeeded.</summary>
    public bool Success { get; set; }

    /// <summary>Why the command failed, when it did.</summary>
    public string? ErrorMessage { get; set; }
}
