/*
 * Shows the logged-in member's profile in editable fields and posts edits back. The constructor
 * starts a load that fetches the member by the global login ID into the shared memberinfo field
 * and fills the entries, date picker and gender picker. The complete button asks for confirmation,
 * copies every field back into that same object, posts it, and closes the modal page when the post
 * returns a result.
 */
using Microsoft.Maui.Controls;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;
using System;
using System.Text.RegularExpressions;

namespace LORDATRO.Views.Login;

public partial class ProfilePage : ContentPage
{
    private Regex symbolRegex = new Regex("^[a-zA-Z0-9]+$");
    private MemberRepository _memberRepository = new MemberRepository();

    /// <summary>
    /// Stays null until the load finishes, which is why the complete handler returns early on null.
    /// </summary>
    MemberInfo memberinfo;

    public ProfilePage()
    {
        InitializeComponent();

        ShowMemberInfo();
    }

    private async  void ShowMemberInfo()
    {
        // Starts from the constructor without being awaited, so the form can show empty fields
        // until this completes; the update button does nothing until then.
        memberinfo = await _memberRepository.GetMemberByIDAPI(PritaVio.Common.GlobalVariable.UserLogInID);

        entryFirstName.Text = memberinfo.Name;
        entryMobile.Text = memberinfo.Phone;
        entryEmail.Text = memberinfo.EmailAddress;
        entryAddress1.Text = memberinfo.Address;
        entryAddress2.Text = memberinfo.Address2;
        entryAddress3.Text = memberinfo.Address3;
        entryAddress4.Text = memberinfo.Address4;

        // When DOB is null the picker keeps its default date, and saving later writes that default
        // date back to the member.
        if (memberinfo.DOB != null)
        {
            pickerBirthDate.Date = memberinfo.DOB;
        }

        // Any gender value other than Male, including an unknown one, is shown as Female.
        if (memberinfo.Gender == (int)GenderEnum.Male)
        {
            comboGender.SelectedItem = "Male";
        }
        else
        {
            comboGender.SelectedItem = "Female";
        }
    }

    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {

    }

 

    async void btnComplete_Clicked(System.Object sender, System.EventArgs e)
    {
        if (memberinfo == null)
            return;
        if (await DisplayAlert("Question?", "Confirm Update ?", "Yes", "No") == true)
        {
            memberinfo.Name = entryFirstName.Text;
            memberinfo.EmailAddress = entryEmail.Text;
            memberinfo.Address = entryAddress1.Text;
            memberinfo.Address2 = entryAddress2.Text;
            memberinfo.Address3 = entryAddress3.Text;
            memberinfo.Address4 = entryAddress4.Text;
            memberinfo.DOB = pickerBirthDate.Date;
            memberinfo.Phone = entryMobile.Text;

            // Anything but "Male", including no selection, is saved as Female.
            if ((string)comboGender.SelectedItem == "Male")
            {
                memberinfo.Gender = (int)GenderEnum.Male;
            }
            else
            {
                memberinfo.Gender = (int)GenderEnum.Female;
            }

            // A non-null result counts as success; on failure the page stays open, and memberinfo
            // already holds the edited values.
            if (await _memberRepository.PostMemberUpdateAPI(memberinfo) != null)
            {
                await DisplayAlert("Alert", "Record Updated !", "OK");
                // Assumes this page was pushed modally on the main page's navigation stack.
                await Application.Current.MainPage.Navigation.PopModalAsync();
            }
            else
            {
                await DisplayAlert("Warning", "Update Failed !", "OK");
            }
        }
    }

    async void btnBack_Clicked(System.Object sender, System.EventArgs e)
    {
        // Closes the page without saving any edits.
        await Application.Current.MainPage.Navigation.PopModalAsync();
    }
}
