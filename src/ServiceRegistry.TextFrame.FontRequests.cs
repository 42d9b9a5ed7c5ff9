/*
 * Defines immutable request records for reading and writing the font color, italic, underline and
 * font name of one shape's text, nested under ServiceRegistry.TextFrame. Each record locates the
 * shape by slide index and shape index. The Set records add the new value.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Ralvetor.PowerPointMcp.Core.Models;

namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Auto-generated request types from Service interfaces.
/// </summary>
public static partial class ServiceRegistry
{
    public static partial class TextFrame
    {
        /// <summary>
        /// The color is split into three byte channels, so each channel can only range from 0 to
        /// 255.
        /// </summary>
        public sealed record SetFontColorRequest(
                int SlideIndex,
                int ShapeIndex,
                byte Red,
                byte Green,
                byte Blue);
        /// <summary>
        /// Carries only the shape's location, because the color is what gets read back.
        /// </summary>
        public sealed record GetFontColorRequest(
                int SlideIndex,
                int ShapeIndex);
        public sealed record SetItalicRequest(
                int SlideIndex,
                int ShapeIndex,
                bool Italic);
        public sealed record GetItalicRequest(
                int SlideIndex,
                int ShapeIndex);
        public sealed record SetUnderlineRequest(
                int SlideIndex,
                int ShapeIndex,
                bool Underline);
        public sealed record GetUnderlineRequest(
                int SlideIndex,
                int ShapeIndex);
        public sealed record SetFontNameRequest(
                int SlideIndex,
                int ShapeIndex,
                string FontName);
    }
}
