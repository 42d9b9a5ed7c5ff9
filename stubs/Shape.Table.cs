// A stand-in for PowerPoint (no COM, no renderer): only the object-model members the Core calls.
using System.Text.Json.Serialization;

namespace PowerPointStub;

public partial class Shapes
{
    /// <summary>Adds a table of empty cells.</summary>
    public Shape AddTable(int NumRows, int NumColumns, float Left, float Top, float Width, float Height)
    {
        if (NumRows < 1 || NumColumns < 1)
            throw new ArgumentOutOfRangeException(nameof(NumRows), $"A table needs at least one row and one column ({NumRows} x {NumColumns} given).");
        var table = new Table();
        for (int c = 0; c < NumColumns; c++)
            table.ColumnItems.Add(new Column());
        for (int r = 0; r < NumRows; r++)
            table.RowItems.Add(table.NewRow());
        return Add(new Shape { Type = Shape.MsoTable, Left = Left, Top = Top, Width = Width, Height = Height, Table = table }, "Table");
    }
}

public partial class Shape
{
    /// <summary>msoTable.</summary>
    public const int MsoTable = 19;

    /// <summary>The shape's table, for table shapes.</summary>
    public Table? Table { get; set; }

    /// <summary>Whether the shape is a table (MsoTriState).</summary>
    [JsonIgnore]
    public int HasTable => Table != null ? -1 : 0;
}

/// <summary>
/// A table: rows of cells under its columns.
/// </summary>
public partial class Table
{
    /// <summary>The rows, each with its cells; kept for the saved file.</summary>
    public List<Row> RowItems { get; set; } = [];

    /// <summary>The columns; kept for the saved file.</summary>
    public List<Column> ColumnItems { get; set; } = [];

    /// <summary>The table's rows.</summary>
    [JsonIgnore]
    public Rows Rows => new(this);

    /// <summary>The table's columns.</summary>
    [JsonIgnore]
    public Columns Columns => new(this);

    /// <summary>The cell at a 1-based row and column.</summary>
    public Cell Cell(int Row, int Column)
    {
        var cell = Rows[Row].Cells[Column];
        cell.Parent = this;
        return cell;
    }

    internal Row NewRow()
    {
        var row = new Row { Parent = this };
        for (int c = 0; c < ColumnItems.Count; c++)
            row.Cells.Items.Add(new Cell());
        return row;
    }

    /// <summary>The 1-based row and column of a cell, or (0, 0).</summary>
    internal (int Row, int Column) Find(Cell cell)
    {
        for (int r = 0; r < RowItems.Count; r++)
        {
            int c = RowItems[r].Cells.Items.IndexOf(cell);
            if (c >= 0)
                return (r + 1, c + 1);
        }
        return (0, 0);
    }
}

/// <summary>
/// A table's rows.
/// </summary>
public class Rows : ComCollection<Row>
{
    private readonly Table table;

    internal Rows(Table table)
    {
        this.table = table;
        Items = table.RowItems;
        foreach (var row in Items)
            row.Parent = table;
    }

    /// <summary>Inserts a row of empty cells before a 1-based row, or at the end.</summary>
    public Row Add(int BeforeRow = -1)
    {
        int index = BeforeRow == -1 ? Count + 1 : BeforeRow;
        if (index < 1 || index > Count + 1)
            throw new ArgumentOutOfRangeException(nameof(BeforeRow), $"The row {BeforeRow} is out of range (1 to {Count + 1}).");
        var row = table.NewRow();
        Items.Insert(index - 1, row);
        return row;
    }
}

/// <summary>
/// A table row.
/// </summary>
public class Row
{
    /// <summary>The row's cells, one per column.</summary>
    public CellRange Cells { get; set; } = new();

    [JsonIgnore]
    internal Table? Parent { get; set; }

    /// <summary>Removes the row.</summary>
    public void Delete() => Parent!.RowItems.Remove(this);
}

/// <summary>
/// A table's columns.
/// </summary>
public class Columns : ComCollection<Column>
{
    private readonly Table table;

    internal Columns(Table table)
    {
        this.table = table;
        Items = table.ColumnItems;
        foreach (var column in Items)
            column.Parent = table;
    }

    /// <summary>Inserts a column of empty cells before a 1-based column, or at the end.</summary>
    public Column Add(int BeforeColumn = -1)
    {
        int index = BeforeColumn == -1 ? Count + 1 : BeforeColumn;
        if (index < 1 || index > Count + 1)
            throw new ArgumentOutOfRangeException(nameof(BeforeColumn), $"The column {BeforeColumn} is out of range (1 to {Count + 1}).");
        var column = new Column { Parent = table };
        Items.Insert(index - 1, column);
        foreach (var row in table.RowItems)
            row.Cells.Items.Insert(index - 1, new Cell());
        return column;
    }
}

/// <summary>
/// A table column.
/// </summary>
public class Column
{
    [JsonIgnore]
    internal Table? Parent { get; set; }

    /// <summary>Removes the column and its cells.</summary>
    public void Delete()
    {
        var table = Parent!;
        int index = table.ColumnItems.IndexOf(this);
        table.ColumnItems.RemoveAt(index);
        foreach (var row in table.RowItems)
            row.Cells.Items.RemoveAt(index);
    }
}

/// <summary>
/// The cells of a row.
/// </summary>
public class CellRange : ComCollection<Cell>
{
}

/// <summary>
/// A table cell. The cells of a merged area share one shape.
/// </summary>
public class Cell
{
    /// <summary>The cell's shape: its text and fill.</summary>
    public Shape Shape { get; set; } = new() { TextFrame = new() };

    /// <summary>The cell's borders, by PpBorderType: top 1, left 2, bottom 3, right 4.</summary>
    public CellBorders Borders { get; set; } = new();

    [JsonIgnore]
    internal Table? Parent { get; set; }

    /// <summary>Merges the cells from this one to another into one, keeping their text.</summary>
    public void Merge(Cell MergeTo)
    {
        var table = Parent!;
        var (row1, column1) = table.Find(this);
        var (row2, column2) = table.Find(MergeTo);
        if (row2 == 0)
            throw new ArgumentException("The cell to merge to is not in this table.", nameof(MergeTo));
        (row1, row2) = (Math.Min(row1, row2), Math.Max(row1, row2));
        (column1, column2) = (Math.Min(column1, column2), Math.Max(column1, column2));
        var shape = table.Cell(row1, column1).Shape;
        var shapes = new List<Shape>();
        for (int r = row1; r <= row2; r++)
            for (int c = column1; c <= column2; c++)
            {
                var cell = table.Cell(r, c);
                if (!shapes.Contains(cell.Shape))
                    shapes.Add(cell.Shape);
                cell.Shape = shape;
            }
        shape.TextFrame!.TextRange.Text = string.Join("\r", shapes.Select(s => s.TextFrame!.TextRange.Text).Where(t => t.Length > 0));
    }
}

/// <summary>
/// A cell's borders, indexed by PpBorderType.
/// </summary>
public class CellBorders : ComCollection<LineFormat>
{
    /// <summary>Creates the top, left, bottom and right borders.</summary>
    public CellBorders()
    {
        for (int i = 0; i < 4; i++)
            Items.Add(new LineFormat());
    }
}
