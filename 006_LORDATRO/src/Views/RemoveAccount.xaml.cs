/*
 * Modal page that deletes the signed-in member's account after checking the password again.
 * Confirm first checks the typed password with a login call, then asks the user to confirm, then
 * posts the removal. On success it clears the stored sign-in values, resets the shared
 * GlobalVariable session to a guest and routes to the login page.
 */
namespace LORDATRO.Views;
using System;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Storage;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RemoveAccount : ContentPage
{
    MemberRepository _memberRepository = new MemberRepository();

    public RemoveAccount()
    {
        this.InitializeComponent();
    }

    void Button_Confirm(object sender, System.EventArgs e)
    {
        Confirm();
    }

    void Button_Back(object sender, System.EventArgs e)
    {
        Navigation.PopModalAsync();
    }

    async void Confirm()
    {
        // An empty entry stops here, before any call to the server.
        if (string.IsNullOrEmpty(entryPassword.Text))
        {
            await DisplayAlert("Warning", "Invalid Passord !", "Ok");
            return;
        }

        var memberObj = new MemberInfo()
        {
            Code = GlobalVariable.UserLogInCode,
            OriginalPassword = entryPassword.Text.Trim()
        };

        // A null login result counts as a wrong password, and nothing is removed.
        var result = await _memberRepository.PostMemberLoginAPI(GlobalVariable.UserLogInCode, entryPassword.Text.Trim());

        if (result == null)
        {
            await DisplayAlert("Warning", "Invalid Passord !", "Ok");
            return;
        }

        // DisplayAlert returns true only for "Yes"; "No" leaves the account and session unchanged.
        if (await DisplayAlert("Warning", "Are you sure to Remove This Account !", "Yes", "No"))
        {
            var resultUpdate = await _memberRepository.PostRemoveAccountAPI(memberObj);

            if (resultUpdate == null)
            {
                await DisplayAlert("Alert", "Update Failed", "OK");
                return;
            }

            await DisplayAlert("Alert", "Update Completed", "OK");
            // Saved sign-in values are blanked, and the guest session restored, only after a
            // non-null removal result, so a failed removal keeps them.
            Preferences.Set("UserCode", "");
            Preferences.Set("UserPassword", "");
            SecureStorage.Default.Remove("UserPassword");
            (GlobalVariable.UserLogInID, GlobalVariable.UserLogInCode, GlobalVariable.UserLogInName, GlobalVariable.IsGuestLogin) = (-1, "", "Guest", true);
            // The "//" prefix makes this an absolute Shell route from the root.
            await Shell.Current.GoToAsync("//LoadingPage/LoginPage");
        }
    }
}
