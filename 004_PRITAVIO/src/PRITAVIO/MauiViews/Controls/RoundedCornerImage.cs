namespace PritaVio.MauiViews.Controls;

/// <summary>
/// An image clipped by the Border's StrokeShape, e.g. a RoundRectangle for rounded corners.
/// </summary>
public class RoundedCornerImage : Border
{
    public static readonly BindableProperty SourceProperty = BindableProperty.Create(
        nameof(Source), typeof(ImageSource), typeof(RoundedCornerImage),
        propertyChanged: (b, _, n) => ((Image)((RoundedCornerImage)b).Content).Source = (ImageSource)n);

    public RoundedCornerImage()
    {
        Padding = 0;
        Content = new Image { Aspect = Aspect.AspectFill };
    }

    public ImageSource Source
    {
        get => (ImageSource)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }
}
