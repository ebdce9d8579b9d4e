using Microsoft.Maui.Graphics;

namespace PritaVio.MauiViews.Models;

/// <summary>
/// One carousel card.
/// </summary>
public class MainSlider
{
    public string SliderName { get; set; }
    public string Picture { get; set; }
    public string Title { get; set; }
    public string BackgroundImage { get; set; }
    public string desc { get; set; }
    public Color SectionColor { get; set; }
}

/// <summary>
/// A carousel card of the second slider.
/// </summary>
public class MainSlider2 : MainSlider
{
}

/// <summary>
/// A promotion banner of the product gallery.
/// </summary>
public class ProductGallery : MainSlider
{
}
