namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Describes how a request type is exposed as an MCP action and a CLI command.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
public sealed class McpMetadataAttribute : Attribute
{
    /// <summary>The action string.</summary>
    public string? Action { get; set; }

    /// <summary>The CLI command name.</summary>
    public string? CliCommand { get; set; }

    /// <summary>Whether the action only reads.</summary>
    public bool ReadOnly { get; set; }

    /// <summary>Whether repeating the action has no further effect.</summary>
    public bool Idempotent { get; set; }

    /// <summary>Whether the action removes content.</summary>
    public bool Destructive { get; set; }
}
