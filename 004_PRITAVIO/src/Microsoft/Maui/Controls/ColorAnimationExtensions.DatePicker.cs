using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Provides color animation functionality for UI elements of type <see cref="DatePicker"/>.
    /// </summary>
    internal static class ColorAnimationExtensions_DatePicker
    {

        /// <summary>
        /// Animates the <see cref="DatePicker.TextColor"/> property of the specified <paramref name="element"/> element
        /// to the specified <paramref name="color"/> over a specified <paramref name="length"/> milliseconds
        /// using a specified <paramref name="easing"/> function to calculate the color value.
        /// </summary>
        /// <param name="element">The element whose <see cref="DatePicker.TextColor"/> to animate.</param>
        /// <param name="color">The color to animate to.</param>
        /// <param name="rate">The time, in milliseconds, between one frame of animation and the next. When not specified, defaults to 16 to allow for 60 frames per second.</param>
        /// <param name="length">The length of the animation in milliseconds. When not specified, defaults to 250 msec.</param>
        /// <param name="easing">The easing function to use for calculating the changing text color values. When not specified, defaults to <see cref="Easing.Linear"/>.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException">Thrown when the provided element is <c>null</c>.</exception>
        public static Task<bool> TextColorTo(this DatePicker element, Color color, uint rate = 16, uint length = 250, Easing? easing = null)
        {
            // These checks sit outside the try block, so a null element or colour throws to the
            // caller rather than giving a false result.
            ArgumentNullException.ThrowIfNull(element, nameof(element));
            ArgumentNullException.ThrowIfNull(color, nameof(color));

            if (element is not DatePicker tElement)
            {
                throw new ArgumentException("Element must implement ITextStyle", nameof(element));
            }

            // Start values are read from TextColor when the animations are built. Replacing null
            // with Transparent (all channels 0) means the picker fades in from invisible instead
            // of failing on a null read.
            tElement.TextColor ??= Colors.Transparent;

            TaskCompletionSource<bool> animationCompletionSource = new();

            try
            {
                var animation = new Animation();

                // The four channel animations share the full 0 to 1 span and run at the same time.
                // Each one rewrites only its own channel of the current TextColor. Example: from
                // Transparent to (1,0,0,1), the linear midpoint is (0.5,0,0,0.5).
                animation.Add(0, 1, element.GetDatePickerTextColorRedAnimation(targetRed: color.Red));
                animation.Add(0, 1, element.GetDatePickerTextColorGreenAnimation(targetGreen: color.Green));
                animation.Add(0, 1, element.GetDatePickerTextColorBlueAnimation(targetBlue: color.Blue));
                animation.Add(0, 1, element.GetDatePickerTextColorAlphaAnimation(targetAlpha: color.Alpha));

                // Every call on this picker uses the same handle name. The finish callback
                // discards its arguments and always sets true. The defaults of 250 ms at 16 ms per
                // frame give about 15 frames.
                animation.Commit(element, nameof(TextColorTo), rate, length, easing, (_, _) => animationCompletionSource.SetResult(true));
            }
            catch (ArgumentException ex)
            {
                // Only ArgumentException is caught here, and the task completes with false. Any
                // other exception propagates to the caller.
                Trace.WriteLine($"{ex.GetType().Name} thrown in {typeof(ColorAnimationExtensions_DatePicker).FullName}: {ex.Message}");
                animationCompletionSource.SetResult(false);
            }

            return animationCompletionSource.Task;
        }

        /// <summary>
        /// The start is captured at build time from the current channel. Each frame writes back a
        /// new Color that differs in this channel only.
        /// </summary>
        internal static Animation GetDatePickerTextColorRedAnimation(this DatePicker element, float targetRed) =>
            new(callback: v => element.TextColor = element.TextColor.WithRed(v), start: element.TextColor.Red, end: targetRed);
        internal static Animation GetDatePickerTextColorGreenAnimation(this DatePicker element, float targetGreen) =>
            new(callback: v => element.TextColor = element.TextColor.WithGreen(v), start: element.TextColor.Green, end: targetGreen);
        internal static Animation GetDatePickerTextColorBlueAnimation(this DatePicker element, float targetBlue) =>
            new(callback: v => element.TextColor = element.TextColor.WithBlue(v), start: element.TextColor.Blue, end: targetBlue);
        internal static Animation GetDatePickerTextColorAlphaAnimation(this DatePicker element, float targetAlpha) =>
            new(callback: v => element.TextColor = element.TextColor.WithAlpha((float)v), start: element.TextColor.Alpha, end: targetAlpha);

    }
}
