/*
 * Converts table operations on slides between three forms. The first is a TableAction enum value,
 * which is sent to per-action forwarding helpers. The second is a CLI action string, which becomes
 * a "table."-prefixed command name plus an anonymous argument object. The third is a JSON argument
 * string, which is deserialized into a per-action args type and run against ITableCommands on a
 * presentation batch. RouteFromSettings only copies each CliSettings property into the matching
 * RouteCliArgs parameter, so the CLI path has one switch. Every entry point throws
 * ArgumentException for an action it has no case for.
 */
using System;
using System.Text.Json;
using Ralvetor.PowerPointMcp.Core.Utilities;

#pragma warning disable CS1591
#nullable disable

namespace Ralvetor.PowerPointMcp.Generated;

public static partial class ServiceRegistry
{
    /// <summary>
    /// Per-action service route table for Table ops.
    /// </summary>
    public static partial class Table
    {
        /// <summary>
        /// Routes a Table action to the <paramref name="forwardToService"/> delegate
        /// using builtin CLR type conversions.
        /// </summary>
        public static string RouteAction(
            TableAction action,
            string sessionId,
            Func<string, string, object, string> forwardToService,
            int? slideIndex = null,
            int? rows = null,
            int? columns = null,
            float? left = null,
            float? top = null,
            float? width = null,
            float? height = null,
            int? shapeIndex = null,
            int? row = null,
            int? column = null,
            string text = null,
            int? beforeRow = null,
            int? beforeColumn = null,
            byte? red = null,
            byte? green = null,
            byte? blue = null,
            string borderType = null,
            float? weight = null,
            string dashStyle = null,
            bool? visible = null,
            int? mergeToRow = null,
            int? mergeToColumn = null) => action switch
        {
            TableAction.AddTable => ForwardAddTable(sessionId, forwardToService, slideIndex, rows, columns, left, top, width, height),
            TableAction.SetCellText => ForwardSetCellText(sessionId, forwardToService, slideIndex, shapeIndex, row, column, text),
            TableAction.GetCellText => ForwardGetCellText(sessionId, forwardToService, slideIndex, shapeIndex, row, column),
            TableAction.InsertRow => ForwardInsertRow(sessionId, forwardToService, slideIndex, shapeIndex, beforeRow),
            TableAction.DeleteRow => ForwardDeleteRow(sessionId, forwardToService, slideIndex, shapeIndex, row),
            TableAction.InsertColumn => ForwardInsertColumn(sessionId, forwardToService, slideIndex, shapeIndex, beforeColumn),
            TableAction.DeleteColumn => ForwardDeleteColumn(sessionId, forwardToService, slideIndex, shapeIndex, column),
            TableAction.SetCellFill => ForwardSetCellFill(sessionId, forwardToService, slideIndex, shapeIndex, row, column, red, green, blue),
            TableAction.GetCellFill => ForwardGetCellFill(sessionId, forwardToService, slideIndex, shapeIndex, row, column),
            TableAction.SetCellBorder => ForwardSetCellBorder(sessionId, forwardToService, slideIndex, shapeIndex, row, column, borderType, red, green, blue, weight, dashStyle, visible),
            TableAction.GetCellBorder => ForwardGetCellBorder(sessionId, forwardToService, slideIndex, shapeIndex, row, column, borderType),
            TableAction.MergeCells => ForwardMergeCells(sessionId, forwardToService, slideIndex, shapeIndex, row, column, mergeToRow, mergeToColumn),
            _ => throw new ArgumentException($"Unknown action: {action}")
        };

        /// <summary>
        /// Routes a Table action from CLI string form to typed args and
        /// returns <c>(ResolvedCommand, TypedArgs)</c>.
        /// </summary>
        public static (string Command, object Args) RouteCliArgs(
            string action,
            int? slideIndex = null,
            int? rows = null,
            int? columns = null,
            float? left = null,
            float? top = null,
            float? width = null,
            float? height = null,
            int? shapeIndex = null,
            int? row = null,
            int? column = null,
            string text = null,
            int? beforeRow = null,
            int? beforeColumn = null,
            byte? red = null,
            byte? green = null,
            byte? blue = null,
            string borderType = null,
            float? weight = null,
            string dashStyle = null,
            bool? visible = null,
            int? mergeToRow = null,
            int? mergeToColumn = null)
        {
            // The command name is built from the raw action string before any check, so
            // "insert-row" becomes "table.insert-row". An action with no matching case never
            // returns it, because the default branch throws.
            var command = $"table.{action}";
            // Each case keeps only the parameters its operation uses and packs them into an
            // anonymous object whose property names are the parameter names. All other arguments
            // are dropped, so adding a parameter to an action means adding it to that case's
            // object as well as to the signature.
            switch (action)
            {
                // Add-table is the only case that carries the row and column counts and the
                // position and size values. None of them is checked here, so a null passes through
                // in the object as null.
                case AddTableAction:
                    return (command, new { slideIndex, rows, columns, left, top, width, height });
                case SetCellTextAction:
                    // Text goes through RequireNotEmpty, tagged with the field name and the
                    // action, before the tuple is built. Set-cell-text is the only action whose
                    // text gets this check.
                    ParameterTransforms.RequireNotEmpty(text, "text", SetCellTextAction);
                    return (command, new { slideIndex, shapeIndex, row, column, text });
                // The get cases carry only the cell address (slide, shape, row, column) and
                // nothing to write.
                case GetCellTextAction:
                    return (command, new { slideIndex, shapeIndex, row, column });
                // The insert cases carry beforeRow or beforeColumn instead of row or column.
                // DispatchToCore later passes these on as nullable values, unlike the other
                // indexes.
                case InsertRowAction:
                    return (command, new { slideIndex, shapeIndex, beforeRow });
                case DeleteRowAction:
                    return (command, new { slideIndex, shapeIndex, row });
                case InsertColumnAction:
                    return (command, new { slideIndex, shapeIndex, beforeColumn });
                case DeleteColumnAction:
                    return (command, new { slideIndex, shapeIndex, column });
                // Each color component is a byte, so the type itself limits it to 0–255. A
                // component left null stays null in the object.
                case SetCellFillAction:
                    return (command, new { slideIndex, shapeIndex, row, column, red, green, blue });
                case GetCellFillAction:
                    return (command, new { slideIndex, shapeIndex, row, column });
                case SetCellBorderAction:
                    // Both border cases require a border type. The set case leaves color, weight,
                    // dash style and visibility optional.
                    ParameterTransforms.RequireNotEmpty(borderType, "borderType", SetCellBorderAction);
                    return (command, new { slideIndex, shapeIndex, row, column, borderType, red, green, blue, weight, dashStyle, visible });
                case GetCellBorderAction:
                    ParameterTransforms.RequireNotEmpty(borderType, "borderType", GetCellBorderAction);
                    return (command, new { slideIndex, shapeIndex, row, column, borderType });
                // Merge carries a start cell (row, column) and an end cell (mergeToRow,
                // mergeToColumn). No order between the two cells is enforced here.
                case MergeCellsAction:
                    return (command, new { slideIndex, shapeIndex, row, column, mergeToRow, mergeToColumn });
                // Any action string that matches none of the action constants ends here.
                default:
                    throw new ArgumentException($"Unknown action: {action}");
            }
        }

        /// <summary>
        /// Like <see cref="RouteCliArgs"/>, but takes a typed <see cref="CliSettings"/> record
        /// instead of named arguments.
        /// </summary>
        public static (string Command, object Args) RouteFromSettings(
            string action,
            CliSettings settings) =>
            RouteCliArgs(
                action,
                slideIndex: settings.SlideIndex,
                rows: settings.Rows,
                columns: settings.Columns,
                left: settings.Left,
                top: settings.Top,
                width: settings.Width,
                height: settings.Height,
                shapeIndex: settings.ShapeIndex,
                row: settings.Row,
                column: settings.Column,
                text: settings.Text,
                beforeRow: settings.BeforeRow,
                beforeColumn: settings.BeforeColumn,
                red: settings.Red,
                green: settings.Green,
                blue: settings.Blue,
                borderType: settings.BorderType,
                weight: settings.Weight,
                dashStyle: settings.DashStyle,
                visible: settings.Visible,
                mergeToRow: settings.MergeToRow,
                mergeToColumn: settings.MergeToColumn);

        /// <summary>
        /// Dispatches a Table action to <paramref name="commands"/>
        /// using a pre-acquired presentation batch.
        /// Returns the serialized JSON of the Core method result.
        /// </summary>
        public static string DispatchToCore(
                global::Ralvetor.PowerPointMcp.Core.Table.ITableCommands commands,
                TableAction action,
                global::Ralvetor.PowerPointMcp.ComInterop.Session.IPresentationBatch batch,
                string argsJson)
        {
            // Each case deserializes argsJson into its own args type and unwraps nullable numbers
            // with GetValueOrDefault, so an absent index becomes 0; for example, a null Row
            // reaches the command as row 0. It then calls the matching ITableCommands method with
            // the caller's batch and serializes the result with DispatchJsonOptions. The batch is
            // used as given; this method does not open or close it.
            switch (action)
            {
                case TableAction.AddTable:
                {
                    // A missing position or size becomes 0f, so a table given no width or height
                    // reaches AddTable with zero extents.
                    var args = DeserializeArgs<AddTableArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.AddTable(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.Rows.GetValueOrDefault(),
                            args.Columns.GetValueOrDefault(),
                            args.Left.GetValueOrDefault(),
                            args.Top.GetValueOrDefault(),
                            args.Width.GetValueOrDefault(),
                            args.Height.GetValueOrDefault()), DispatchJsonOptions);
                }
                case TableAction.SetCellText:
                {
                    // Text is passed exactly as deserialized, without defaulting, so a null text
                    // reaches SetCellText unchanged. The non-empty check exists only on the CLI
                    // path.
                    var args = DeserializeArgs<SetCellTextArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.SetCellText(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Row.GetValueOrDefault(),
                            args.Column.GetValueOrDefault(),
                            args.Text), DispatchJsonOptions);
                }
                // Missing cell coordinates become 0 before the read, just as they do for the write
                // cases.
                case TableAction.GetCellText:
                {
                    var args = DeserializeArgs<GetCellTextArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.GetCellText(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Row.GetValueOrDefault(),
                            args.Column.GetValueOrDefault()), DispatchJsonOptions);
                }
                case TableAction.InsertRow:
                {
                    // BeforeRow is passed as the nullable value itself, so the command receives
                    // null rather than 0 when no position was given.
                    var args = DeserializeArgs<InsertRowArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.InsertRow(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.BeforeRow), DispatchJsonOptions);
                }
                case TableAction.DeleteRow:
                {
                    var args = DeserializeArgs<DeleteRowArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.DeleteRow(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Row.GetValueOrDefault()), DispatchJsonOptions);
                }
                case TableAction.InsertColumn:
                {
                    // As with rows, BeforeColumn stays nullable, so an absent value reaches
                    // InsertColumn as null instead of column 0.
                    var args = DeserializeArgs<InsertColumnArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.InsertColumn(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.BeforeColumn), DispatchJsonOptions);
                }
                case TableAction.DeleteColumn:
                {
                    // The deleted column index is defaulted, so an absent column reaches
                    // DeleteColumn as 0.
                    var args = DeserializeArgs<DeleteColumnArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.DeleteColumn(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Column.GetValueOrDefault()), DispatchJsonOptions);
                }
                case TableAction.SetCellFill:
                {
                    // Absent color components become 0 here, so a fill with only red given as 255
                    // is applied as (255, 0, 0).
                    var args = DeserializeArgs<SetCellFillArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.SetCellFill(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Row.GetValueOrDefault(),
                            args.Column.GetValueOrDefault(),
                            args.Red.GetValueOrDefault(),
                            args.Green.GetValueOrDefault(),
                            args.Blue.GetValueOrDefault()), DispatchJsonOptions);
                }
                case TableAction.GetCellFill:
                {
                    var args = DeserializeArgs<GetCellFillArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.GetCellFill(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Row.GetValueOrDefault(),
                            args.Column.GetValueOrDefault()), DispatchJsonOptions);
                }
                case TableAction.SetCellBorder:
                {
                    // Only the cell coordinates are defaulted. Border type, colors, weight, dash
                    // style and visibility are all passed as received, so SetCellBorder gets null
                    // for any unset one rather than 0 or false.
                    var args = DeserializeArgs<SetCellBorderArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.SetCellBorder(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Row.GetValueOrDefault(),
                            args.Column.GetValueOrDefault(),
                            args.BorderType,
                            args.Red,
                            args.Green,
                            args.Blue,
                            args.Weight,
                            args.DashStyle,
                            args.Visible), DispatchJsonOptions);
                }
                case TableAction.GetCellBorder:
                {
                    // The border type is passed as deserialized; on this path it is not checked
                    // for emptiness.
                    var args = DeserializeArgs<GetCellBorderArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.GetCellBorder(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Row.GetValueOrDefault(),
                            args.Column.GetValueOrDefault(),
                            args.BorderType), DispatchJsonOptions);
                }
                case TableAction.MergeCells:
                {
                    // With no end cell given, MergeToRow and MergeToColumn both become 0. So a
                    // merge starting at (2, 3) with both absent calls MergeCells with an end cell
                    // of (0, 0).
                    var args = DeserializeArgs<MergeCellsArgs>(argsJson);
                    return JsonSerializer.Serialize(
                        commands.MergeCells(
                            batch,
                            args.SlideIndex.GetValueOrDefault(),
                            args.ShapeIndex.GetValueOrDefault(),
                            args.Row.GetValueOrDefault(),
                            args.Column.GetValueOrDefault(),
                            args.MergeToRow.GetValueOrDefault(),
                            args.MergeToColumn.GetValueOrDefault()), DispatchJsonOptions);
                }
                // A TableAction value with no case here, such as an integer cast to the enum
                // outside its defined members, lands in this branch.
                default:
                    throw new ArgumentException($"Unknown Table action: {action}");
            }
        }

        /// <summary>
        /// All valid Table action strings.
        /// </summary>
        public static readonly string[] ValidActions = new string[]
        {
            "add-table",
            "set-cell-text",
            "get-cell-text",
            "insert-row",
            "delete-row",
            "insert-column",
            "delete-column",
            "set-cell-fill",
            "get-cell-fill",
            "set-cell-border",
            "get-cell-border",
            "merge-cells",
        };
        /// <summary>
        /// Typed request for add-table.
        /// </summary>
        public sealed record AddTableRequest(int SlideIndex, int Rows, int Columns, float Left, float Top, float Width, float Height);

        /// <summary>
        /// Typed request for set-cell-text.
        /// </summary>
        public sealed record SetCellTextRequest(int SlideIndex, int ShapeIndex, int Row, int Column, string Text);
    }
}
