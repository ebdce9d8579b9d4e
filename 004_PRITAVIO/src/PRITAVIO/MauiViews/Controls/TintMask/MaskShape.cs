using Microsoft.Maui.Controls.Shapes;

namespace PritaVio.MauiViews.Controls.TintMask;

/// <summary>
/// A shape at the bottom of an image, filled with MaskColor (usually the page's background) so the
/// image seems to end in that outline.
/// </summary>
public abstract class MaskShape : ContentView
{
    public static readonly BindableProperty MaskColorProperty = BindableProperty.Create(
        nameof(MaskColor), typeof(Color), typeof(MaskShape), Colors.White,
        propertyChanged: (b, _, n) => ((MaskShape)b)._path.Fill = new SolidColorBrush((Color)n));

    readonly Microsoft.Maui.Controls.Shapes.Path _path;

    protected MaskShape(string pathData, double height)
    {
        _path = new Microsoft.Maui.Controls.Shapes.Path
        {
            Data = (Geometry)new PathGeometryConverter().ConvertFromInvariantString(pathData)!,
            Aspect = Stretch.Fill,
            Fill = new SolidColorBrush(MaskColor)
        };
        HeightRequest = height;
        VerticalOptions = LayoutOptions.End;
        Content = _path;
    }

    public Color MaskColor
    {
        get => (Color)GetValue(MaskColorProperty);
        set => SetValue(MaskColorProperty, value);
    }
}

/// <summary>A concave curve across the bottom edge.</summary>
public class MaskCurved : MaskShape
{
    public MaskCurved() : base("M0,0 Q50,40 100,0 L100,40 L0,40 Z", 40) { }
}

/// <summary>A wave across the bottom edge.</summary>
public class DividerBottom5 : MaskShape
{
    public DividerBottom5() : base("M0,20 C25,0 25,40 50,20 C75,0 75,40 100,20 L100,40 L0,40 Z", 40) { }
}
