using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Ralvetor.PowerPointMcp.Core.Image;
using Ralvetor.PowerPointMcp.ComInterop.Session;

namespace Ralvetor.PowerPointMcp.Generated;

/// <summary>
/// Static dispatch classes for JSON-based tool invocation.
/// Each class provides: ValidActions, Request records, DispatchToCore.
/// </summary>
public static partial class ServiceRegistry
{
    /// <summary>
    /// Dispatch class for 'image' tool.
    /// </summary>
    public static partial class Image
    {
        /// <summary>Valid action names for this tool.</summary>
        public static readonly string[] ValidActions = ["add-picture", "set-brightness-contrast", "get-brightness-contrast", "set-recolor", "get-recolor", "set-crop", "get-crop"];

        /// <summary>
        /// Inserts a picture on a slide from a file path.
        /// </summary>
        public sealed record AddPictureRequest(int SlideIndex, string ImagePath, float Left, float Top, float Width, float Height);

        /// <summary>
        /// Sets the brightness and contrast correction values for a picture.
        /// </summary>
        public sealed record SetBrightnessContrastRequest(int SlideIndex, int ShapeIndex, float Brightness, float Contrast);

        /// <summary>
        /// Gets the brightness and contrast correction values for a picture.
        /// </summary>
        public sealed record GetBrightnessContrastRequest(int SlideIndex, int ShapeIndex);

        /// <summary>
        /// Sets the recolor effect for a picture.
        /// </summary>
        public sealed record SetRecolorRequest(int SlideIndex, int ShapeIndex, string ColorType);

        /// <summary>
        /// Gets the current recolor effect for a picture.
        /// </summary>
        public sealed record GetRecolorRequest(int SlideIndex, int ShapeIndex);

        /// <summary>
        /// Sets the crop percentages for a picture.
        /// </summary>
        public sealed record SetCropRequest(int SlideIndex, int ShapeIndex, float CropLeft, float CropTop, float CropRight, float CropBottom);

        /// <summary>
        /// Dispatches a Image tool action to the corresponding Core command method.
        /// </summary>
        /// <param name="commands">The Core Image commands instance.</param>
        /// <param name="action">The validated action enum value.</param>
        /// <param name="batch">The batch, or null for batch-free actions.</param>
        /// <param name="argsJson">JSON string containing action-specific parameters.</param>
        /// <returns>JSON string with the operation result.</returns>
        public static string DispatchToCore(
            IImageCommands commands,
                ImageAction action,
            IPresentationBatch batch,
            string argsJson)
        {
            // Each case must stay in step with ValidActions and the ImageAction enum. An action
            // listed in one but not handled here falls through to the default case.
            switch (action)
            {
                case ImageAction.AddPicture:
                {
                    // Each action reads its own argument type, whose members are nullable so that
                    // absent JSON properties can be detected and given defaults. A property whose
                    // name does not match produces the default, not an error.
                    var parsed = DeserializeArgs<AddPictureArgs>(argsJson);
                    // A missing SlideIndex becomes 0 and a missing path becomes null; the
                    // dispatcher never rejects absent arguments, so any range or null checks must
                    // happen inside the command. A null batch reaches the command unchanged.
                    var result = commands.AddPicture(batch, parsed.SlideIndex ?? 0, parsed.ImagePath!, parsed.Left ?? 0, parsed.Top ?? 0, parsed.Width ?? 0, parsed.Height ?? 0);
                    // Every branch serializes with the same shared options, so all tools return
                    // results in one JSON shape.
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case ImageAction.SetBrightnessContrast:
                {
                    var parsed = DeserializeArgs<SetBrightnessContrastArgs>(argsJson);
                    // Missing Brightness or Contrast fall back to 0, which the command cannot tell
                    // apart from an explicit zero. A request that omits one value therefore sets
                    // it to 0 instead of leaving it as it was.
                    var result = commands.SetBrightnessContrast(batch, parsed.SlideIndex ?? 0, parsed.ShapeIndex ?? 0, parsed.Brightness ?? 0, parsed.Contrast ?? 0);
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case ImageAction.GetBrightnessContrast:
                {
                    var parsed = DeserializeArgs<GetBrightnessContrastArgs>(argsJson);
                    var result = commands.GetBrightnessContrast(batch, parsed.SlideIndex ?? 0, parsed.ShapeIndex ?? 0);
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case ImageAction.SetRecolor:
                {
                    var parsed = DeserializeArgs<SetRecolorArgs>(argsJson);
                    // A missing ColorType reaches the command as null, not as an empty string.
                    var result = commands.SetRecolor(batch, parsed.SlideIndex ?? 0, parsed.ShapeIndex ?? 0, parsed.ColorType!);
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case ImageAction.GetRecolor:
                {
                    var parsed = DeserializeArgs<GetRecolorArgs>(argsJson);
                    var result = commands.GetRecolor(batch, parsed.SlideIndex ?? 0, parsed.ShapeIndex ?? 0);
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case ImageAction.SetCrop:
                {
                    var parsed = DeserializeArgs<SetCropArgs>(argsJson);
                    // Each missing crop edge becomes 0, so sending only CropLeft also sets the
                    // other three edges to 0 rather than keeping their current values.
                    var result = commands.SetCrop(batch, parsed.SlideIndex ?? 0, parsed.ShapeIndex ?? 0, parsed.CropLeft ?? 0, parsed.CropTop ?? 0, parsed.CropRight ?? 0, parsed.CropBottom ?? 0);
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                case ImageAction.GetCrop:
                {
                    var parsed = DeserializeArgs<GetCropArgs>(argsJson);
                    var result = commands.GetCrop(batch, parsed.SlideIndex ?? 0, parsed.ShapeIndex ?? 0);
                    return JsonSerializer.Serialize(result, DispatchJsonOptions);
                }
                default:
                    // This is reached only if an enum value has no case here, for example a value
                    // added to the enum without a matching branch.
                    throw new ArgumentException($"Unknown Image action: {action}");
            }
        }
    }
}
