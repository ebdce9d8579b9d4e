using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Provides color animation functionality for UI elements of type <see cref="Button"/>.
    /// </summary>
    internal static class ColorAnimationExtensions_Button
    {

        /// <summary>
        /// Animates the <see cref="Button.TextColor"/> property of the specified <paramref name="element"/> element
        /// to the specified <paramref name="color"/> over a specified <paramref name="length"/> milliseconds
        /// using a specified <paramref name="easing"/> function to calculate the color value.
        /// </summary>
        /// <param name="element">The element whose <see cref="Button.TextColor"/> to animate.</param>
        /// <param name="color">The color to animate to.</param>
        /// <param name="rate">The time, in milliseconds, between one frame of animation and the next. When not specified, defaults to 16 to allow for 60 frames per second.</param>
        /// <param name="length">The length of the animation in milliseconds. When not specified, defaults to 250 msec.</param>
        /// <param name="easing">The easing function to use for calculating the changing text color values. When not specified, defaults to <see cref="Easing.Linear"/>.</param>
        /// <returns>A task that represents the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException">Thrown when the provided element is <c>null</c>.</exception>
        public static Task<bool> TextColorTo(this Button element, Color color, uint rate = 16, uint length = 250, Easing? easing = null)
        {
            // These two checks run outside the try block, so null arguments reach the caller
            // instead of completing the task with false.
            ArgumentNullException.ThrowIfNull(element, nameof(element));
            ArgumentNullException.ThrowIfNull(color, nameof(color));

            if (element is not Button tElement)
            {
                throw new ArgumentException("Element must implement ITextStyle", nameof(element));
            }

            // Each channel animation reads its start value from TextColor when it is built.
            // Filling in Transparent (all channels 0) means a button with no colour fades up from
            // invisible instead of failing on a null read.
            tElement.TextColor ??= Colors.Transparent;

            TaskCompletionSource<bool> animationCompletionSource = new();

            try
            {
                var animation = new Animation();

                // All four channels span 0 to 1, so they run together over the whole length. Each
                // callback reads the current TextColor and replaces only its own channel, so the
                // other three are kept. Example: Transparent to opaque red (1,0,0,1) with linear
                // easing is (0.5,0,0,0.5) at the halfway point.
                animation.Add(0, 1, element.GetButtonTextColorRedAnimation(targetRed: color.Red));
                animation.Add(0, 1, element.GetButtonTextColorGreenAnimation(targetGreen: color.Green));
                animation.Add(0, 1, element.GetButtonTextColorBlueAnimation(targetBlue: color.Blue));
                animation.Add(0, 1, element.GetButtonTextColorAlphaAnimation(targetAlpha: color.Alpha));

                // The handle name is the same for every TextColorTo call on this element. The
                // finish callback ignores its arguments and always reports true. With the
                // defaults, 250 ms at 16 ms per frame is about 15 frames.
                animation.Commit(element, nameof(TextColorTo), rate, length, easing, (_, _) => animationCompletionSource.SetResult(true));
            }
            catch (ArgumentException ex)
            {
                // Only an ArgumentException raised while building or committing is caught here.
                // The caller then gets false instead of an exception.
                Trace.WriteLine($"{ex.GetType().Name} thrown in {typeof(ColorAnimationExtensions_Button).FullName}: {ex.Message}");
                animationCompletionSource.SetResult(false);
            }

            return animationCompletionSource.Task;
        }

        /// <summary>
        /// The start value is captured now, and the end value is the target's channel. The callback
        /// assigns a whole new Color on each frame.
        /// </summary>
        internal static Animation GetButtonTextColorRedAnimation(this Button element, float targetRed) =>
            new(callback: v => element.TextColor = element.TextColor.WithRed(v), start: element.TextColor.Red, end: targetRed);
        internal static Animation GetButtonTextColorGreenAnimation(this Button element, float targetGreen) =>
            new(callback: v => element.TextColor = element.TextColor.WithGreen(v), start: element.TextColor.Green, end: targetGreen);
        internal static Animation GetButtonTextColorBlueAnimation(this Button element, float targetBlue) =>
            new(callback: v => element.TextColor = element.TextColor.WithBlue(v), start: element.TextColor.Blue, end: targetBlue);
        internal static Animation GetButtonTextColorAlphaAnimation(this Button element, float targetAlpha) =>
            new(callback: v => element.TextColor = element.TextColor.WithAlpha((float)v), start: element.TextColor.Alpha, end: targetAlpha);

    }
}
