/*
 * Creates tables on slides and edits their cells, rows, columns, fill and borders. Each command
 * runs inside Run. It reaches the table through GetTable, which rejects non-table shapes, or a
 * cell through GetCell, which gives the row and column to CheckIndex against the current counts
 * before calling Cell. The border commands map border type and dash style names to numbers with
 * Lookup, and ReadBorder maps them back with NameOf. Most setters echo their inputs, while the
 * border commands read the border back.
 */
using Ralvetor.PowerPointMcp.ComInterop.Session;
using static Ralvetor.PowerPointMcp.Core.Utilities.CommandHelpers;

namespace Ralvetor.PowerPointMcp.Core.Table;

/// <summary>
/// Table commands, through the object model's Shapes.AddTable and Shape.Table (Rows, Columns, Cell).
/// </summary>
public sealed class TableCommands : ITableCommands
{
    /// <summary>PpBorderType names.</summary>
    private static readonly IReadOnlyDictionary<string, int> BorderTypes = Names(
        ("Top", 1), ("Left", 2), ("Bottom", 3), ("Right", 4));

    /// <inheritdoc />
    public TableOperationResult AddTable(IPresentationBatch batch, int slideIndex, int rows, int columns, float left, float top, float width, float height) => Run(() =>
    {
        dynamic shapes = GetSlide(batch, slideIndex).Shapes;
        // The return value of AddTable is not kept. The shape index is Shapes.Count after the add,
        // the last position, and the row and column counts are echoed from the arguments.
        shapes.AddTable(rows, columns, left, top, width, height);
        return new TableOperationResult { SlideIndex = slideIndex, ShapeIndex = shapes.Count, RowCount = rows, ColumnCount = columns };
    });

    /// <inheritdoc />
    public TableOperationResult SetCellText(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, string text) => Run(() =>
    {
        GetCell(batch, slideIndex, shapeIndex, row, column).Shape.TextFrame.TextRange.Text = text ?? "";
        // Null text is written and reported as an empty string; the result echoes it rather than
        // reading the cell.
        return new TableOperationResult { Row = row, Column = column, Text = text ?? "" };
    });

    /// <inheritdoc />
    public TableOperationResult GetCellText(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column) => Run(() =>
        new TableOperationResult { Row = row, Column = column, Text = GetCell(batch, slideIndex, shapeIndex, row, column).Shape.TextFrame.TextRange.Text });

    /// <inheritdoc />
    public TableOperationResult InsertRow(IPresentationBatch batch, int slideIndex, int shapeIndex, int? beforeRow) => Run(() =>
    {
        dynamic rows = GetTable(batch, slideIndex, shapeIndex).Rows;
        // A given row is checked against the count before the insert, and the new row takes its
        // place. With no row given, Add appends at the end.
        if (beforeRow is int before)
        {
            CheckIndex(before, rows.Count, "Row");
            rows.Add(before);
        }
        else
            rows.Add();
        // The new row takes the index it was inserted at, and an appended row is the last one, so
        // its index is the count read after the add. With 3 rows, beforeRow 2 gives Row 2 and a
        // null beforeRow gives Row 4; RowCount is 4 either way.
        return new TableOperationResult { Row = beforeRow ?? rows.Count, RowCount = rows.Count };
    });

    /// <inheritdoc />
    public TableOperationResult DeleteRow(IPresentationBatch batch, int slideIndex, int shapeIndex, int row) => Run(() =>
    {
        dynamic rows = GetTable(batch, slideIndex, shapeIndex).Rows;
        CheckIndex(row, rows.Count, "Row");
        rows[row].Delete();
        // RowCount is read after Delete, so it is the remaining count.
        return new TableOperationResult { RowCount = rows.Count };
    });

    /// <inheritdoc />
    public TableOperationResult InsertColumn(IPresentationBatch batch, int slideIndex, int shapeIndex, int? beforeColumn) => Run(() =>
    {
        dynamic columns = GetTable(batch, slideIndex, shapeIndex).Columns;
        if (beforeColumn is int before)
        {
            CheckIndex(before, columns.Count, "Column");
            columns.Add(before);
        }
        else
            columns.Add();
        // Same rule as InsertRow: the given position, or the count after an append.
        return new TableOperationResult { Column = beforeColumn ?? columns.Count, ColumnCount = columns.Count };
    });

    /// <inheritdoc />
    public TableOperationResult DeleteColumn(IPresentationBatch batch, int slideIndex, int shapeIndex, int column) => Run(() =>
    {
        dynamic columns = GetTable(batch, slideIndex, shapeIndex).Columns;
        CheckIndex(column, columns.Count, "Column");
        columns[column].Delete();
        return new TableOperationResult { ColumnCount = columns.Count };
    });

    /// <inheritdoc />
    public TableOperationResult SetCellFill(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, byte red, byte green, byte blue) => Run(() =>
    {
        dynamic fill = GetCell(batch, slideIndex, shapeIndex, row, column).Shape.Fill;
        // Solid is called before the colour is set, so the cell gets a uniform fill in that
        // colour.
        fill.Solid();
        fill.ForeColor.RGB = ToRgb(red, green, blue);
        return new TableOperationResult { Row = row, Column = column, Red = red, Green = green, Blue = blue };
    });

    /// <inheritdoc />
    public TableOperationResult GetCellFill(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column) => Run(() =>
    {
        // The RGB value arrives through dynamic, so it is cast to int before FromRgb splits it
        // into bytes.
        var (red, green, blue) = FromRgb((int)GetCell(batch, slideIndex, shapeIndex, row, column).Shape.Fill.ForeColor.RGB);
        return new TableOperationResult { Row = row, Column = column, Red = red, Green = green, Blue = blue };
    });

    /// <inheritdoc />
    public TableOperationResult SetCellBorder(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, string borderType, byte? red, byte? green, byte? blue, float? weight, string dashStyle, bool? visible) => Run(() =>
    {
        // Both names are looked up before the cell is fetched, so an unknown name fails before any
        // border changes. A null or empty dash style leaves the dash as it is.
        int type = Lookup(BorderTypes, borderType, "border type");
        int? dash = string.IsNullOrEmpty(dashStyle) ? null : Lookup(DashStyles, dashStyle, "dash style");
        dynamic border = GetCell(batch, slideIndex, shapeIndex, row, column).Borders[type];
        // Giving any one channel sets the whole colour, and missing channels become 0. Red 255
        // alone gives (255, 0, 0), replacing the border's previous green and blue.
        if (red != null || green != null || blue != null)
            border.ForeColor.RGB = ToRgb(red ?? 0, green ?? 0, blue ?? 0);
        // Each remaining property is written only when given; null leaves it unchanged.
        if (weight != null)
            border.Weight = weight.Value;
        if (dash != null)
            border.DashStyle = dash.Value;
        if (visible != null)
            border.Visible = visible.Value ? MsoTrue : MsoFalse;
        // ReadBorder is called with a dynamic argument, so the call is bound at run time and
        // returns dynamic; the cast gives the lambda its result type. The values come from the
        // border after the changes.
        return (TableOperationResult)ReadBorder(border, row, column, type);
    });

    /// <inheritdoc />
    public TableOperationResult GetCellBorder(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, string borderType) => Run(() =>
    {
        int type = Lookup(BorderTypes, borderType, "border type");
        return (TableOperationResult)ReadBorder(GetCell(batch, slideIndex, shapeIndex, row, column).Borders[type], row, column, type);
    });

    /// <inheritdoc />
    public TableOperationResult MergeCells(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column, int toRow, int toColumn) => Run(() =>
    {
        dynamic cell = GetCell(batch, slideIndex, shapeIndex, row, column);
        // Both corners go through GetCell, so each is range-checked before Merge runs; the result
        // echoes the four indexes.
        cell.Merge(GetCell(batch, slideIndex, shapeIndex, toRow, toColumn));
        return new TableOperationResult { Row = row, Column = column, MergeToRow = toRow, MergeToColumn = toColumn };
    });

    /// <summary>A border's colour, weight, dash style and visibility.</summary>
    private static TableOperationResult ReadBorder(dynamic border, int row, int column, int type)
    {
        // Visible reads as true for any value other than MsoFalse. Colour, weight and dash style
        // come from the border, and the border type is named from the number passed in.
        var (red, green, blue) = FromRgb((int)border.ForeColor.RGB);
        return new TableOperationResult
        {
            Row = row, Column = column, BorderType = NameOf(BorderTypes, type), Red = red, Green = green, Blue = blue,
            Weight = (float)border.Weight, DashStyle = NameOf(DashStyles, (int)border.DashStyle), Visible = (int)border.Visible != MsoFalse,
        };
    }

    /// <summary>The table of a shape; a shape that is not a table fails.</summary>
    private static dynamic GetTable(IPresentationBatch batch, int slideIndex, int shapeIndex)
    {
        dynamic shape = GetShape(batch, slideIndex, shapeIndex);
        if ((int)shape.HasTable != MsoTrue)
            throw new InvalidOperationException($"Shape {shapeIndex} on slide {slideIndex} is not a table.");
        return shape.Table;
    }

    /// <summary>A table's cell, once its 1-based row and column are known to be in range.</summary>
    private static dynamic GetCell(IPresentationBatch batch, int slideIndex, int shapeIndex, int row, int column)
    {
        dynamic table = GetTable(batch, slideIndex, shapeIndex);
        CheckIndex(row, table.Rows.Count, "Row");
        CheckIndex(column, table.Columns.Count, "Column");
        return table.Cell(row, column);
    }
}
