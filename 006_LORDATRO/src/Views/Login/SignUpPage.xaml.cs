/*
 * Runs a sign-up screen. The constructor binds a fresh SignUpFormModel to the form and keeps the
 * given UserPost, whose phone is read at submission. Completing checks name, password and retyped
 * password in order, stopping with an alert at the first failure. It then posts a MemberInfo
 * through the repository and reports the outcome.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.DataForm;
using Microsoft.Maui.Controls;
using PritaVio.Business;
using PritaVio.MauiViews.Models;
using PritaVio.Models;
using Newtonsoft.Json;
using Syncfusion.Maui.DataForm;


namespace LORDATRO.Views.Login;

public partial class SignUpPage : ContentPage
{

    private MemberRepository memberRepository = new MemberRepository ();

    UserPost _userPost;
    public SignUpPage(UserPost userPost)
    {
        InitializeComponent();

        signUpForm.DataObject = new SignUpFormModel();
        signUpForm.GeneratePropertyItem += SignUpForm_GeneratePropertyItem;
        // btnComplete_Clicked reads userPhone from this field, so a null argument only fails at
        // submission.
        _userPost = userPost;
    }

    private void SignUpForm_GeneratePropertyItem(object sender, DevExpress.Maui.DataForm.DataFormPropertyGenerationEventArgs e)
    {
    }

   

    void OnGenerateDataFormItem(object sender, GenerateDataFormItemEventArgs e)
    {
        // Only the BirthDate field is adjusted; other items keep their defaults, and the as cast
        // skips non-date items.
        if (e.DataFormItem != null && e.DataFormItem.FieldName == "BirthDate")
        {
            var _BirthDateItem = e.DataFormItem as Syncfusion.Maui.DataForm.DataFormDateItem;
            if (_BirthDateItem != null)
            {
                _BirthDateItem.Format = "dd, MM, yyyy";
                _BirthDateItem.MaximumDisplayDate = new DateTime(2028, 5, 5);
                _BirthDateItem.MinimumDisplayDate = new DateTime(1999, 9, 2);
            }
        }

    }

    private async void GoBack_Tapped(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("//LoginPage");
    }

    private async void btnComplete_Clicked(object sender, EventArgs e)
    {

        var signupModel = signUpForm.DataObject as SignUpFormModel;

        if (String.IsNullOrEmpty(signupModel.FullName))
        {
            await DisplayAlert("Alert", "Invalid Name !", "OK");
            return;
        }
        if (String.IsNullOrEmpty(signupModel.Password))
        {
            await DisplayAlert("Alert", "Invalid Password !", "OK");
            return;
        }
        if (String.IsNullOrEmpty(signupModel.RetypePassword))
        {
            await DisplayAlert("Alert", "Invalid Retype Password !", "OK");
            return;
        }
        // Reached only when both fields are non-empty, so a mismatch alert never hides a
        // missing-field alert; the comparison is case-sensitive, so "abc" and "Abc" count as a
        // mismatch.
        if (signupModel.Password != signupModel.RetypePassword)
        {
            await DisplayAlert("Alert", "Password Not Match !", "OK");
            return;
        }
        var memberinfo = new MemberInfo() 
        {
                Name = signupModel.FullName,
                Password = signupModel.Password,
                Phone = _userPost.userPhone,
        };

        var _memberInfo = await memberRepository.PostNewMemberAPI(memberinfo);
        // A null result counts as a failed registration. On success the code only shows an alert
        // and stays on this page.
        if (_memberInfo == null)
        {
            await DisplayAlert("Alert", "Failed To Register !", "OK");
            return;
        }
        await Microsoft.Maui.Controls.Application.Current.MainPage.DisplayAlert("", "Signed up successfully", "OK");
    }

    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        Navigation.PopAsync();
    }
}
