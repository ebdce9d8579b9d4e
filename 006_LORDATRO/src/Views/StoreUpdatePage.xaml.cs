/*
 * Checks the store for a newer app version, and the constructor starts this check. On Android it
 * reads the version from the store's HTML page, on iOS it reads it from the store lookup service's
 * JSON, and other platforms get no check. If the store version is non-empty and
 * VersionChecker.IsNewer rates it above the installed one, the user is asked whether to update,
 * and choosing Yes opens the store listing.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Newtonsoft.Json.Linq;
using PritaVio.Business;

namespace LORDATRO.Views
{
    public partial class StoreUpdatePage : ContentPage
    {
        public StoreUpdatePage()
        {
            InitializeComponent();
            CheckForUpdateAsync();
        }


        /// <summary>
        /// Downloads the store page and returns the text between the version marker and the next
        /// tag, trimmed.
        /// </summary>
        private async Task<string> GetLatestVersionFromPlayStore()
        {
            string url = $"https://play.google.com/store/apps/details?id=YOUR_PLAY_STORE_APP_ID";

            using HttpClient client = new HttpClient();

            string response = await client.GetStringAsync(url);
            // Relies on exact store page markup; if the markup changes, the method returns no
            // version.
            string keyword = $"Current Version</div><span class=\"htlgb\"><div><span class=\"htlgb\">";
            int startIndex = response.IndexOf(keyword);

            if (startIndex == -1)
            {
                // Empty, so the caller finds no version and does not prompt.
                return "";
            }

            // Skips past the marker so the substring starts at the version text.
            startIndex += keyword.Length;

            int endIndex = response.IndexOf("<", startIndex);
            // For example, if the marker is followed by " 2.4.1 </span>", endIndex lands on the
            // '<' and the method returns "2.4.1".
            return response.Substring(startIndex, endIndex - startIndex).Trim();
        }


        private async Task<string> GetLatestVersionFromAppStore()
        {
            // The store's lookup service answers JSON; the app's store page is HTML.
            string appStoreUrl = "https://itunes.apple.com/lookup?id=YOUR_APP_STORE_ID";

            using HttpClient httpClient = new HttpClient();

            JObject jsonResponse = JObject.Parse(await httpClient.GetStringAsync(appStoreUrl));
            // If the results or version key is missing, the ?. chain yields null, which the caller
            // treats like an empty version and shows no prompt.
            return jsonResponse["results"]?[0]?["version"]?.ToString().Trim();
        }


        private async Task CheckForUpdateAsync()
        {
            // The installed build's version string is the baseline that the store version must
            // exceed.
            string currentVersion = VersionTracking.CurrentVersion;
            string appVersion = await new CompanyMasterRepository().GetAppsVersion(1);

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                appVersion = await GetLatestVersionFromPlayStore();
                // Only a newer store version prompts.
                if (!string.IsNullOrEmpty(appVersion) && VersionChecker.IsNewer(appVersion, currentVersion))
                {
                    // DisplayAlert with accept and cancel buttons returns true when the user picks
                    // Yes.
                    bool response = await DisplayAlert("Update Available", $"A new version ({appVersion}) is available. Do you want to update?", "Yes", "No");
                    if (response)
                    {
                        await Launcher.OpenAsync("https://play.google.com/store/apps/details?id=YOUR_PLAY_STORE_APP_ID");
                    }
                }
            }
            else if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                // This follows the Android flow but uses the iOS store's version source and
                // listing link.
                appVersion = await GetLatestVersionFromAppStore();
                if (!string.IsNullOrEmpty(appVersion) && VersionChecker.IsNewer(appVersion, currentVersion))
                {
                    bool response = await DisplayAlert("Update Available", $"A new version ({appVersion}) is available. Do you want to update?", "Yes", "No");
                    if (response)
                    {
                        await Launcher.OpenAsync("https://apps.apple.com/my/app/example-app/idYOUR_APP_STORE_ID");
                    }
                }
            }
        }
    }
}
