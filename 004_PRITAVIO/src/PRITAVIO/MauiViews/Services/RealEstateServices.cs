using PritaVio.MauiViews.Models;

namespace PritaVio.MauiViews.Services;

public class RealEstateServices
{
    public static RealEstateServices Instance { get; } = new();

    /// <summary>The listed properties; this library has no listing source, so none.</summary>
    public IEnumerable<RealEstateProperty> GetRealEstateProperties() => [];
}
