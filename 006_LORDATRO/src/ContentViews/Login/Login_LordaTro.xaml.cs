namespace LORDATRO.ContentViews.Login;

/// <summary>
/// Sign-in prompt shown to guests in place of member-only content.
/// </summary>
public partial class Login_LordaTro : ContentView
{
    public Login_LordaTro()
    {
        InitializeComponent();
    }

    private async void GoLogin_Clicked(object sender, EventArgs e)
    {
        await Application.Current.MainPage.Navigation.PushModalAsync(new Views.Login.LoginPage());
    }
}
