/*
 * Handles password reset. The user enters a phone number and gets a four-digit code sent through
 * the OTP repository, then types it into four one-character boxes. If the code matches and is no
 * more than five minutes old, the app opens the change-password page. btnGetOTP_Clicked looks up
 * the member and fills the shared _userPost field. ResetPassword_Clicked checks the typed code
 * against that field, so a code must be requested first. Entry_TextChanged moves focus between the
 * boxes as digits are typed or cleared.
 */
using CommunityToolkit.Maui.Core.Extensions;
using DevExpress.Maui.Editors;
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using PritaVio.Models;
using PritaVio.Business;
using PritaVio.Common;
using System.Security.Cryptography;



namespace LORDATRO.Views.Login;

	public partial class ForgotPasswordPage : ContentPage
  {
    /// <summary>
    /// Null until a code is requested; it then holds the member code, phone, generated code and its
    /// creation time for the reset check.
    /// </summary>
    private UserPost _userPost;

    private OTPRepository _OTPRepository = new OTPRepository();

    public ForgotPasswordPage()
    {
      InitializeComponent();

      Entry1.TextChanged += Entry_TextChanged;
      Entry2.TextChanged += Entry_TextChanged;
      Entry3.TextChanged += Entry_TextChanged;
      Entry4.TextChanged += Entry_TextChanged;
    }

    private async void ResetPassword_Clicked(object sender, EventArgs e)
    {
      if (_userPost == null)
      {
        await this.DisplayAlert("Alert", "Please Request OTP !", "OK");
        return;
      }
      if (string.IsNullOrEmpty(Entry1.Text) || string.IsNullOrEmpty(Entry2.Text) ||
        (string.IsNullOrEmpty(Entry3.Text) || string.IsNullOrEmpty(Entry4.Text)))
      {
        await this.DisplayAlert("Alert", "Invalid Value !", "OK");
        return;
      }
      // Each box is compared with one character of the stored code, which relies on the code
      // having exactly four characters.
      char[] _userOTP = _userPost.userOTP.ToCharArray();
      if (Entry1.Text != _userOTP[0].ToString() || Entry2.Text != _userOTP[1].ToString() || 
        Entry3.Text != _userOTP[2].ToString() || Entry4.Text != _userOTP[3].ToString())
      {
        await this.DisplayAlert("Alert", "Wrong SMS OTP !", "OK");
        return;
      }
      // Age is measured from when the code was generated. For example, a code created at 10:00 and
      // checked at 10:06 is 6 minutes old and is rejected.
      if ((DateTime.Now - _userPost.CreationDate).TotalMinutes > 5)
       {
        await this.DisplayAlert("Alert", "OTP Value Expired  !", "OK");
        return;
      }
      await Application.Current.MainPage.Navigation.PushModalAsync(new ChangePasswordPage(_userPost));
    }

    private void Entry_TextChanged(object sender, TextChangedEventArgs e)
    {
      // A single character moves focus forward; Entry4 has no next box, so focus stays there.
      if (e.NewTextValue?.Length == 1)
      {
        Entry currentEntry = (Entry)sender;

        Entry nextEntry = null;
        if (currentEntry == Entry1)
          nextEntry = Entry2;
        else if (currentEntry == Entry2)
          nextEntry = Entry3;
        else if (currentEntry == Entry3)
          nextEntry = Entry4;

        if (nextEntry != null)
          nextEntry.Focus();
      }
      else if (e.NewTextValue?.Length == 0)
      {
        // Back to the box before the one just cleared.
        Entry previousEntry = sender == Entry2 ? Entry1 : sender == Entry3 ? Entry2 : sender == Entry4 ? Entry3 : null;
        // Clearing Entry1 leaves previousEntry null, so focus does not move.
        previousEntry?.Focus();
      }
    }

    private async void TapGestureRecognizer_Tapped_1(object sender, TappedEventArgs e)
  {
    // Returns to the previous page on the navigation stack.
    await Application.Current.MainPage.Navigation.PopAsync();
   }

   private async void btnGetOTP_Clicked(object sender, EventArgs e)
   {
      if (string.IsNullOrEmpty(entryTelephone.Text))
      {
       await this.DisplayAlert("Alert", "Invalid Phone !", "OK");
        return;
      }
      if (!DataFormat.IsMobilePhoneNumber(entryTelephone.Text))
      {
       await this.DisplayAlert("Alert", "Phone Format !", "OK");
        return;
      }
      MemberRepository _memberRepo = new MemberRepository();
      MemberInfo _member = await _memberRepo.GetMemberByCodeAPI(entryTelephone.Text);
      if (_member == null)
      {
       await this.DisplayAlert("Alert", "Account Not Exist !", "OK");
        return;
      }
      _userPost = new UserPost();
      _userPost.userCode = _member.Code;
      _userPost.userPhone = entryTelephone.Text;
      // The upper bound of GetInt32 is exclusive, so codes run from 1000 to 9998 and always have
      // four digits.
      _userPost.userOTP = RandomNumberGenerator.GetInt32(1000, 9999).ToString();
      _userPost.CreationDate = DateTime.Now;
      var _retVal = await _OTPRepository.PostSMSVerification(_userPost);
      // A null or empty reply from the send call is treated as failure.
      if (string.IsNullOrEmpty(_retVal) )
      {
        await this.DisplayAlert("Alert", "Failed Send SMS Verification !", "OK");
        return;
      }
    }

    private void VerifyNow_Clicked(object sender, EventArgs e)
    {
      Verify_BottomSheet.OpenBottomSheet();
    }


} // End
