/*
 * Runs the sign-in screen: when the page is built it tries an automatic sign-in using a user code
 * saved in Preferences and a password saved in SecureStorage. A password still held in Preferences
 * is moved into SecureStorage along the way. Automatic and button sign-ins both go through LogIn,
 * which shows a loading overlay and awaits CheckLogInAsync. It then either navigates to MainPage
 * or shows an alert. On success, CheckLogInAsync fills the GlobalVariable session fields and
 * stores the credentials for the next launch. The remaining handlers open the forgot-password or
 * sign-up pages, or enter MainPage as a guest.
 */
using Microsoft.Maui.Controls;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.MauiViews.Services;
using PritaVio.Models;
using System;
using SecureStorage = Microsoft.Maui.Storage.SecureStorage;
using Preferences = Microsoft.Maui.Storage.Preferences;

namespace LORDATRO.Views.Login;

public partial class LoginPage : ContentPage
{
 
    readonly AuthService _authService;

    private UserRepository _userRepository = new UserRepository();
    /// <summary>
    /// CheckLogInAsync uses this to post the credentials to the member login API.
    /// </summary>
    private MemberRepository _memberRepository = new MemberRepository();

    public LoginPage()
        {
            InitializeComponent();
        lblversion.Text = "Version:2.9.4 : " + GlobalVariable.CompanyID.ToString();
        // This runs after InitializeComponent so the entries exist to be filled. The call is not
        // awaited, so the constructor returns before the sign-in finishes.
        AutoLogIn();
        
    }

    /// <summary>
    /// Signs in only when both the saved code and the saved password are non-empty. It fills the
    /// entries first, then follows the same path as the sign-in button.
    /// </summary>
    private async void AutoLogIn()
    {
        var UserCode = Preferences.Get("UserCode", "");
        var UserPassword = await GetSavedPasswordAsync();
        if (!string.IsNullOrEmpty(UserCode) && !string.IsNullOrEmpty(UserPassword) )
        {
            entryUserName.Text = UserCode;
            entryPassword.Text = UserPassword;
            LogIn(UserCode, UserPassword);

        }
    }

    /// <summary>
    /// SecureStorage is preferred, and read errors are ignored. Example: SecureStorage has nothing
    /// and Preferences holds "abc", so "abc" is returned, copied into SecureStorage and removed
    /// from Preferences.
    /// </summary>
    private static async Task<string> GetSavedPasswordAsync()
    {
        string password = null;
        try
        {
            password = await SecureStorage.Default.GetAsync("UserPassword");
        }
        catch (Exception)
        {
        }

        var legacyPassword = Preferences.Get("UserPassword", "");
        if (!string.IsNullOrEmpty(legacyPassword))
        {
            if (string.IsNullOrEmpty(password))
            {
                password = legacyPassword;
                await SavePasswordAsync(legacyPassword);
            }
            // The Preferences copy is removed even when SecureStorage already had a value, so
            // later reads skip this branch.
            Preferences.Remove("UserPassword");
        }

        // A missing key comes back as "" rather than null, matching the IsNullOrEmpty checks in
        // AutoLogIn.
        return password ?? "";
    }

    /// <summary>
    /// Write errors are ignored, so a failed save only means no automatic sign-in next time.
    /// </summary>
    private static async Task SavePasswordAsync(string password)
    {
        try
        {
            await SecureStorage.Default.SetAsync("UserPassword", password);
        }
        catch (Exception)
        {
        }
    }


    async void ForgotPassword_Tapped(object sender, TappedEventArgs e)
    {
        await Application.Current.MainPage.Navigation.PushAsync(new ForgotPasswordPage());
    }

    async void btnSign_in_Clicked(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(entryUserName.Text) || string.IsNullOrEmpty(entryPassword.Text))
        {
            await DisplayAlert("Alert", "Invalid ID Or Password !", "OK");
        }
        else
        {
            LogIn(entryUserName.Text, entryPassword.Text);
        }
    }

    private async void LogIn(string userCode, string password)
    {
        LoginloadingCV.IsVisible = true;
        LoginGrid.Opacity = 0.1;
        // When offline, CheckLogInAsync shows its own connection alert and returns false, so the
        // invalid-ID alert below follows it.
        if (await CheckLogInAsync(userCode, password))
        {
            GlobalVariable.IsGuestLogin=false;
            await Shell.Current.GoToAsync("//MainPage");
            LoginloadingCV.IsVisible = false;
            LoginGrid.Opacity = 1;
        }
        else
        {
            LoginloadingCV.IsVisible = false;
            LoginGrid.Opacity = 1;
            await DisplayAlert("Alert", "Invalid ID Or Password !", "OK");
        }

    }
    /// <summary>
    /// Returns true only when the device has internet and the API returns a member. A null member
    /// returns false and leaves the globals and stored credentials unchanged.
    /// </summary>
    public async Task<bool> CheckLogInAsync(string userCode,string password)
    {
        if (Connectivity.Current.NetworkAccess != NetworkAccess.Internet)
        {
            await DisplayAlert("Connection Status", "No internet connection", "OK");
            return false;
        }
        else
        {
            MemberInfo objMem= await _memberRepository.PostMemberLoginAPI(userCode, password);
            if (objMem != null)
            {
                GlobalVariable.UserLogInID = objMem.ID;
                GlobalVariable.UserLogInCode = objMem.Code;
                GlobalVariable.UserLogInName = objMem.Name;
                GlobalVariable.EmailAddress = objMem.EmailAddress;
                GlobalVariable.DOB =  objMem.DOB;
                GlobalVariable.ExpiredDate =  objMem.ExpiredDate;


                Preferences.Set ("RememberMe", "YES");
                // The user code is kept in Preferences and the password in SecureStorage. Removing
                // the Preferences password keeps GetSavedPasswordAsync reading only the secure
                // copy.
                Preferences.Set("UserCode", userCode);
                Preferences.Remove("UserPassword");
                await SavePasswordAsync(password);

                return true;
            }

            else
            {
                return false;
            }

        }
    }

    private void btnForgot_Password_Clicked(object sender, EventArgs e)
    {
        // This is the same navigation as ForgotPassword_Tapped, but the push here is not awaited.
        Application.Current.MainPage.Navigation.PushAsync(new ForgotPasswordPage());

    }

    private void btnSignUp_Clicked(object sender, EventArgs e)
    {
        Application.Current.MainPage.Navigation.PushAsync(new SignUpNumber());
    }

    private void ShowAnimate()
    {
        ContentView _View;
        _View = new ContentView();
        var page = new ContentPage(){
            
        };

        _View.Content = page.Content;
    }



    private async void btnGuest_Login_Clicked(object sender, EventArgs e)
    {
        // Goes to MainPage with no credential check and no change to GlobalVariable.
        await Shell.Current.GoToAsync("//MainPage");

    }
}
