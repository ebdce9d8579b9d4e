using MauiHost;
using PRITAVIO.Tests.Api;
using PritaVio.Common;

namespace PRITAVIO.Tests.App;

/// <summary>
/// Base of the tests that run the LORDATRO app in the device stand-in against the API stand-in.
/// Each test gets a fresh seed, a guest session and, unless it says otherwise, an empty device.
/// </summary>
[Collection("api")]
public abstract class AppTest
{
    protected readonly ApiFixture Api;
    protected string DeviceFolder = Path.Combine(Path.GetTempPath(), "pritavio-tests", Guid.NewGuid().ToString("N"));

    protected AppTest(ApiFixture api)
    {
        Api = api;
        api.ResetStore();
    }

    /// <summary>Starts the app as the device does, on this thread; the same DeviceFolder keeps what a restart keeps.</summary>
    protected Host StartApp(string? network = null)
    {
        Environment.SetEnvironmentVariable("MAUIHOST_DATA", DeviceFolder);
        Environment.SetEnvironmentVariable("MAUIHOST_NETWORK", network);
        GlobalVariable.UserLogInID = -1;
        GlobalVariable.UserLogInCode = "";
        GlobalVariable.UserLogInName = "Guest";
        GlobalVariable.IsGuestLogin = true;
        while (Mopups.Services.MopupService.Instance.PopupStack.Count > 0)
            Mopups.Services.MopupService.Instance.PopAsync(false);
        return Host.Start(LORDATRO.MauiProgram.CreateMauiApp);
    }

    /// <summary>Starts the app and signs in through the login page.</summary>
    protected Host SignIn(string code = "0123456789", string password = "pass1234")
    {
        var host = StartApp();
        host.Run("wait");
        LogIn(host, code, password);
        return host;
    }

    /// <summary>Types the code and password on the login page and clicks LOG IN; the screen after it.</summary>
    protected static string LogIn(Host host, string code, string password)
    {
        host.Run($"type entryUserName {code}");
        host.Run($"type entryPassword {password}");
        return host.Run("click btnSign_in");
    }
}
