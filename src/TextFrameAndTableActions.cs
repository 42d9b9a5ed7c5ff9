#nullable enable

namespace Ralvetor.PowerPointMcp.Generated;

using System.Text.Json.Serialization;

// === ACTION ENUMS FOR THE TEXTFRAME AND TABLE CATEGORIES ===

/// <summary>
/// All values for TextFrameAction
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<TextFrameAction>))]
public enum TextFrameAction
{
    /// <summary>set-text</summary>
    [JsonStringEnumMemberName("set-text")]
    SetText,

    /// <summary>get-text</summary>
    [JsonStringEnumMemberName("get-text")]
    GetText,

    /// <summary>set-font-size</summary>
    [JsonStringEnumMemberName("set-font-size")]
    SetFontSize,

    /// <summary>get-font-size</summary>
    [JsonStringEnumMemberName("get-font-size")]
    GetFontSize,

    /// <summary>set-bold</summary>
    [JsonStringEnumMemberName("set-bold")]
    SetBold,

    /// <summary>get-bold</summary>
    [JsonStringEnumMemberName("get-bold")]
    GetBold,

    /// <summary>set-font-color</summary>
    [JsonStringEnumMemberName("set-font-color")]
    SetFontColor,

    /// <summary>get-font-color</summary>
    [JsonStringEnumMemberName("get-font-color")]
    GetFontColor,

    /// <summary>set-italic</summary>
    [JsonStringEnumMemberName("set-italic")]
    SetItalic,

    /// <summary>get-italic</summary>
    [JsonStringEnumMemberName("get-italic")]
    GetItalic,

    /// <summary>set-underline</summary>
    [JsonStringEnumMemberName("set-underline")]
    SetUnderline,

    /// <summary>get-underline</summary>
    [JsonStringEnumMemberName("get-underline")]
    GetUnderline,

    /// <summary>set-font-name</summary>
    [JsonStringEnumMemberName("set-font-name")]
    SetFontName,

    /// <summary>get-font-name</summary>
    [JsonStringEnumMemberName("get-font-name")]
    GetFontName,

    /// <summary>set-alignment</summary>
    [JsonStringEnumMemberName("set-alignment")]
    SetAlignment,

    /// <summary>get-alignment</summary>
    [JsonStringEnumMemberName("get-alignment")]
    GetAlignment,

    /// <summary>set-bullet</summary>
    [JsonStringEnumMemberName("set-bullet")]
    SetBullet,

    /// <summary>get-bullet</summary>
    [JsonStringEnumMemberName("get-bullet")]
    GetBullet,

    /// <summary>set-auto-size</summary>
    [JsonStringEnumMemberName("set-auto-size")]
    SetAutoSize,

    /// <summary>get-auto-size</summary>
    [JsonStringEnumMemberName("get-auto-size")]
    GetAutoSize,
}

/// <summary>
/// All values for TableAction
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<TableAction>))]
public enum TableAction
{
    /// <summary>add-table</summary>
    [JsonStringEnumMemberName("add-table")]
    AddTable,

    /// <summary>set-cell-text</summary>
    [JsonStringEnumMemberName("set-cell-text")]
    SetCellText,

    /// <summary>get-cell-text</summary>
    [JsonStringEnumMemberName("get-cell-text")]
    GetCellText,

    /// <summary>insert-row</summary>
    [JsonStringEnumMemberName("insert-row")]
    InsertRow,

    /// <summary>delete-row</summary>
    [JsonStringEnumMemberName("delete-row")]
    DeleteRow,

    /// <summary>insert-column</summary>
    [JsonStringEnumMemberName("insert-column")]
    InsertColumn,

    /// <summary>delete-column</summary>
    [JsonStringEnumMemberName("delete-column")]
    DeleteColumn,

    /// <summary>set-cell-fill</summary>
    [JsonStringEnumMemberName("set-cell-fill")]
    SetCellFill,

    /// <summary>get-cell-fill</summary>
    [JsonStringEnumMemberName("get-cell-fill")]
    GetCellFill,

    /// <summary>set-cell-border</summary>
    [JsonStringEnumMemberName("set-cell-border")]
    SetCellBorder,

    /// <summary>get-cell-border</summary>
    [JsonStringEnumMemberName("get-cell-border")]
    GetCellBorder,

    /// <summary>merge-cells</summary>
    [JsonStringEnumMemberName("merge-cells")]
    MergeCells,
}
