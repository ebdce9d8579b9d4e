using PritaVio.Common;
using PritaVio.MauiViews.Services;

namespace LORDATRO.Views.Login;

/// <summary>
/// Start page: a remembered member goes straight to Home, anyone else to the login page.
/// </summary>
public partial class LoadingPage : ContentPage
{
    private readonly AuthService _authService = new AuthService();
    private bool _started;

    public LoadingPage()
    {
        InitializeComponent();
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        if (_started)
            return;
        _started = true;

        if (await _authService.IsAuthenticatedAsync())
        {
            GlobalVariable.IsGuestLogin = false;
            await Shell.Current.GoToAsync("//MainPage");
        }
        else
        {
            await Shell.Current.GoToAsync("LoginPage");
        }
    }
}
