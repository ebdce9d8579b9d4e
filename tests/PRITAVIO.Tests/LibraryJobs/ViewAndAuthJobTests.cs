/*
 * Holds two view and sign-in tests in the shared api collection. The first builds a Shell whose
 * tab bar holds the profile form and testcv on one page and a "LoginPage" route on another. It
 * types into the form and reads the typed values back from the data form's model. It then clicks
 * the button inside testcv and expects the titled login page to be current. The second seeds a
 * remembered code and password, then checks that AuthService signs the member in and that Logout
 * clears the auth state. It also checks that a password kept only in plain preferences is not
 * read.
 */
using PRITAVIO.Tests.Api;
using PritaVio.Common;
using PritaVio.MauiViews.ContentViews;
using PritaVio.MauiViews.ContentViews.SettingTab;
using PritaVio.MauiViews.Models;
using PritaVio.MauiViews.Services;
using Syncfusion.Maui.DataForm;

namespace PRITAVIO.Tests.LibraryJobs;

[Collection("api")]
public class ViewAndAuthJobTests
{
    public ViewAndAuthJobTests(ApiFixture api) => api.ResetStore();

    [Fact]
    public void Profile_form_fills_its_model_and_testcv_goes_to_the_velrimex_login_route()
    {
        // The "VELRIMEX" tab-bar route plus the second content's "LoginPage" route form the page
        // the testcv button should reach; the final assertion reads that page's title.
        var host = LibraryHost.Start(() => new Shell
        {
            Items = { new TabBar { Route = "VELRIMEX", Items = {
                new ShellContent { Content = new ContentPage { Content = new VerticalStackLayout { new ProfileUpdate(), new testcv() } } },
                new ShellContent { Route = "LoginPage", Content = new ContentPage { Title = "VELRIMEX login" } } } } },
        });
        host.Run("type Name Tan Mei Ling");
        host.Run("type RetypePassword pass1234");
        // Single() throws unless the page holds exactly one SfDataForm, so the profile view must
        // add one and only one.
        var form = host.Nodes(host.TopPage).Select(n => n.Element).OfType<SfDataForm>().Single();
        Assert.Equal(("Tan Mei Ling", "pass1234"), (((SignUpFormModel)form.DataObject!).Name, ((SignUpFormModel)form.DataObject!).RetypePassword));

        ((IButtonController)host.Nodes(host.TopPage).Select(n => n.Element).OfType<Button>().Single(b => b.Parent.Parent is testcv)).SendClicked();
        host.Run("show");

        Assert.Equal("VELRIMEX login", Shell.Current.CurrentPage.Title);
    }

    [Fact]
    public void Auth_service_signs_in_a_member_remembered_as_the_login_page_keeps_one_until_logout()
    {
        var host = LibraryHost.Start(() => new ContentPage());
        // Starting from "Guest" shows that Login itself replaces the signed-in name.
        GlobalVariable.UserLogInName = "Guest";
        Preferences.Set("RememberMe", "YES");
        Preferences.Set("UserCode", "0123456789");
        // ContinueWith turns SetAsync's plain Task into a Task<bool>, so host.Await can block
        // until the password is stored.
        host.Await(SecureStorage.Default.SetAsync("UserPassword", "pass1234").ContinueWith(_ => true));
        var auth = new AuthService();

        auth.Login();
        Assert.True(host.Await(auth.IsAuthenticatedAsync()));
        Assert.Equal(("Tan Mei Ling", true), (GlobalVariable.UserLogInName, Preferences.Get("AuthState", false)));

        auth.Logout();
        // Logout must remove the AuthState key entirely, not merely set it to false.
        Assert.False(Preferences.ContainsKey("AuthState"));
        Assert.False(host.Await(auth.IsAuthenticatedAsync()));

        // A password kept in plain preferences is not read: only secure storage holds one.
        Preferences.Set("RememberMe", "YES");
        SecureStorage.Default.Remove("UserPassword");
        Preferences.Set("UserPassword", "pass1234");
        Assert.False(host.Await(auth.IsAuthenticatedAsync()));
    }
}
