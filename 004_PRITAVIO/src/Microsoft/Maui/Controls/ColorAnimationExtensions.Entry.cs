using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Provides color animation functionality for UI elements of type <see cref="Entry"/>.
    /// </summary>
    internal static class ColorAnimationExtensions_Entry
    {
        /// <summary>
        /// Animates the <see cref="InputView.TextColor"/> property of the specified <paramref name="element"/> element
        /// to the specified <paramref name="color"/> over a specified <paramref name="length"/> milliseconds
        /// using a specified <paramref name="easing"/> function to calculate the color value.
        /// </summary>
        /// <param name="element">The element whose <see cref="InputView.TextColor"/> to animate.</param>
        /// <param name="color">The color to animate to.</param>
        /// <param name="rate">The time, in milliseconds, between one frame of animation and the next. When not specified, defaults to 16 to allow for 60 frames per second.</param>
        /// <param name="length">The length of the animation in milliseconds. When not specified, defaults to 250 msec.</param>
        /// <param name="easing">The easing function to use for calculating the changing text color values. When not specified, defaults to <see cref="Easing.Linear"/>.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException">Thrown when the provided element is <c>null</c>.</exception>
        public static Task<bool> TextColorTo(this Entry element, Color color, uint rate = 16, uint length = 250, Easing? easing = null)
        {
            // These checks are placed before the try block, so null arguments throw to the caller.
            ArgumentNullException.ThrowIfNull(element, nameof(element));
            ArgumentNullException.ThrowIfNull(color, nameof(color));

            if (element is not Entry tElement)
            {
                throw new ArgumentException("Element must implement ITextStyle", nameof(element));
            }

            // Channel start values are read from TextColor at build time. Defaulting null to
            // Transparent (all channels 0) makes an uncoloured entry fade in from invisible.
            tElement.TextColor ??= Colors.Transparent;

            TaskCompletionSource<bool> animationCompletionSource = new();

            try
            {
                var animation = new Animation();

                // All four channels animate across the full 0 to 1 span at once. Each callback
                // rewrites only its own channel of the live colour. Example: from Transparent to
                // (1,0,0,1), the linear midpoint is (0.5,0,0,0.5).
                animation.Add(0, 1, element.GetEntryTextColorRedAnimation(targetRed: color.Red));
                animation.Add(0, 1, element.GetEntryTextColorGreenAnimation(targetGreen: color.Green));
                animation.Add(0, 1, element.GetEntryTextColorBlueAnimation(targetBlue: color.Blue));
                animation.Add(0, 1, element.GetEntryTextColorAlphaAnimation(targetAlpha: color.Alpha));

                // Every call on this entry uses the same handle name. The finish callback always
                // sets true and ignores its flags. The defaults of 250 ms at 16 ms per frame give
                // about 15 frames.
                animation.Commit(element, nameof(TextColorTo), rate, length, easing, (_, _) => animationCompletionSource.SetResult(true));
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is turned into a false result here. Other exceptions
                // propagate.
                Trace.WriteLine($"{ex.GetType().Name} thrown in {typeof(ColorAnimationExtensions_Entry).FullName}: {ex.Message}");
                animationCompletionSource.SetResult(false);
            }

            return animationCompletionSource.Task;
        }

        /// <summary>
        /// The start is captured once, when the animation is built. Each frame assigns a new Color
        /// that changes this channel only.
        /// </summary>
        internal static Animation GetEntryTextColorRedAnimation(this Entry element, float targetRed) =>
            new(callback: v => element.TextColor = element.TextColor.WithRed(v), start: element.TextColor.Red, end: targetRed);
        internal static Animation GetEntryTextColorGreenAnimation(this Entry element, float targetGreen) =>
            new(callback: v => element.TextColor = element.TextColor.WithGreen(v), start: element.TextColor.Green, end: targetGreen);
        internal static Animation GetEntryTextColorBlueAnimation(this Entry element, float targetBlue) =>
            new(callback: v => element.TextColor = element.TextColor.WithBlue(v), start: element.TextColor.Blue, end: targetBlue);
        internal static Animation GetEntryTextColorAlphaAnimation(this Entry element, float targetAlpha) =>
            new(callback: v => element.TextColor = element.TextColor.WithAlpha((float)v), start: element.TextColor.Alpha, end: targetAlpha);

    }
}
