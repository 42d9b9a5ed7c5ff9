#pragma warning disable CS1591

namespace Ralvetor.PowerPointMcp.Generated;

using System.Text.Json;

/// <summary>
/// Auto-generated service method registry. DO NOT EDIT MANUALLY.
/// </summary>
public static partial class ServiceRegistry
{
    public static partial class Shape
    {
        public sealed record AddAutoShapeRequest(
            int SlideIndex,
            string ShapeType,
            float Left,
            float Top,
            float Width,
            float Height);

        public sealed record AddLineRequest(
            int SlideIndex,
            float BeginX,
            float BeginY,
            float EndX,
            float EndY);

        public sealed record AddConnectorRequest(
            int SlideIndex,
            string ConnectorType,
            float BeginX,
            float BeginY,
            float EndX,
            float EndY);

        public sealed record GetCountRequest(
            int SlideIndex);

        public sealed record DeleteRequest(
            int SlideIndex,
            int ShapeIndex);

        public sealed record SetPositionRequest(
            int SlideIndex,
            int ShapeIndex,
            float Left,
            float Top);

    }

}
