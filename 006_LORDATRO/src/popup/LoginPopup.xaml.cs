#if ANDROID
using Android.Graphics;
using Android.Views;
using Android.Views.Animations;
#endif
using PritaVio.Business;
using PritaVio.Common;
using Mopups.Animations;
using Mopups.Enums;
using Mopups.Pages;
using System;
using Microsoft.Maui.Controls;
using LORDATRO.Views.Login;

namespace LORDATRO.popup;

public partial class LoginPopup : PopupPage
{
    public LoginPopup()
    {
        InitializeComponent();
    }
    /// <summary>
    /// Opens the login page as a modal first, then closes this popup with its animation.
    /// </summary>
    private async void GoLogin_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushModalAsync(new LoginPage());
        await Mopups.Services.MopupService.Instance.PopAsync(true);
    }
}
