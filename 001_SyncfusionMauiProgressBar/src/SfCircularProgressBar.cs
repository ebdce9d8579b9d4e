// Stand-in for the vendor's control (Syncfusion.Maui.ProgressBar): only the bindable members the theme styles set.
using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.ProgressBar
{
    /// <summary>
    /// It declares no content or layout of its own; it only holds the two brushes that a style
    /// sets.
    /// </summary>
    public class SfCircularProgressBar : ContentView
    {
        /// <summary>
        /// Neither property has a default or a change callback, so an unset brush reads as null and
        /// setting one changes nothing else in this class.
        /// </summary>
        public static readonly BindableProperty TrackFillProperty =
            BindableProperty.Create(nameof(TrackFill), typeof(Brush), typeof(SfCircularProgressBar));

        public static readonly BindableProperty ProgressFillProperty =
            BindableProperty.Create(nameof(ProgressFill), typeof(Brush), typeof(SfCircularProgressBar));

        public Brush TrackFill
        {
            get => (Brush)GetValue(TrackFillProperty);
            set => SetValue(TrackFillProperty, value);
        }

        public Brush ProgressFill
        {
            get => (Brush)GetValue(ProgressFillProperty);
            set => SetValue(ProgressFillProperty, value);
        }
    }

    /// <summary>
    /// A styleable element that carries only a Color; its property gives no default, so an unset
    /// Color reads as null.
    /// </summary>
    public class ProgressGradientStop : StyleableElement
    {
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(ProgressGradientStop));

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }
    }
}
