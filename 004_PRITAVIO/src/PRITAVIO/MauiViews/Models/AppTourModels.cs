/*
 * Holds MainMenu, a slide with an image path, a title and a subtitle, and five classes that
 * declare no members.
 */
namespace PritaVio.MauiViews.Models;

/// <summary>
/// One onboarding or app-tour slide.
/// </summary>
public class MainMenu
{
    public string ImagePath { get; set; }
    public string Title { get; set; }
    public string Subtitle { get; set; }
}

public class Assets
{
}

public class FirstCategoryGroup
{
}

public class PropertyCore
{
}

public class RewardItem
{
}

public class RoomSlotModel
{
}
