using LORDATRO.ContentViews;
using PritaVio.Common;

namespace LORDATRO.Views;

public partial class Account : ContentPage
{
    // memberProfile and icon_menu read who is signed in once, when made.
    private (int, bool) _shownFor = (GlobalVariable.UserLogInID, GlobalVariable.IsGuestLogin);

    public Account()
    {
        InitializeComponent();
    }

    /// <summary>The tab's page outlives a sign-in or log-out: its views are made anew for whoever is signed in now.</summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        if (_shownFor == (GlobalVariable.UserLogInID, GlobalVariable.IsGuestLogin))
            return;
        _shownFor = (GlobalVariable.UserLogInID, GlobalVariable.IsGuestLogin);
        accountViews.Clear();
        accountViews.Add(new memberProfile());
        accountViews.Add(new icon_menu());
    }
}
