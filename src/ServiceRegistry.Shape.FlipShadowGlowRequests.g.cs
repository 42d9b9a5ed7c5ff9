namespace Ralvetor.PowerPointMcp.Generated
{
    /// <summary>
    /// Request types for Shape service operations.
    /// </summary>
    public static partial class ServiceRegistry
    {
        public static partial class Shape
        {
            /// <summary>
            /// Request type for Shape.Flip operation.
            /// </summary>
            /// <param name="SlideIndex">Parameter: int slideIndex (required)</param>
            /// <param name="ShapeIndex">Parameter: int shapeIndex (required)</param>
            /// <param name="Direction">Parameter: string direction (required)</param>
            public sealed record FlipRequest(
                int SlideIndex,
                int ShapeIndex,
                string Direction
            );

            /// <summary>
            /// Request type for Shape.SetZOrder operation.
            /// </summary>
            /// <param name="SlideIndex">Parameter: int slideIndex (required)</param>
            /// <param name="ShapeIndex">Parameter: int shapeIndex (required)</param>
            /// <param name="ZOrderCommand">Parameter: string zOrderCommand (required)</param>
            public sealed record SetZOrderRequest(
                int SlideIndex,
                int ShapeIndex,
                string ZOrderCommand
            );

            /// <summary>
            /// Request type for Shape.SetShadow operation.
            /// </summary>
            /// <param name="SlideIndex">Parameter: int slideIndex (required)</param>
            /// <param name="ShapeIndex">Parameter: int shapeIndex (required)</param>
            /// <param name="Visible">Parameter: bool visible (required)</param>
            /// <param name="Red">Parameter: byte red (optional, default: 0)</param>
            /// <param name="Green">Parameter: byte green (optional, default: 0)</param>
            /// <param name="Blue">Parameter: byte blue (optional, default: 0)</param>
            /// <param name="Transparency">Parameter: float transparency (optional, default: 0.5f)</param>
            /// <param name="Blur">Parameter: float blur (optional, default: 4f)</param>
            /// <param name="OffsetX">Parameter: float offsetX (optional, default: 3f)</param>
            /// <param name="OffsetY">Parameter: float offsetY (optional, default: 3f)</param>
            public sealed record SetShadowRequest(
                int SlideIndex,
                int ShapeIndex,
                bool Visible,
                byte Red = 0,
                byte Green = 0,
                byte Blue = 0,
                float Transparency = 0.5f,
                float Blur = 4f,
                float OffsetX = 3f,
                float OffsetY = 3f
            );

            /// <summary>
            /// Request type for Shape.GetShadow operation.
            /// </summary>
            /// <param name="SlideIndex">Parameter: int slideIndex (required)</param>
            /// <param name="ShapeIndex">Parameter: int shapeIndex (required)</param>
            public sealed record GetShadowRequest(
                int SlideIndex,
                int ShapeIndex
            );

            /// <summary>
            /// Request type for Shape.SetGlow operation.
            /// </summary>
            /// <param name="SlideIndex">Parameter: int slideIndex (required)</param>
            /// <param name="ShapeIndex">Parameter: int shapeIndex (required)</param>
            /// <param name="Red">Parameter: byte red (required)</param>
            /// <param name="Green">Parameter: byte green (required)</param>
            /// <param name="Blue">Parameter: byte blue (required)</param>
            /// <param name="Radius">Parameter: float radius (required)</param>
            /// <param name="Transparency">Parameter: float transparency (optional, default: 0f)</param>
            public sealed record SetGlowRequest(
                int SlideIndex,
                int ShapeIndex,
                byte Red,
                byte Green,
                byte Blue,
                float Radius,
                float Transparency = 0f
            );

            /// <summary>
            /// Request type for Shape.GetGlow operation.
            /// </summary>
            /// <param name="SlideIndex">Parameter: int slideIndex (required)</param>
            /// <param name="ShapeIndex">Parameter: int shapeIndex (required)</param>
            public sealed record GetGlowRequest(
                int SlideIndex,
                int ShapeIndex
            );
        }
    }
}
