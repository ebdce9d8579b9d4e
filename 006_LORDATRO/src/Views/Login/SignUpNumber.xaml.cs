/*
 * Collects a new user's mobile number for sign-up and sends it on to verification. The next button
 * checks in order that the number is non-empty, then well-formed, then not already a member, and
 * only then opens the verification page with that number. The page also sets the birth date
 * field's display and offers two ways back.
 */
namespace LORDATRO.Views.Login;

public partial class SignUpNumber : ContentPage
{
	public SignUpNumber()
	{
		InitializeComponent();    
    }




    /// <summary>
    /// Only a date item for the BirthDate field is changed; other fields keep their defaults.
    /// </summary>
    private void OnGenerateDataFormItem(object sender, Syncfusion.Maui.DataForm.GenerateDataFormItemEventArgs e)
    {
        if (e.DataFormItem != null && e.DataFormItem.FieldName == "BirthDate")
        {
            if (e.DataFormItem is Syncfusion.Maui.DataForm.DataFormDateItem dataFormDateItem)
            {
                // For example, 7 March 2001 displays as "07, 03, 2001".
                dataFormDateItem.Format = "dd, MM, yyyy";
                dataFormDateItem.MaximumDisplayDate = new DateTime(2028, 5, 5);
                dataFormDateItem.MinimumDisplayDate = new DateTime(1999, 9, 2);
            }
        }
    }

    private async void GoBack_Tapped(object  sender, EventArgs e)
    {
        // The "//" prefix makes this an absolute Shell route to the login page.
        await Shell.Current.GoToAsync("//LoginPage");
    }

    private async void btnNext_Clicked(object sender, EventArgs e)
    {


        //***valid entry phone
        if (string.IsNullOrEmpty(entryPhone.Text))
        {
            await DisplayAlert("Alert", "Invalid Phone !", "OK");
            return;
        }
        //***valid format phone
        if (!PritaVio.Common.DataFormat.IsMobilePhoneNumber(entryPhone.Text))
        {
            await DisplayAlert("Alert", "Phone Format !", "OK");
            return;
        }

        //***valid phone is not exist ---
        PritaVio.Business.MemberRepository rep = new();
        // This lookup runs only after both local checks pass.
        var memberModel = await rep.GetMemberByCodeAPI(entryPhone.Text);

        // A returned member means the number is already registered, so sign-up stops here.
        if (memberModel != null)
        {
            await DisplayAlert("Alert", "Record Phone Exist !", "OK");
            return;
        }


        // Pushed modally on the main page rather than through a Shell route.
        await Application.Current.MainPage.Navigation.PushModalAsync(new MobileVerificationPage(entryPhone.Text));

    }

    private async void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        Shell.Current.Navigation.PopAsync();
    }




}
