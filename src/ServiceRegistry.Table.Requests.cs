namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Generated service interface registry with linked CLI/MCP metadata.
/// </summary>
public static partial class ServiceRegistry
{
    /// <summary>
    /// Table Service operations
    /// </summary>
    public static partial class Table
    {
        /// <param name="SlideIndex">The 1-based index of the slide containing the table.</param>
        /// <param name="ShapeIndex">The 1-based index of the table shape on the slide.</param>
        /// <param name="Row">The 1-based row index of the cell.</param>
        /// <param name="Column">The 1-based column index of the cell.</param>
        public sealed record GetCellTextRequest(
    int SlideIndex,
    int ShapeIndex,
    int Row,
    int Column
);

        /// <summary>
        /// A null BeforeRow carries no row index; only a non-null value names the 1-based row the
        /// new row goes before.
        /// </summary>
        public sealed record InsertRowRequest(
    int SlideIndex,
    int ShapeIndex,
    int? BeforeRow = null
);

        /// <summary>
        /// Row is the 1-based index of the row to remove.
        /// </summary>
        public sealed record DeleteRowRequest(
    int SlideIndex,
    int ShapeIndex,
    int Row
);

        /// <summary>
        /// A null BeforeColumn carries no row or column index; only a non-null value names the
        /// 1-based column the new column goes before.
        /// </summary>
        public sealed record InsertColumnRequest(
    int SlideIndex,
    int ShapeIndex,
    int? BeforeColumn = null
);

        /// <summary>
        /// Column is the 1-based index of the column to remove.
        /// </summary>
        public sealed record DeleteColumnRequest(
    int SlideIndex,
    int ShapeIndex,
    int Column
);

        /// <summary>
        /// Red, Green and Blue are bytes, so each channel is limited to 0 through 255, for example
        /// 255, 0, 0 for pure red.
        /// </summary>
        public sealed record SetCellFillRequest(
    int SlideIndex,
    int ShapeIndex,
    int Row,
    int Column,
    byte Red,
    byte Green,
    byte Blue
);

        /// <summary>
        /// Row and Column are 1-based, as in GetCellTextRequest.
        /// </summary>
        public sealed record GetCellFillRequest(
    int SlideIndex,
    int ShapeIndex,
    int Row,
    int Column
);

        /// <param name="SlideIndex">The 1-based index of the slide containing the table.</param>
        /// <param name="ShapeIndex">The 1-based index of the table shape on the slide.</param>
        /// <param name="Row">The 1-based row index of the cell.</param>
        /// <param name="Column">The 1-based column index of the cell.</param>
        /// <param name="BorderType">The border type to modify: Left, Right, Top, or Bottom</param>
        /// <param name="Red">Red component of border color (default: 0)</param>
        /// <param name="Green">Green component of border color (default: 0)</param>
        /// <param name="Blue">Blue component of border color (default: 0)</param>
        /// <param name="Weight">Border weight in points (default: 1.0)</param>
        /// <param name="DashStyle">Dash style: Solid, Dash, Dot, etc. (optional)</param>
        /// <param name="Visible">Whether the border is visible (default: true)</param>
        public sealed record SetCellBorderRequest(
    int SlideIndex,
    int ShapeIndex,
    int Row,
    int Column,
    string BorderType,
    byte? Red = null,
    byte? Green = null,
    byte? Blue = null,
    float? Weight = null,
    string DashStyle = null,
    bool? Visible = null
);
    }
}
