using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Core.Table;

/// <summary>
/// The result of a table command, with the values its getters read.
/// </summary>
public sealed class TableOperationResult : OperationResult
{
    /// <summary>The 1-based index of the slide that holds the table.</summary>
    public int? SlideIndex { get; set; }

    /// <summary>The 1-based index of the table shape on its slide.</summary>
    public int? ShapeIndex { get; set; }

    /// <summary>The 1-based row acted on.</summary>
    public int? Row { get; set; }

    /// <summary>The 1-based column acted on.</summary>
    public int? Column { get; set; }

    /// <summary>The number of rows.</summary>
    public int? RowCount { get; set; }

    /// <summary>The number of columns.</summary>
    public int? ColumnCount { get; set; }

    /// <summary>A cell's text.</summary>
    public string? Text { get; set; }

    /// <summary>A cell's fill colour or a border's colour.</summary>
    public byte? Red { get; set; }

    /// <summary>See <see cref="Red"/>.</summary>
    public byte? Green { get; set; }

    /// <summary>See <see cref="Red"/>.</summary>
    public byte? Blue { get; set; }

    /// <summary>A border's name: Left, Right, Top or Bottom.</summary>
    public string? BorderType { get; set; }

    /// <summary>A border's weight, in points.</summary>
    public float? Weight { get; set; }

    /// <summary>A border's dash style name.</summary>
    public string? DashStyle { get; set; }

    /// <summary>Whether a border shows.</summary>
    public bool? Visible { get; set; }

    /// <summary>The 1-based row of the far corner of a merge.</summary>
    public int? MergeToRow { get; set; }

    /// <summary>The 1-based column of the far corner of a merge.</summary>
    public int? MergeToColumn { get; set; }
}
