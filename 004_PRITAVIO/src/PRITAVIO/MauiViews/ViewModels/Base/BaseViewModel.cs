using CommunityToolkit.Mvvm.ComponentModel;

namespace PritaVio.MauiViews.ViewModels.Base;

/// <summary>
/// Base of the view models that show a busy indicator while they load.
/// </summary>
public partial class BaseViewModel : ObservableObject
{
    [ObservableProperty]
    bool isBusy;
}
