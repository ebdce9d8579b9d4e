/*
 * A side menu whose tap handlers open settings, history, tier, feedback, contact and
 * account-removal pages, pushed either onto the navigation stack or as modals. The shared
 * GlobalVariable.IsGuestLogin flag decides the login/logout label, whether My Profile shows a
 * login popup or the profile page, and which confirmation the logout item asks. The flag is read
 * when each handler runs, but the label is set only when the view is built.
 */
using DevExpress.Maui.Core;
using PritaVio.Common;
namespace LORDATRO.ContentViews;

public partial class icon_menu : ContentView
{
	public icon_menu()
	{
		InitializeComponent();

        // The label is chosen once, at construction, from the guest flag, so guests see "Log In"
        // and members see "Log out".
        if (GlobalVariable.IsGuestLogin==true)
        {
            lbllogin.Text = "Log In";
        }
        else  lbllogin.Text = "Log out";


    }

    /// <summary>
    /// Both branches wipe the stored credentials and open the login page modally; the member branch
    /// also goes back to the guest session, which a guest already has. Nothing is cleared if the
    /// user answers No.
    /// </summary>
    private async void confirmLogout()
    {
        if (GlobalVariable.IsGuestLogin == true)
        {
            bool answer = await Shell.Current.DisplayAlert("Question?", "Want to Log in Now ?", "Yes", "No");
            if (answer == true)
            {
                Preferences.Set("UserCode", "");
                Preferences.Set("UserPassword", "");
                SecureStorage.Default.Remove("UserPassword");
                await Application.Current.MainPage.Navigation.PushModalAsync(new Views.Login.LoginPage());
            }
        }
        else
        {
            bool answer = await Shell.Current.DisplayAlert("Question?", "Log Out Now ?", "Yes", "No");
            if (answer == true)
            {
                Preferences.Set("UserCode", "");
                Preferences.Set("UserPassword", "");
                SecureStorage.Default.Remove("UserPassword");
                (GlobalVariable.UserLogInID, GlobalVariable.UserLogInCode, GlobalVariable.UserLogInName, GlobalVariable.IsGuestLogin) = (-1, "", "Guest", true);
                await Application.Current.MainPage.Navigation.PushModalAsync(new Views.Login.LoginPage());
            }

        }
    }

    private void ProfileBorder_Tapped(object sender, TappedEventArgs e)
    {
    }

    private void ContactUS_Tapped(object sender, TappedEventArgs e)
    {
        Navigation.PushAsync(new Views.Settings.Contact_US());
    }

    private void FeedBack_Tapped(object sender, TappedEventArgs e)
    {
        Navigation.PushModalAsync(new Views.Settings.FeedBack());
    }

    private void History_Tapped(object sender, TappedEventArgs e)
    {
        Navigation.PushAsync(new Views.CreditHistory());
    }

    private void MyProfile_Tapped(object sender, TappedEventArgs e)
    {
        // Guests get a login popup through Mopups instead of the profile page, which needs a
        // signed-in member.
        if (GlobalVariable.IsGuestLogin == true)
        {
            Mopups.Services.MopupService.Instance.PushAsync(new popup.LoginPopup());
        }
        else
        {
            Navigation.PushModalAsync(new Views.Settings.ProfileUpdatePage());
        }
        
    }

    private void aboutUS_Tapped(object sender, TappedEventArgs e)
    {
        Navigation.PushAsync(new Views.Settings.terms());
    }

    private void TNC_Tapped(object sender, TappedEventArgs e)
    {

    }

    private void Password_Tapped(object sender, TappedEventArgs e)
    {

    }

    private void MemberTier_Tapped(object sender, TappedEventArgs e)
    {
        Navigation.PushAsync(new Views.MemberTier());
    }

    private void Logout_Tapped(object sender, TappedEventArgs e)
    {

        // confirmLogout is async void, so this handler returns before the dialog is answered.
        confirmLogout();
    }

    private void Remove_Tapped(object sender, TappedEventArgs e)
    {
        Navigation.PushModalAsync(new Views.RemoveAccount());
    }
}
