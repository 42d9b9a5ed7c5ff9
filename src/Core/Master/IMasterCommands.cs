using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Master;

/// <summary>
/// Commands on slide masters in an open presentation; indexes are 1-based.
/// </summary>
public interface IMasterCommands
{
    /// <summary>Reads the master's title font.</summary>
    MasterOperationResult GetTitleFont(IPresentationBatch batch);

    /// <summary>Sets the master's title font; only the given values change.</summary>
    MasterOperationResult SetTitleFont(IPresentationBatch batch, string? fontName, float? fontSize, bool? bold, byte? red, byte? green, byte? blue);

    /// <summary>Reads the master's body font.</summary>
    MasterOperationResult GetBodyFont(IPresentationBatch batch);

    /// <summary>Sets the master's body font; only the given values change.</summary>
    MasterOperationResult SetBodyFont(IPresentationBatch batch, string? fontName, float? fontSize, bool? bold, byte? red, byte? green, byte? blue);

    /// <summary>Reads the master's background colour.</summary>
    MasterOperationResult GetBackgroundColor(IPresentationBatch batch);

    /// <summary>Sets the master's solid background colour.</summary>
    MasterOperationResult SetBackgroundColor(IPresentationBatch batch, byte red, byte green, byte blue);

    /// <summary>Sets the master's two-colour gradient background.</summary>
    MasterOperationResult SetGradientBackground(IPresentationBatch batch, byte red1, byte green1, byte blue1, byte red2, byte green2, byte blue2, string gradientStyle, int gradientVariant);

    /// <summary>Reads the master's gradient background.</summary>
    MasterOperationResult GetGradientBackground(IPresentationBatch batch);

    /// <summary>Lists the presentation's masters.</summary>
    MasterOperationResult ListMasters(IPresentationBatch batch);

    /// <summary>Deletes a master; the only master cannot be deleted.</summary>
    MasterOperationResult DeleteMaster(IPresentationBatch batch, int masterIndex);
}
