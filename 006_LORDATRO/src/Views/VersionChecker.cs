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

    // Compared as version numbers, a missing part counting as 0: "1.10" is newer than "1.9", and
    // "1.9.0" is the same version as "1.9". Text that is no version number is never newer.
    internal static bool IsNewer(string latest, string installed) =>
        Version.TryParse(Dotted(latest), out var l) && Version.TryParse(Dotted(installed), out var i) && Full(l) > Full(i);

    // Throws on text that is no version number, so the caller can report the failed check.
    private static Version ToVersion(string text) => Full(Version.Parse(Dotted(text)));

    // A single number is a major version: "11" is "11.0".
    private static string Dotted(string text)
    {
        text = text.Trim();
        return text.Contains('.') ? text : text + ".0";
    }

    private static Version Full(Version v) => new(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
}
