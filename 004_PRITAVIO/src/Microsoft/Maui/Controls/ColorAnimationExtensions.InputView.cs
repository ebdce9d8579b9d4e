using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Provides color animation functionality for UI elements of type <see cref="InputView"/>.
    /// </summary>
    internal static class ColorAnimationExtensions_InputView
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
        public static Task<bool> TextColorTo(this InputView element, Color color, uint rate = 16, uint length = 250, Easing? easing = null)
        {
            // These checks run outside the try block, so a null argument surfaces as an exception
            // instead of false.
            ArgumentNullException.ThrowIfNull(element, nameof(element));
            ArgumentNullException.ThrowIfNull(color, nameof(color));

            if (element is not InputView tElement)
            {
                throw new ArgumentException("Element must implement ITextStyle", nameof(element));
            }

            // Start values are read from TextColor when the animations are built. Null is replaced
            // by Transparent (all channels 0), so the text fades in from invisible instead of
            // failing.
            tElement.TextColor ??= Colors.Transparent;

            TaskCompletionSource<bool> animationCompletionSource = new();

            try
            {
                var animation = new Animation();

                // The channels run concurrently over the whole 0 to 1 span. Each callback reads
                // the live TextColor and replaces one channel, so the channels do not overwrite
                // each other. Example: Transparent to (1,0,0,1) is (0.5,0,0,0.5) at the linear
                // midpoint.
                animation.Add(0, 1, element.GetInputViewTextColorRedAnimation(targetRed: color.Red));
                animation.Add(0, 1, element.GetInputViewTextColorGreenAnimation(targetGreen: color.Green));
                animation.Add(0, 1, element.GetInputViewTextColorBlueAnimation(targetBlue: color.Blue));
                animation.Add(0, 1, element.GetInputViewTextColorAlphaAnimation(targetAlpha: color.Alpha));

                // The handle name is the same for all TextColorTo calls on this view. The result
                // is always true because the finish arguments are discarded. With the defaults,
                // 250 ms at 16 ms per frame is about 15 frames.
                animation.Commit(element, nameof(TextColorTo), rate, length, easing, (_, _) => animationCompletionSource.SetResult(true));
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught, and it becomes a false result. Other
                // exceptions reach the caller.
                Trace.WriteLine($"{ex.GetType().Name} thrown in {typeof(ColorAnimationExtensions_InputView).FullName}: {ex.Message}");
                animationCompletionSource.SetResult(false);
            }

            return animationCompletionSource.Task;
        }

        /// <summary>
        /// The start value is taken from the colour at build time. Each frame writes a fresh Color
        /// with only this channel changed.
        /// </summary>
        internal static Animation GetInputViewTextColorRedAnimation(this InputView element, float targetRed) =>
            new(callback: v => element.TextColor = element.TextColor.WithRed(v), start: element.TextColor.Red, end: targetRed);
        internal static Animation GetInputViewTextColorGreenAnimation(this InputView element, float targetGreen) =>
            new(callback: v => element.TextColor = element.TextColor.WithGreen(v), start: element.TextColor.Green, end: targetGreen);
        internal static Animation GetInputViewTextColorBlueAnimation(this InputView element, float targetBlue) =>
            new(callback: v => element.TextColor = element.TextColor.WithBlue(v), start: element.TextColor.Blue, end: targetBlue);
        internal static Animation GetInputViewTextColorAlphaAnimation(this InputView element, float targetAlpha) =>
            new(callback: v => element.TextColor = element.TextColor.WithAlpha((float)v), start: element.TextColor.Alpha, end: targetAlpha);

    }
}
