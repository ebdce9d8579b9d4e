namespace PritaVio.MauiViews.Controls.TintMask;

/// <summary>
/// An image whose opaque pixels a platform tints with TintColor.
/// </summary>
public class TintColorMask : Image, ITintColorMask
{
    public static readonly BindableProperty TintColorProperty =
        BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(TintColorMask), Colors.Transparent);

    public Color TintColor
    {
        get => (Color)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }
}
