/*
 * Each time the page appears, it passes the store link and this build's version constant to
 * VersionChecker.CheckAndNavigate, and any exception from that check is shown in an alert.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;

namespace LORDATRO.Views
{
    public partial class PublishedVersionPage : ContentPage
    {
        const string StoreUrl = "https://play.google.com/store/apps/details?id=YOUR_PLAY_STORE_APP_ID";
        const string CurrentVersion = "11";

        public PublishedVersionPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This runs on every appearance, so returning to the page repeats the check.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            await CheckForUpdates();
        }

        private async Task CheckForUpdates()
        {
            try
            {
                await VersionChecker.CheckAndNavigate(StoreUrl, CurrentVersion);
            }
            catch (Exception ex)
            {
                await DisplayAlert("Update Check Failed", $"Could not check for updates: {ex.Message}", "OK");
            }
        }
    }
}
