using CommunityToolkit.Mvvm.ComponentModel;

namespace PritaVio.MauiViews.Models;

/// <summary>
/// Base of models that tell bindings about changed properties.
/// </summary>
public class PropertyChangeModel : ObservableObject
{
}
