/*
 * Checks that a started app shows AppShell and, after its startup work runs, routes from
 * LoadingPage to LoginPage.
 */
using LORDATRO;
using LORDATRO.Views.Login;
using PRITAVIO.Tests.Api;

namespace PRITAVIO.Tests.App;

public class StartTests(ApiFixture api) : AppTest(api)
{
    [Fact]
    public void AppShowsShellOnLoadingPageThenTheLoginPage()
    {
        var host = StartApp();
        Assert.IsType<AppShell>(host.Window.Page);
        host.Run("wait");
        Assert.Equal("//LoadingPage/LoginPage", Shell.Current.CurrentState.Location.OriginalString);
        Assert.IsType<LoginPage>(Shell.Current.CurrentPage);
    }
}
