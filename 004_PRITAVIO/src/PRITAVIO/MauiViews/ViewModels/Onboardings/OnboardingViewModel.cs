using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using PritaVio.MauiViews.Models;

namespace PritaVio.MauiViews.ViewModels.Onboardings;

/// <summary>
/// Steps through onboarding slides: Next moves to the following slide, and on the last slide the
/// button reads "Get Started".
/// </summary>
public partial class OnboardingViewModel : ObservableObject
{
    [ObservableProperty]
    List<MainMenu> boardings;

    [ObservableProperty]
    int position;

    [ObservableProperty]
    string nextButtonText = "Next";

    public ICommand NextCommand { get; }

    public OnboardingViewModel(List<MainMenu> boardings)
    {
        Boardings = boardings;
        NextCommand = new Command(() =>
        {
            if (Position < Boardings.Count - 1)
                Position++;
        });
        OnPositionChanged(Position);
    }

    partial void OnPositionChanged(int value) =>
        NextButtonText = value >= Boardings.Count - 1 ? "Get Started" : "Next";
}
