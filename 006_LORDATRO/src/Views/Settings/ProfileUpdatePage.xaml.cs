/*
 * Lets the logged-in member view and edit their own profile. On load the page fetches the member
 * record for the global login ID and copies its fields into the entries, date picker and gender
 * combo. On confirm it writes the controls back into that same record object, posts it, and closes
 * the modal page if the post succeeds. The memberinfo field is the state shared between loading
 * and saving.
 */
using DevExpress.Maui.Editors;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.Models;
using Syncfusion.Maui.DataForm;
using Syncfusion.Maui.Inputs;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Color = Microsoft.Maui.Graphics.Color;

namespace LORDATRO.Views.Settings;

public partial class ProfileUpdatePage : ContentPage
{
    MemberInfo memberinfo;
    public ProfileUpdatePage()
    {
        InitializeComponent();
        // ShowMemberInfo is async void, so the constructor returns before the fields are filled;
        // COMPLETE does nothing until the member has loaded.
        ShowMemberInfo();
    }
    MemberRepository _memberRepository = new MemberRepository();

    Regex symbolRegex = new Regex(@"^[a-zA-Z0-9]+$");
    private async void ShowMemberInfo()
    {
        memberinfo = await _memberRepository.GetMemberByIDAPI(GlobalVariable.UserLogInID);
        entryFirstName.Text = memberinfo.Name;
        entryMobile.Text = memberinfo.Phone;
        entryEmail.Text = memberinfo.EmailAddress;
        entryAddress1.Text = memberinfo.Address;
        entryAddress2.Text = memberinfo.Address2;
        entryAddress3.Text = memberinfo.Address3;
        entryAddress4.Text = memberinfo.Address4;
        // Without a stored birth date, the picker keeps its default date.
        if(memberinfo .DOB!=null)
            pickerBirthDate.Date = memberinfo .DOB;
        // Any gender value other than Male shows as Female.
        if(memberinfo .Gender ==(int)GenderEnum.Male)
        {
            comboGender .SelectedItem = "Male";
        }
        else
        {
            comboGender.SelectedItem = "Female";
        }
    }

    private void OnGenerateDataFormItem(object sender, GenerateDataFormItemEventArgs e)
    {
        // Only the BirthDate item gets the custom format and the display date range; every other
        // generated item is left unchanged.
        if (e.DataFormItem != null && e.DataFormItem.FieldName == "BirthDate")
        {
            if (e.DataFormItem is DataFormDateItem dataFormDateItem)
            {
                dataFormDateItem.Format = "dd, LORDATRO, yyyy";
                dataFormDateItem.MaximumDisplayDate = new DateTime(2028, 5, 5);
                dataFormDateItem.MinimumDisplayDate = new DateTime(1999, 9, 2);
            }
        }
    }

    private async void btnComplete_Clicked(object sender, EventArgs e)
    {
        if (memberinfo == null)
            return;
        if (await DisplayAlert("Question?", "Confirm Update ?", "Yes", "No"))
        {
            // The loaded object is updated in place, so fields this page does not edit keep their
            // fetched values in the post.
            memberinfo.Name = entryFirstName.Text;
            memberinfo.EmailAddress = entryEmail.Text;
            memberinfo.Address = entryAddress1.Text;
            memberinfo.Address2 = entryAddress2.Text;
            memberinfo.Address3 = entryAddress3.Text;
            memberinfo.Address4 = entryAddress4.Text;
            memberinfo.DOB = pickerBirthDate.Date;
            memberinfo.Phone = entryMobile.Text;

            // If nothing is selected, the cast gives null, which does not equal "Male", so the
            // member is saved as Female.
            if ((string)comboGender.SelectedItem == "Male")
            {
                memberinfo.Gender = (int)GenderEnum.Male;
            }
            else
            {
                memberinfo.Gender = (int)GenderEnum.Female;
            }    
            // Any non-null result from the repository counts as success.
            if (await _memberRepository.PostMemberUpdateAPI(memberinfo) != null)
            {
                await DisplayAlert("Alert", "Record Updated !", "OK");
                await Application.Current.MainPage.Navigation.PopModalAsync();
            }    
            else
                await DisplayAlert("Warning", "Update Failed !", "OK");
        }
    }
}
