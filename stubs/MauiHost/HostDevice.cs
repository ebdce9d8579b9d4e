// Device stand-in: the device services (MAUI Essentials) a phone would give the app, installed
// through Essentials' internal SetDefault/SetCurrent as a platform build would provide them.
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using HarmonyLib;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace MauiHost;

/// <summary>
/// Settings (environment): MAUIHOST_DATA folder of the stored Preferences/SecureStorage
/// (default: MauiHost under the temp folder), MAUIHOST_NETWORK=none for no internet,
/// MAUIHOST_LOCATION "lat,lon" (default 3.1478,101.6953), MAUIHOST_MAP=none for no map app.
/// </summary>
public sealed class HostDevice : IPreferences, ISecureStorage, IConnectivity, IDeviceDisplay, IDeviceInfo,
    IGeolocation, ILauncher, IMap, IPhoneDialer, IBrowser, IVersionTracking, IAppInfo
{
    readonly Dictionary<string, JsonElement> store;
    public string StoreFile { get; }
    public Action<string> Log { get; set; } = Console.WriteLine;
    public NetworkAccess NetworkAccess { get; set; }
    public Location? Location { get; set; }
    /// <summary>Whether a map app takes Map.TryOpenAsync; without one the app falls back to its own choice.</summary>
    public bool MapApp { get; set; } = Environment.GetEnvironmentVariable("MAUIHOST_MAP") != "none";
    public string AppVersion { get; set; } = "1.0";
    public string AppBuild { get; set; } = "1";

    public HostDevice()
    {
        var folder = Environment.GetEnvironmentVariable("MAUIHOST_DATA") is { Length: > 0 } d
            ? d : Path.Combine(Path.GetTempPath(), "MauiHost");
        Directory.CreateDirectory(folder);
        StoreFile = Path.Combine(folder, "device.json");
        store = File.Exists(StoreFile)
            ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(StoreFile)) ?? new()
            : new();
        NetworkAccess = Environment.GetEnvironmentVariable("MAUIHOST_NETWORK") == "none" ? NetworkAccess.None : NetworkAccess.Internet;
        var at = (Environment.GetEnvironmentVariable("MAUIHOST_LOCATION") is { Length: > 0 } l ? l : "3.1478,101.6953")
            .Split(',').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
        Location = new Location(at[0], at[1]) { Timestamp = DateTimeOffset.Now };
    }

    /// <summary>Puts this device behind the Essentials statics; permissions are all granted.</summary>
    public void Install()
    {
        void set(Type type, string method) =>
            type.GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!.Invoke(null, [this]);
        set(typeof(Preferences), "SetDefault");
        set(typeof(SecureStorage), "SetDefault");
        set(typeof(Connectivity), "SetCurrent");
        set(typeof(DeviceDisplay), "SetCurrent");
        set(typeof(DeviceInfo), "SetCurrent");
        set(typeof(Geolocation), "SetDefault");
        set(typeof(Launcher), "SetDefault");
        set(typeof(Map), "SetDefault");
        set(typeof(PhoneDialer), "SetDefault");
        set(typeof(Browser), "SetDefault");
        set(typeof(VersionTracking), "SetDefault");
        set(typeof(AppInfo), "SetCurrent");
        // Permissions have no default to replace: their platform base class is patched instead (once).
        if (permissionsGranted) return;
        permissionsGranted = true;
        var harmony = new Harmony("MauiHost");
        foreach (var name in new[] { "CheckStatusAsync", "RequestAsync" })
            harmony.Patch(typeof(Permissions.BasePlatformPermission).GetMethod(name),
                prefix: new HarmonyMethod(typeof(HostDevice).GetMethod(nameof(Granted), BindingFlags.Static | BindingFlags.NonPublic)));
    }
    static bool permissionsGranted;
    /// <summary>
    /// Every permission check and request gives Granted at once, with no prompt, unlike MAUI, where
    /// the user can refuse and the status can be Denied.
    /// </summary>
    static bool Granted(ref Task<PermissionStatus> __result) { __result = Task.FromResult(PermissionStatus.Granted); return false; }

    // Preferences and SecureStorage: one JSON file, written on every change.
    static string Key(string key, string? shared) => shared == null ? key : shared + "/" + key;
    void Save() { lock (store) File.WriteAllText(StoreFile, JsonSerializer.Serialize(store)); }
    public bool ContainsKey(string key, string? sharedName = null) { lock (store) return store.ContainsKey(Key(key, sharedName)); }
    public void Remove(string key, string? sharedName = null) { lock (store) store.Remove(Key(key, sharedName)); Save(); }
    public void Clear(string? sharedName = null)
    {
        lock (store) foreach (var k in store.Keys.Where(k => sharedName == null ? !k.Contains('/') : k.StartsWith(sharedName + "/")).ToList()) store.Remove(k);
        Save();
    }
    public void Set<T>(string key, T value, string? sharedName = null)
    {
        if (value == null) { Remove(key, sharedName); return; }
        lock (store) store[Key(key, sharedName)] = JsonSerializer.SerializeToElement(value);
        Save();
    }
    public T Get<T>(string key, T defaultValue, string? sharedName = null)
    {
        lock (store) return store.TryGetValue(Key(key, sharedName), out var v) ? v.Deserialize<T>()! : defaultValue;
    }
    /// <summary>
    /// Secure storage writes the plain JSON file under keys prefixed "secure/", with no encryption,
    /// unlike MAUI, which protects values with the platform's key store.
    /// </summary>
    public Task<string?> GetAsync(string key) => Task.FromResult(Get<string?>(key, null, "secure"));
    public Task SetAsync(string key, string value) { Set(key, value, "secure"); return Task.CompletedTask; }
    bool ISecureStorage.Remove(string key) { var had = ContainsKey(key, "secure"); Remove(key, "secure"); return had; }
    public void RemoveAll() => Clear("secure");

    // Connectivity, display, device
    public IEnumerable<ConnectionProfile> ConnectionProfiles =>
        NetworkAccess == NetworkAccess.Internet ? [ConnectionProfile.WiFi] : [];
    /// <summary>
    /// Handlers added here are dropped, so changing NetworkAccess raises no event, unlike MAUI,
    /// which raises ConnectivityChanged when access changes.
    /// </summary>
    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged { add { } remove { } }
    public bool KeepScreenOn { get; set; }
    public DisplayInfo MainDisplayInfo { get; } = new(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0);
    public event EventHandler<DisplayInfoChangedEventArgs>? MainDisplayInfoChanged { add { } remove { } }
    public string Model => "MauiHost phone";
    public string Manufacturer => "MauiHost";
    public string Name => "MauiHost";
    public string VersionString => "14";
    public Version Version => new(14, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;

    // Geolocation
    public Task<Location?> GetLastKnownLocationAsync() => Task.FromResult(Location);
    /// <summary>
    /// The request and the cancel token are ignored: the fixed Location comes back at once, and a
    /// cancelled token neither throws nor stops it, unlike MAUI, which asks the device for a fix.
    /// </summary>
    public Task<Location?> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(Location);
    public bool IsListeningForeground => false;
    public bool IsEnabled => Location != null;
    public event EventHandler<GeolocationLocationChangedEventArgs>? LocationChanged { add { } remove { } }
    public event EventHandler<GeolocationListeningFailedEventArgs>? ListeningFailed { add { } remove { } }
    /// <summary>
    /// Listening never starts and always reports false, so LocationChanged never fires.
    /// </summary>
    public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);
    public void StopListeningForeground() { }

    // What the device would open elsewhere is printed.
    Task<bool> Opened(string what) { Log(what); return Task.FromResult(true); }
    /// <summary>
    /// Any URI counts as openable, and the launcher's TryOpenAsync always succeeds, unlike MAUI,
    /// which reports false when no app handles the URI.
    /// </summary>
    public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
    public Task<bool> OpenAsync(Uri uri) => Opened($"[launcher] {uri}");
    public Task<bool> OpenAsync(OpenFileRequest request) => Opened($"[launcher] file {request.File?.FullPath}");
    public Task<bool> TryOpenAsync(Uri uri) => Opened($"[launcher] {uri}");
    static string At(double lat, double lon) => FormattableString.Invariant($"{lat},{lon}");
    public Task OpenAsync(double latitude, double longitude, MapLaunchOptions options) => Opened($"[map] {At(latitude, longitude)} {options?.Name}".TrimEnd());
    public Task OpenAsync(Placemark placemark, MapLaunchOptions options) => Opened($"[map] {placemark} {options?.Name}".TrimEnd());
    public Task<bool> TryOpenAsync(double latitude, double longitude, MapLaunchOptions options) => !MapApp ? Task.FromResult(false) : Opened($"[map] {At(latitude, longitude)} {options?.Name}".TrimEnd());
    public Task<bool> TryOpenAsync(Placemark placemark, MapLaunchOptions options) => !MapApp ? Task.FromResult(false) : Opened($"[map] {placemark} {options?.Name}".TrimEnd());
    public bool IsSupported => true;
    public void Open(string number) => Log($"[dialer] {number}");
    public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => Opened($"[browser] {uri}");

    // Version tracking and app info: the app's version, every launch treated as known.
    public void Track() { }
    /// <summary>
    /// Every launch counts as known, so first-launch checks are false even on a fresh data folder,
    /// unlike MAUI's VersionTracking.
    /// </summary>
    public bool IsFirstLaunchEver => false;
    public bool IsFirstLaunchForCurrentVersion => false;
    public bool IsFirstLaunchForCurrentBuild => false;
    public string CurrentVersion => AppVersion;
    public string CurrentBuild => AppBuild;
    public string? PreviousVersion => null;
    public string? PreviousBuild => null;
    public string FirstInstalledVersion => AppVersion;
    public string FirstInstalledBuild => AppBuild;
    public IReadOnlyList<string> VersionHistory => [AppVersion];
    public IReadOnlyList<string> BuildHistory => [AppBuild];
    public bool IsFirstLaunchForVersion(string version) => false;
    public bool IsFirstLaunchForBuild(string build) => false;
    string IAppInfo.PackageName => "mauihost.app";
    string IAppInfo.Name => "MauiHost app";
    string IAppInfo.VersionString => AppVersion;
    Version IAppInfo.Version => Version.TryParse(AppVersion, out var v) ? v : new(1, 0);
    string IAppInfo.BuildString => AppBuild;
    void IAppInfo.ShowSettingsUI() => Log("[settings]");
    AppTheme IAppInfo.RequestedTheme => AppTheme.Light;
    AppPackagingModel IAppInfo.PackagingModel => AppPackagingModel.Packaged;
    LayoutDirection IAppInfo.RequestedLayoutDirection => LayoutDirection.LeftToRight;
}
