/*
 * Tests the table commands by name through DispatcherFixture. Before each test the constructor
 * adds a slide with a 2 by 2 table and asserts that it is shape 1, which the Text and SetText
 * helpers and every call hard-code. The tests trace how cell contents shift as rows and columns
 * are inserted and deleted, check that fill and border settings survive a save and reopen, and
 * check the messages for bad shapes and indexes. Rows and columns are numbered from 1.
 */
using Xunit;

namespace Ralvetor.PowerPointMcp.Tests;

/// <summary>
/// The table commands, through the dispatcher on the PowerPoint stand-in.
/// </summary>
public class TableTests : IDisposable
{
    private readonly DispatcherFixture ppt = new();

    public TableTests()
    {
        ppt.Ok("slide.add-blank");
        var added = ppt.Ok("table.add-table", new { slideIndex = 1, rows = 2, columns = 2, left = 10, top = 20, width = 300, height = 100 });
        // The helpers depend on this index being 1, so the constructor fails fast if the table is
        // not the first shape.
        Assert.Equal(1, added.GetProperty("shapeIndex").GetInt32());
    }

    public void Dispose() => ppt.Dispose();

    private string Text(int row, int column) =>
        ppt.Ok("table.get-cell-text", new { slideIndex = 1, shapeIndex = 1, row, column }).GetProperty("text").GetString()!;

    private void SetText(int row, int column, string text) =>
        ppt.Ok("table.set-cell-text", new { slideIndex = 1, shapeIndex = 1, row, column, text });

    [Fact]
    public void CellTextMovesWithInsertedAndDeletedRowsAndColumns()
    {
        SetText(1, 1, "A");
        SetText(2, 2, "D");
        // Inserting before row 1 pushes A from (1,1) to (2,1) and D from (2,2) to (3,2), leaving
        // row 1 empty.
        Assert.Equal(3, ppt.Ok("table.insert-row", new { slideIndex = 1, shapeIndex = 1, beforeRow = 1 }).GetProperty("rowCount").GetInt32());
        Assert.Equal(("", "A", "D"), (Text(1, 1), Text(2, 1), Text(3, 2)));
        // Inserting before column 2 shifts D from (3,2) to (3,3) and leaves (3,2) empty.
        Assert.Equal(3, ppt.Ok("table.insert-column", new { slideIndex = 1, shapeIndex = 1, beforeColumn = 2 }).GetProperty("columnCount").GetInt32());
        Assert.Equal(("", "D"), (Text(3, 2), Text(3, 3)));
        // Without beforeRow or beforeColumn the new line is appended, so each reply reports index
        // 4 and the table becomes 4 by 4.
        Assert.Equal(4, ppt.Ok("table.insert-row", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("row").GetInt32());
        Assert.Equal(4, ppt.Ok("table.insert-column", new { slideIndex = 1, shapeIndex = 1 }).GetProperty("column").GetInt32());

        // Deleting row 1 brings A back to (1,1) and D to (2,3); deleting column 2 then moves D to
        // (2,2) and leaves 3 columns.
        ppt.Ok("table.delete-row", new { slideIndex = 1, shapeIndex = 1, row = 1 });
        Assert.Equal(3, ppt.Ok("table.delete-column", new { slideIndex = 1, shapeIndex = 1, column = 2 }).GetProperty("columnCount").GetInt32());
        Assert.Equal(("A", "D"), (Text(1, 1), Text(2, 2)));
    }

    [Fact]
    public void CellFillAndBorderReadBackAndSurviveSaving()
    {
        ppt.Ok("table.set-cell-fill", new { slideIndex = 1, shapeIndex = 1, row = 2, column = 1, red = 10, green = 20, blue = 30 });
        ppt.Ok("table.set-cell-border", new { slideIndex = 1, shapeIndex = 1, row = 2, column = 1, borderType = "bottom", red = 255, weight = 2.5, dashStyle = "Dash", visible = true });
        // The first session stays open after the save; the saved file is opened as a second
        // session and read through its id, so the values come from the file.
        ppt.Ok("session.save");
        var id = ppt.Call("session.open", null, new { path = Path.Combine(ppt.Folder, "deck.pptx") }).GetProperty("sessionId").GetString();

        var fill = ppt.Call("table.get-cell-fill", id, new { slideIndex = 1, shapeIndex = 1, row = 2, column = 1 });
        Assert.Equal((10, 20, 30), (fill.GetProperty("red").GetInt32(), fill.GetProperty("green").GetInt32(), fill.GetProperty("blue").GetInt32()));
        // The border was set as bottom and is read here as Bottom, so border names match
        // regardless of case.
        var border = ppt.Call("table.get-cell-border", id, new { slideIndex = 1, shapeIndex = 1, row = 2, column = 1, borderType = "Bottom" });
        // Green was never given when the border was set, so it reads 0.
        Assert.Equal((255, 0, 2.5f, "Dash", true), (border.GetProperty("red").GetInt32(), border.GetProperty("green").GetInt32(),
            border.GetProperty("weight").GetSingle(), border.GetProperty("dashStyle").GetString(), border.GetProperty("visible").GetBoolean()));
        Assert.False(ppt.Call("table.set-cell-border", id, new { slideIndex = 1, shapeIndex = 1, row = 2, column = 1, borderType = "Top", visible = false }).GetProperty("visible").GetBoolean());
        // The left border was never set, and the test expects it to read weight 1.
        Assert.Equal(1, ppt.Call("table.get-cell-border", id, new { slideIndex = 1, shapeIndex = 1, row = 2, column = 1, borderType = "Left" }).GetProperty("weight").GetSingle());
    }

    [Fact]
    public void CellsAreMergedToTheGivenCell()
    {
        // The reply echoes both corners of the merged range, from (1,1) to (2,2).
        var merged = ppt.Ok("table.merge-cells", new { slideIndex = 1, shapeIndex = 1, row = 1, column = 1, mergeToRow = 2, mergeToColumn = 2 });
        Assert.Equal((1, 1, 2, 2), (merged.GetProperty("row").GetInt32(), merged.GetProperty("column").GetInt32(),
            merged.GetProperty("mergeToRow").GetInt32(), merged.GetProperty("mergeToColumn").GetInt32()));
    }

    [Fact]
    public void ShapeThatIsNotATableAndOutOfRangeRowOrColumnFailWithAMessage()
    {
        ppt.Ok("shape.add-text-box", new { slideIndex = 1, left = 0, top = 0, width = 50, height = 20, text = "x" });
        // Shape 2 is a text box, so table commands on it fail rather than reading some other
        // shape.
        Assert.Contains("is not a table", ppt.Fails("table.get-cell-text", new { slideIndex = 1, shapeIndex = 2, row = 1, column = 1 }));
        Assert.Contains("Row 3 is out of range", ppt.Fails("table.get-cell-text", new { slideIndex = 1, shapeIndex = 1, row = 3, column = 1 }));
        // Indexes start at 1, so column 0 is refused like any index past the end.
        Assert.Contains("Column 0 is out of range", ppt.Fails("table.delete-column", new { slideIndex = 1, shapeIndex = 1, column = 0 }));
        // With 2 rows, beforeRow 5 is refused; mergeToColumn 3 on 2 columns fails in the same way.
        Assert.Contains("Row 5 is out of range", ppt.Fails("table.insert-row", new { slideIndex = 1, shapeIndex = 1, beforeRow = 5 }));
        Assert.Contains("Column 3 is out of range", ppt.Fails("table.merge-cells", new { slideIndex = 1, shapeIndex = 1, row = 1, column = 1, mergeToRow = 1, mergeToColumn = 3 }));
    }
}
