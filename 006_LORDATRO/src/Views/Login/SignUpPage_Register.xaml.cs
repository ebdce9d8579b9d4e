/*
 * Collects a new member's name, password, retyped password, birth date and email through a
 * DevExpress data form, and registers them with the phone number from the UserPost passed to the
 * constructor. The constructor binds a fresh SignUpFormModel and hooks field generation so the
 * birth date field gets its own display format. On Complete, fields are checked one by one, and
 * the first failure shows an alert and stops. A successful post stores the returned member's ID,
 * code and name in GlobalVariable before going to MainPage.
 */
using DevExpress.Maui.Core;
using PritaVio.Business;
using PritaVio.Models;
using System.Diagnostics.CodeAnalysis;

namespace LORDATRO.Views.Login;

public partial class SignUpPage_Register : ContentPage
{
    UserPost _userPost;
    MemberRepository memberRepository = new MemberRepository();

    public SignUpPage_Register(UserPost userPost)
	{
        InitializeComponent();

        signUpForm.DataObject = new PritaVio.MauiViews.Models.SignUpFormModel();
        signUpForm.GeneratePropertyItem += SignUpForm_GeneratePropertyItem;

        // Of this object, only userPhone is used, when building the MemberInfo.
        _userPost = userPost;
    }

    private void SignUpForm_GeneratePropertyItem(object sender, DevExpress.Maui.DataForm.DataFormPropertyGenerationEventArgs e)
    {
        // Only the BirthDate field is customised; every other generated item keeps its defaults.
        if (e.Item != null && e.Item.FieldName == nameof(PritaVio.MauiViews.Models.SignUpFormModel.BirthDate))
        {
            if (e.Item is DevExpress.Maui.DataForm.DataFormDateItem dateItem)
            {
                dateItem.DisplayFormat = "dd, MM, yyyy";
                dateItem.PickerDisplayDate = new DateTime(1999, 9, 2);
            }

        }
    }

    async void GoBack_Tapped(System.Object sender, System.EventArgs e)
    {
        await Shell.Current.GoToAsync("//LoginPage");
    }

    private async void btnComplete_Clicked(object sender, EventArgs e)
    {
        var signupModel = signUpForm.DataObject as PritaVio.MauiViews.Models.SignUpFormModel;


        // Checks run in this order, so only the first failing one is reported.
        if (string.IsNullOrEmpty(signupModel.FullName))
        {
            await DisplayAlert("Alert", "Invalid Name !", "OK");
            return;
        }

        if (string.IsNullOrEmpty(signupModel.Password))
        {
            await DisplayAlert("Alert", "Invalid Password !", "OK");
            return;
        }

        if (string.IsNullOrEmpty(signupModel.RetypePassword))
        {
            await DisplayAlert("Alert", "Invalid Retype Password !", "OK");
            return;
        }

        // String inequality here is an exact, case-sensitive comparison.
        if (signupModel.Password != signupModel.RetypePassword)
        {
            await DisplayAlert("Alert", "Password Not Match !", "OK");
            return;
        }

        MemberInfo memberInfo = new MemberInfo()
        {
            Name = signupModel.FullName,
            Password = signupModel.Password,
            Phone = _userPost.userPhone,
            DOB = signupModel.BirthDate,
            EmailAddress = signupModel.Email
        };


        var result = await memberRepository.PostNewMemberAPI(memberInfo);
        // A null result counts as failure, and the page stays open so the user can try again.
        if (result == null)
        {
            await DisplayAlert("Alert", "Failed To Register !", "OK");
            return;
        }

        await Application.Current.MainPage.DisplayAlert("", "Signed up successfully", "OK");

        // The new member is signed in, so Home shows them rather than a guest.
        PritaVio.Common.GlobalVariable.UserLogInID = result.ID;
        PritaVio.Common.GlobalVariable.UserLogInCode = result.Code;
        PritaVio.Common.GlobalVariable.UserLogInName = result.Name;
        PritaVio.Common.GlobalVariable.IsGuestLogin = false;

        await Shell.Current.GoToAsync("//MainPage");
    }

    async void TapGestureRecognizer_Tapped(System.Object sender, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        // Pops this page off the stack, unlike GoBack_Tapped, which routes to LoginPage.
        await Application.Current.MainPage.Navigation.PopAsync();
    }
}
