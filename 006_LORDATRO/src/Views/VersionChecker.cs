using PritaVio.Business;

namespace LORDATRO.Views;

/// <summary>
/// Compares the version published by the back office with the running one and, when the published
/// one is newer, offers to open the store page.
/// </summary>
public static class VersionChecker
{
    public static async Task CheckAndNavigate(string storeUrl, string currentVersion)
    {
        var publishedVersion = await new CompanyMasterRepository().GetAppsVersion(1);
        if (ToVersion(publishedVersion) > ToVersion(currentVersion))
        {
            bool answer = await Shell.Current.DisplayAlert("Update Available", $"A new version ({publishedVersion}) is available. Do you want to update?", "Yes", "No");
            if (answer)
            {
                await Launcher.OpenAsync(storeUrl);
            }
        }
    }

    private static Version ToVersion(string text)
    {
        text = text.Trim();
        return Version.Parse(text.Contains('.') ? text : text + ".0");
    }
}
