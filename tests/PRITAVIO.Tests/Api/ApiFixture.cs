using Microsoft.AspNetCore.Builder;
using PritaVio.Common;
using PritaVioApi;

namespace PRITAVIO.Tests.Api;

/// <summary>
/// Starts the back-office API stand-in (stubs/PritaVioApi) once per test run on a free loopback port
/// and points GlobalVariable.APIURI (and CompanyID 80000) at it. Tests that use it go in
/// [Collection("api")], so they never run at the same time as each other.
/// </summary>
public sealed class ApiFixture
{
    static readonly Lazy<WebApplication> Server = new(() => ApiServer.Start("http://127.0.0.1:0"));

    public ApiFixture()
    {
        ApiUri = Server.Value.Urls.First() + "/api";
        ResetStore();
    }

    /// <summary>Base URI of the running stand-in, e.g. http://127.0.0.1:41234/api.</summary>
    public string ApiUri { get; }

    /// <summary>The stand-in's live data (e.g. set a booking's DocumentStatusID to 2000 as a paid gateway would).</summary>
    public Store Store => ApiServer.Store;

    /// <summary>Reloads the seed and sets GlobalVariable.APIURI and CompanyID again; call it from a test class constructor.</summary>
    public void ResetStore()
    {
        ApiServer.Reset();
        GlobalVariable.APIURI = ApiUri;
        GlobalVariable.CompanyID = 80000;
    }
}

[CollectionDefinition("api")]
public class ApiCollection : ICollectionFixture<ApiFixture>
{
}
