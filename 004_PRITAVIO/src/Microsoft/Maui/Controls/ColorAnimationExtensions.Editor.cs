using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Microsoft.Maui.Controls
{
    /// <summary>
    /// Provides color animation functionality for UI elements of type <see cref="Editor"/>.
    /// </summary>
    internal static class ColorAnimationExtensions_Editor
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
        public static Task<bool> TextColorTo(this Editor element, Color color, uint rate = 16, uint length = 250, Easing? easing = null)
        {
            // These checks are outside the try block, so a null argument throws rather than giving
            // false.
            ArgumentNullException.ThrowIfNull(element, nameof(element));
            ArgumentNullException.ThrowIfNull(color, nameof(color));

            if (element is not Editor tElement)
            {
                throw new ArgumentException("Element must implement ITextStyle", nameof(element));
            }

            // The channel animations read their start values from TextColor. Null becomes
            // Transparent (all channels 0), so the editor text fades in from invisible rather than
            // throwing.
            tElement.TextColor ??= Colors.Transparent;

            TaskCompletionSource<bool> animationCompletionSource = new();

            try
            {
                var animation = new Animation();

                // The four animations all run over 0 to 1 together. Each callback keeps the other
                // channels by reading TextColor first. Example: from Transparent toward (1,0,0,1),
                // the linear midpoint is (0.5,0,0,0.5).
                animation.Add(0, 1, element.GetEditorTextColorRedAnimation(targetRed: color.Red));
                animation.Add(0, 1, element.GetEditorTextColorGreenAnimation(targetGreen: color.Green));
                animation.Add(0, 1, element.GetEditorTextColorBlueAnimation(targetBlue: color.Blue));
                animation.Add(0, 1, element.GetEditorTextColorAlphaAnimation(targetAlpha: color.Alpha));

                // The handle name is shared by every TextColorTo call on this editor. Completion
                // always reports true because the finish arguments are ignored. With the defaults,
                // 250 ms at 16 ms per frame is about 15 frames.
                animation.Commit(element, nameof(TextColorTo), rate, length, easing, (_, _) => animationCompletionSource.SetResult(true));
            }
            catch (ArgumentException ex)
            {
                // Only an ArgumentException from building or committing is caught. The task then
                // completes with false instead of faulting.
                Trace.WriteLine($"{ex.GetType().Name} thrown in {typeof(ColorAnimationExtensions_Editor).FullName}: {ex.Message}");
                animationCompletionSource.SetResult(false);
            }

            return animationCompletionSource.Task;
        }

        /// <summary>
        /// The start value comes from the colour at build time. The callback swaps in a new Color
        /// that changes this channel only.
        /// </summary>
        internal static Animation GetEditorTextColorRedAnimation(this Editor element, float targetRed) =>
            new(callback: v => element.TextColor = element.TextColor.WithRed(v), start: element.TextColor.Red, end: targetRed);
        internal static Animation GetEditorTextColorGreenAnimation(this Editor element, float targetGreen) =>
            new(callback: v => element.TextColor = element.TextColor.WithGreen(v), start: element.TextColor.Green, end: targetGreen);
        internal static Animation GetEditorTextColorBlueAnimation(this Editor element, float targetBlue) =>
            new(callback: v => element.TextColor = element.TextColor.WithBlue(v), start: element.TextColor.Blue, end: targetBlue);
        internal static Animation GetEditorTextColorAlphaAnimation(this Editor element, float targetAlpha) =>
            new(callback: v => element.TextColor = element.TextColor.WithAlpha((float)v), start: element.TextColor.Alpha, end: targetAlpha);

    }
}
