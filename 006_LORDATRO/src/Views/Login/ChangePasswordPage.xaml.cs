/*
 * Lets a user set a new password: the button looks up the account by the code in the UserPost
 * given to the constructor, rejects an empty entry, posts the reset, saves the password in secure
 * storage and returns to the login route. Tapping the link only navigates back to login.
 */
using DevExpress.Maui.Editors;
using PritaVio.Business;
using PritaVio.Models;
using Newtonsoft.Json;

namespace LORDATRO.Views.Login;

public partial class ChangePasswordPage : ContentPage
{
    private MemberRepository _memberRepository = new MemberRepository();

    public ChangePasswordPage(UserPost userPost)
	{
		InitializeComponent();

        _userPost = userPost;
    }

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        await Shell.Current.GoToAsync("//LoadingPage/LoginPage");

    }


    private async void NewPass_Clicked(object sender, EventArgs e)
    {

        // A null member ends here, before the password entry is checked or anything is posted.
        var member = await new MemberRepository().GetMemberByCodeAPI(_userPost.userCode);
        if (member == null)
        {
            await DisplayAlert("Alert", "Account Not Exist !", "OK");
            return;
        }

        if (string.IsNullOrEmpty(entryNewPassword.Text))
        {
            await DisplayAlert("Alert", "Invalid Password !", "OK");
            return;
        }

        // The reset call sends _userPost, so the new password must be put into it first.
        _userPost.password = entryNewPassword.Text;

        var result = await _memberRepository.PostMemberResetPasswordAPI(_userPost);

        if (result == null)
        {
            await this.DisplayAlert("Alert", "Update Failed !", "OK");
            return;
        }
        // Reached only after a non-null reset result, so a failed update leaves the stored
        // password untouched.
        await SecureStorage.Default.SetAsync("UserPassword", _userPost.password);

        await Shell.Current.GoToAsync("//LoadingPage/LoginPage");



    }


    /// <summary>
    /// Set in the constructor; supplies userCode for the lookup and carries the new password.
    /// </summary>
    private UserPost _userPost;
}
