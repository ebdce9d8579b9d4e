namespace PritaVio.MauiViews.Models;

/// <summary>
/// One line of a point or purchase history.
/// </summary>
public class PointModel
{
    public string Title { get; set; }
    public string Icon { get; set; }
    public string Warehouse { get; set; }
    public string Point { get; set; }
    public string Date { get; set; }
    /// <summary>The page a tap opens; it needs a parameterless constructor.</summary>
    public Type TargetType { get; set; }
}

/// <summary>
/// One entry of a profile menu.
/// </summary>
public class MenuItems
{
    public string Title { get; set; }
    public string Icon { get; set; }
    public string Warehouse { get; set; }
    public string Point { get; set; }
    public string Date { get; set; }
}
