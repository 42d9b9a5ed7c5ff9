#pragma warning disable
using Ralvetor.PowerPointMcp.Core.Utilities;

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    public static partial class Table
    {
        public const string Category = "table";
        public const string McpToolName = "table";
        public const bool RequiresSession = true;
        public const string CliCommandName = "table";

        public const string AddTableAction = "add-table";
        public const string SetCellTextAction = "set-cell-text";
        public const string GetCellTextAction = "get-cell-text";
        public const string InsertRowAction = "insert-row";
        public const string DeleteRowAction = "delete-row";
        public const string InsertColumnAction = "insert-column";
        public const string DeleteColumnAction = "delete-column";
        public const string SetCellFillAction = "set-cell-fill";
        public const string GetCellFillAction = "get-cell-fill";
        public const string SetCellBorderAction = "set-cell-border";
        public const string GetCellBorderAction = "get-cell-border";
        public const string MergeCellsAction = "merge-cells";

        public const string AddTableCommand = "table.add-table";
        public const string SetCellTextCommand = "table.set-cell-text";
        public const string GetCellTextCommand = "table.get-cell-text";
        public const string InsertRowCommand = "table.insert-row";
        public const string DeleteRowCommand = "table.delete-row";
        public const string InsertColumnCommand = "table.insert-column";
        public const string DeleteColumnCommand = "table.delete-column";
        public const string SetCellFillCommand = "table.set-cell-fill";
        public const string GetCellFillCommand = "table.get-cell-fill";
        public const string SetCellBorderCommand = "table.set-cell-border";
        public const string GetCellBorderCommand = "table.get-cell-border";
        public const string MergeCellsCommand = "table.merge-cells";

        public const string Description = "Table commands: add a table shape, read/write cell text, insert/delete rows and columns, format cell fill and borders, and merge cells. Operates within an already-open IPresentationBatch, targeting a specific slide and table shape by their 1-based indices.";

        public static bool TryParseAction(string actionString, out TableAction action)
        {
            switch (actionString)
            {
            case AddTableAction:
                action = TableAction.AddTable;
                return true;
            case SetCellTextAction:
                action = TableAction.SetCellText;
                return true;
            case GetCellTextAction:
                action = TableAction.GetCellText;
                return true;
            case InsertRowAction:
                action = TableAction.InsertRow;
                return true;
            case DeleteRowAction:
                action = TableAction.DeleteRow;
                return true;
            case InsertColumnAction:
                action = TableAction.InsertColumn;
                return true;
            case DeleteColumnAction:
                action = TableAction.DeleteColumn;
                return true;
            case SetCellFillAction:
                action = TableAction.SetCellFill;
                return true;
            case GetCellFillAction:
                action = TableAction.GetCellFill;
                return true;
            case SetCellBorderAction:
                action = TableAction.SetCellBorder;
                return true;
            case GetCellBorderAction:
                action = TableAction.GetCellBorder;
                return true;
            case MergeCellsAction:
                action = TableAction.MergeCells;
                return true;
            default:
                action = TableAction.AddTable;
                return false;
            }
        }

        public static string ToActionString(TableAction action) => action switch
        {
            TableAction.AddTable => AddTableAction,
            TableAction.SetCellText => SetCellTextAction,
            TableAction.GetCellText => GetCellTextAction,
            TableAction.InsertRow => InsertRowAction,
            TableAction.DeleteRow => DeleteRowAction,
            TableAction.InsertColumn => InsertColumnAction,
            TableAction.DeleteColumn => DeleteColumnAction,
            TableAction.SetCellFill => SetCellFillAction,
            TableAction.GetCellFill => GetCellFillAction,
            TableAction.SetCellBorder => SetCellBorderAction,
            TableAction.GetCellBorder => GetCellBorderAction,
            TableAction.MergeCells => MergeCellsAction,
            _ => throw new System.ArgumentException($"Unknown TableAction: {action}")
        };

        public static string ForwardAddTable(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? rows, int? columns, float? left, float? top, float? width, float? height) =>
            forwardToService(AddTableCommand, sessionId, new { SlideIndex = slideIndex, Rows = rows, Columns = columns, Left = left, Top = top, Width = width, Height = height });

        public static string ForwardSetCellText(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? row, int? column, string text)
        {
            ParameterTransforms.RequireNotEmpty(text, "text", SetCellTextAction);
            return forwardToService(SetCellTextCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Row = row, Column = column, Text = text });
        }

        public static string ForwardGetCellText(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? row, int? column) =>
            forwardToService(GetCellTextCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Row = row, Column = column });

        public static string ForwardInsertRow(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? beforeRow = default) =>
            forwardToService(InsertRowCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, BeforeRow = beforeRow });

        public static string ForwardDeleteRow(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? row) =>
            forwardToService(DeleteRowCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Row = row });

        public static string ForwardInsertColumn(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? beforeColumn = default) =>
            forwardToService(InsertColumnCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, BeforeColumn = beforeColumn });

        public static string ForwardDeleteColumn(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? column) =>
            forwardToService(DeleteColumnCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Column = column });

        public static string ForwardSetCellFill(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? row, int? column, byte? red, byte? green, byte? blue) =>
            forwardToService(SetCellFillCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Row = row, Column = column, Red = red, Green = green, Blue = blue });

        public static string ForwardGetCellFill(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? row, int? column) =>
            forwardToService(GetCellFillCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Row = row, Column = column });

        public static string ForwardSetCellBorder(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? row, int? column, string borderType, byte? red = default, byte? green = default, byte? blue = default, float? weight = default, string? dashStyle = default, bool? visible = default)
        {
            ParameterTransforms.RequireNotEmpty(borderType, "borderType", SetCellBorderAction);
            return forwardToService(SetCellBorderCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Row = row, Column = column, BorderType = borderType, Red = red, Green = green, Blue = blue, Weight = weight, DashStyle = dashStyle, Visible = visible });
        }

        public static string ForwardGetCellBorder(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? row, int? column, string borderType)
        {
            ParameterTransforms.RequireNotEmpty(borderType, "borderType", GetCellBorderAction);
            return forwardToService(GetCellBorderCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Row = row, Column = column, BorderType = borderType });
        }

        public static string ForwardMergeCells(string sessionId, System.Func<string, string, object, string> forwardToService, int? slideIndex, int? shapeIndex, int? row, int? column, int? mergeToRow, int? mergeToColumn) =>
            forwardToService(MergeCellsCommand, sessionId, new { SlideIndex = slideIndex, ShapeIndex = shapeIndex, Row = row, Column = column, MergeToRow = mergeToRow, MergeToColumn = mergeToColumn });
    }
}
