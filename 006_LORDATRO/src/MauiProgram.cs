using PritaVio.Common;

namespace LORDATRO;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        // The back-office address may be pointed elsewhere, e.g. at a local API.
        var apiUri = Environment.GetEnvironmentVariable("PRITAVIO_APIURI");
        if (!string.IsNullOrEmpty(apiUri))
        {
            GlobalVariable.APIURI = apiUri;
        }

        var builder = MauiApp.CreateBuilder();
        builder.UseMauiApp<App>();
        return builder.Build();
    }
}
