using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Core.Table;

/// <summary>
/// Commands on tables in an open presentation; indexes are 1-based.
/// </summary>
public interface ITableCommands
{
    /// <summary>Adds a table.</summary>
    TableOperationResult AddTable(IPresentationBatch batch, int slideIndex, int rows, int columns, float left, float top, float width, float height);

    /// <summary>Sets a cell's text.</summary>
    TableOperationResult SetCellText(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, string text);

    /// <summary>Reads a cell's text.</summary>
    TableOperationResult GetCellText(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column);

    /// <summary>Inserts a row before the given one, or at the end.</summary>
    TableOperationResult InsertRow(IPresentationBatch batch, int slideIndex, int shapeIndex, int? beforeRow);

    /// <summary>Deletes a row.</summary>
    TableOperationResult DeleteRow(IPresentationBatch batch, int slideIndex, int shapeIndex, int row);

    /// <summary>Inserts a column before the given one, or at the end.</summary>
    TableOperationResult InsertColumn(IPresentationBatch batch, int slideIndex, int shapeIndex, int? beforeColumn);

    /// <summary>Deletes a column.</summary>
    TableOperationResult DeleteColumn(IPresentationBatch batch, int slideIndex, int shapeIndex, int column);

    /// <summary>Sets a cell's fill colour.</summary>
    TableOperationResult SetCellFill(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, byte red, byte green, byte blue);

    /// <summary>Reads a cell's fill colour.</summary>
    TableOperationResult GetCellFill(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column);

    /// <summary>Sets one border of a cell.</summary>
    TableOperationResult SetCellBorder(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, string borderType, byte? red, byte? green, byte? blue, float? weight, string dashStyle, bool? visible);

    /// <summary>Reads one border of a cell.</summary>
    TableOperationResult GetCellBorder(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, string borderType);

    /// <summary>Merges a cell with another and those between.</summary>
    TableOperationResult MergeCells(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, int toRow, int toColumn);
}
