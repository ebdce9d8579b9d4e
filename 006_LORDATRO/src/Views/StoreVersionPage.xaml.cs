/*
 * Looks up the newest version of the app listed on its store and alerts the user when that version
 * is newer than the version held in code. Creating the page runs the check, which awaits the store
 * lookup. On Android the lookup scans the Play page text with a regex. On every other platform it
 * reads the version from the iTunes lookup JSON.
 */
using System.Text.RegularExpressions;

namespace LORDATRO.Views
{
    public partial class StoreVersionPage : ContentPage
    {
        public StoreVersionPage()
        {
            InitializeComponent();
            CheckVersion();
            GetLatestVersionAvailableOnStores();
        }

        public async Task<string> GetLatestVersionAvailableOnStores()
        {
            const string appId = "YOUR_APP_ID";
            const string iosUrlFormat = @"http://itunes.apple.com/lookup?bundleId={0}";
            const string androidUrlFormat = @"https://play.google.com/store/apps/details?id={0}";


            string remoteVersion = string.Empty;
            // The platform flag picks both the URL and how the response is read.
            bool IsAndroid = DeviceInfo.Current.Platform == DevicePlatform.Android;

            var url = IsAndroid ? string.Format(androidUrlFormat, appId) : string.Format(iosUrlFormat, appId);
            using (var httpClient = new HttpClient())
            {
                var jsonData = await httpClient.GetStringAsync(url);

                if (IsAndroid)
                {
                    // This matches text such as [["2.4.1"]], which becomes 2.4.1 once the brackets
                    // and quotes are stripped.
                    var regex = new Regex(@"\[{2}""\d+.\d+.\d+""\]{2}");
                    var match = regex.Match(jsonData);
                    // The pattern has no capture groups, so group 0 alone reports whether anything
                    // matched; otherwise remoteVersion stays empty.
                    if (match.Groups.Count == 1 && match.Groups[0].Success)
                    {
                        remoteVersion = match.Value.Replace("[", "").Replace("]", "").Replace("\"", "");
                    }
                }
                else
                {
                    var result = Newtonsoft.Json.Linq.JObject.Parse(jsonData);
                    if (result != null)
                    {
                        // A missing results or version node yields "9.9.9".
                        remoteVersion = result["results"]?[0]?["version"]?.ToString() ?? "9.9.9";
                    }
                }
            }

            // An empty string means no version was found.
            return remoteVersion;
        }

        private async Task CheckVersion()
        {
            string currentVersion = "11";
            // This compares the versions part by part, over the parts of currentVersion only. For
            // "11" against "9.9.9", 11 > 9, so the result is false. Equal parts all the way
            // through also give false.
            static bool VersionNumberIsLater(string currentVersion, string remoteVersion)
            {
                var currentVersionValues = currentVersion.Split('.');
                var remoteVersionValues = remoteVersion.Split('.');

                for (var i = 0; i < currentVersionValues.Length; i++)
                {
                    var currentValue = Convert.ToInt32(currentVersionValues[i]);
                    var remoteValue = Convert.ToInt32(remoteVersionValues[i]);

                    if (currentValue < remoteValue) return true;
                    if (currentValue > remoteValue) return false;
                }

                return false;
            }

            string remoteVersion = await GetLatestVersionAvailableOnStores();
            // No version found (an empty text) means nothing to compare.
            if (!string.IsNullOrEmpty(remoteVersion) && VersionNumberIsLater(currentVersion, remoteVersion))
                await DisplayAlert("Update Available", $"A new version ({remoteVersion}) is available.", "OK");
        }

    }
}
