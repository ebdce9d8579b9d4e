/*
 * Runs a four-box one-time-code check for a phone number. The constructor trims the number and
 * builds a UserPost holding a random four-digit code and its creation time. The first OnAppearing
 * sends that post by SMS through the OTP repository and closes the modal if the send returns an
 * empty result. Typing moves focus between the boxes. The verify handler compares each box with
 * the matching code digit, rejects codes older than five minutes, then pushes the sign-up page
 * with the same UserPost.
 */
using CommunityToolkit.Maui.Behaviors;
using PritaVio.Business;
using PritaVio.MauiViews.Handlers;
using PritaVio.Models;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

namespace LORDATRO.Views.Login;

public partial class MobileVerificationPage : ContentPage
{
    #region private variables
    UserRepository _userRepository = new UserRepository();
    OTPRepository _OTPRepository = new OTPRepository();

    UserPost _userPost;
    string _entryPhone;
    // Track if the page is appearing for the first time
    private bool isFirstLoad = true;
    #endregion
    public MobileVerificationPage(string entryPhone)
    {
        InitializeComponent();
        Entry1.TextChanged += Entry_TextChanged;
        Entry2.TextChanged += Entry_TextChanged;
        Entry3.TextChanged += Entry_TextChanged;
        Entry4.TextChanged += Entry_TextChanged;

        _entryPhone = entryPhone.Trim();
        _userPost = new UserPost();
        _userPost.userPhone = _entryPhone;
        // The upper bound is exclusive, so the code falls in 1000–9998 and always has exactly four
        // digits, which the digit indexing in Verification_Click depends on.
        _userPost.userOTP = RandomNumberGenerator.GetInt32(1000, 9999).ToString();
        _userPost.CreationDate = DateTime.Now;
    }

    protected async override void OnAppearing()
    {

        if (isFirstLoad)
        {
            // The flag is cleared before the await, so a later reappearance, such as coming back
            // from the sign-up page, sends no second SMS.
            isFirstLoad = false;
            var smsFailed = string.IsNullOrEmpty(await _OTPRepository.PostSMSVerification(_userPost));
            if (smsFailed)
            {
                await DisplayAlert("Alert", "Failed Send SMS Verification !", "OK");
                await Navigation.PopModalAsync();
            }
        }
    }
    private void Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Only a length of exactly one advances focus, so pasting several characters moves
        // nothing, and Entry4 has no next box.
        if (e.NewTextValue?.Length == 1) // If one character is entered
        {
            var currentEntry = (Entry)sender;




            Entry nextEntry = null;
            if (currentEntry == Entry1)
            {
                nextEntry = Entry2;
            }
            else if (currentEntry == Entry2)
            {
                nextEntry = Entry3;
            }
            else if (currentEntry == Entry3)
            {
                nextEntry = Entry4;
            }


            nextEntry?.Focus();

        }
        else if (e.NewTextValue?.Length == 0) // If deleting a character
        {
            // Back to the box before the one just cleared.
            Entry previousEntry = sender == Entry2 ? Entry1 : sender == Entry3 ? Entry2 : sender == Entry4 ? Entry3 : null;
            previousEntry?.Focus();
        }
    }




    private async void Verification_Click(object sender, EventArgs e)
    {
        if (string.IsNullOrEmpty(Entry1.Text) ||
           string.IsNullOrEmpty(Entry2.Text) ||
           string.IsNullOrEmpty(Entry3.Text) ||
           string.IsNullOrEmpty(Entry4.Text))
        {
            await DisplayAlert("Alert", "Invalid Value !", "OK");
            return;
        }

        // Indexes 0 to 3 are valid because the constructor's code is always four characters long.
        var otpValue = _userPost.userOTP.ToCharArray();
        if (Entry1.Text != otpValue[0].ToString() ||
            Entry2.Text != otpValue[1].ToString() ||
            Entry3.Text != otpValue[2].ToString() ||
            Entry4.Text != otpValue[3].ToString())
        {
            await DisplayAlert("Alert", "Invalid Value !", "OK");
            return;
        }

        // Age is checked only after the digits match. For example, a code created at 10:00 and
        // checked at 10:06 gives 6 > 5 and is rejected.
        if ((DateTime.Now - _userPost.CreationDate).TotalMinutes > 5)
        {
            await DisplayAlert("Alert", "OTP Value Expired  !", "OK");
            return;
        }

        await Application.Current.MainPage.Navigation.PushAsync(new SignUpPage_Register(_userPost));
    }

    private void Entry2_Completed(object sender, EventArgs e)
    {
        Entry3.Focus();
    }

    private async void CLosedbutton_Tapped_1(object sender, TappedEventArgs e)
    {
        await Application.Current.MainPage.Navigation.PopAsync();
    }
}
