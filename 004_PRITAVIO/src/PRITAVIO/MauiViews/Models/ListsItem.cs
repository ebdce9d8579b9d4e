using Microsoft.Maui.Graphics;

namespace PritaVio.MauiViews.Models;

/// <summary>
/// One outlet of a list, with its contact details and its distance from the member in km.
/// </summary>
public class ListsItem
{
    public string Title { get; set; }
    public string Description { get; set; }
    public string BackgroundImage { get; set; }
    public string Icon { get; set; }
    public Color BackgroundColor { get; set; }
    public int ItemCount { get; set; }
    public TimeSpan? BusinessStart { get; set; }
    public TimeSpan? BusinessEnd { get; set; }
    public double Longitude { get; set; }
    public double Latitude { get; set; }
    public double Distance { get; set; }
    public string? Address { get; set; }
    public string? Address2 { get; set; }
    public string? Address3 { get; set; }
    public string? Address4 { get; set; }
    public string? Address5 { get; set; }
    public string? BusinessPhone { get; set; }
    public string? EmailAddress { get; set; }
    /// <summary>The page a tap opens; it needs a parameterless constructor.</summary>
    public Type TargetType { get; set; }
}

/// <summary>
/// One promotion tile.
/// </summary>
public class ListsItem2
{
    public string Title { get; set; }
    public string BackgroundImage { get; set; }
    public string Description { get; set; }
}
