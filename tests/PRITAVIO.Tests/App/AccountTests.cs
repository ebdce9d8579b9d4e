using LORDATRO.Controls;
using LORDATRO.Views;
using LORDATRO.Views.Login;
using LORDATRO.Views.Settings;
using PRITAVIO.Tests.Api;

namespace PRITAVIO.Tests.App;

/// <summary>The Membership tab's menu and the pages it opens: contact, tiers, remove account, feedback.</summary>
public class AccountTests(ApiFixture api) : AppTest(api)
{
    [Fact]
    public void MenuShowsTheMemberAndOpensEachPageAndContactUsListsTheOutlets()
    {
        var host = SignIn();
        var menu = host.Run("tab Membership");
        Assert.Contains("Tan Mei Ling", menu);
        // A signed-in menu ends with Remove Account and then Log out; the guest menus below end
        // with Log In instead.
        Assert.EndsWith("Remove Account\nLog out\n", menu);
        var contact = host.Run("tap Contact US");
        Assert.Contains("#1 LordaTro Sunway Pyramid | 03-5632 1188 | sunway@lordatro.example", contact);
        Assert.Contains("#3 LordaTro Bukit Bintang | 03-2141 9090 | bukitbintang@lordatro.example", contact);
        host.Run("back");
        // Each entry is opened and then left with "back", so the next tap starts from the menu
        // again; the check after the loop proves that "back" always returns to Account.
        foreach (var (entry, page) in new[] { ("My Profile", typeof(ProfileUpdatePage)), ("History", typeof(CreditHistory)),
            ("Store Survey", typeof(FeedBack)), ("LordaTro Club", typeof(MemberTier)), ("LORDATRO T&C", typeof(terms)), ("Remove Account", typeof(RemoveAccount)) })
        {
            host.Run($"tap \"{entry}\"");
            Assert.IsType(page, host.TopPage);
            host.Run("back");
        }
        Assert.IsType<Account>(host.TopPage);
    }

    [Fact]
    public void GuestMenuLogsInThenLogOutForgetsTheSignIn()
    {
        var host = StartApp();
        host.Run("click GUEST");
        Assert.EndsWith("Log In\n", host.Run("tab Membership"));
        host.Run("tap Log In");
        // Tapping Log In as a guest asks for confirmation before the login page is shown.
        Assert.Equal("Want to Log in Now ?", host.PendingDialog?.Message);
        host.Run("answer Yes");
        LogIn(host, "0198765432", "faiz2024");
        // The tab's page was made for the guest: it now shows the member.
        var menu = host.Run("tab Membership");
        Assert.Contains("Ahmad Faiz bin Rahman", menu);
        Assert.EndsWith("Log out\n", menu);
        host.Run("tap Log out");
        Assert.Equal("Log Out Now ?", host.PendingDialog?.Message);
        Assert.Contains("== LoginPage \"Login\" (modal)", host.Run("answer Yes"));
        Assert.Null(host.Device.GetAsync("UserPassword").Result);
        // Back as a guest, nothing of the member is left.
        Assert.Contains("Log In to Collect more rewards", host.Run("click GUEST"));
        menu = host.Run("tab Membership");
        Assert.DoesNotContain("Ahmad Faiz", menu);
        Assert.EndsWith("Log In\n", menu);
        // StartApp keeps the same DeviceFolder, so it behaves as a restart; with the password
        // forgotten, the app stays on LoginPage instead of signing in again.
        StartApp();
        Assert.IsType<LoginPage>(Shell.Current.CurrentPage);
    }

    [Fact]
    public void TierTabsShowTheirOwnTier()
    {
        var host = StartApp();
        // The page is opened without signing in, and the Normal tier is the one it reports as
        // current.
        Assert.Contains("You're currently an Normal Member", host.Run("open MemberTier"));
        foreach (var tier in new[] { "Silver", "Gold", "Platinium" })
        {
            // The tab is titled Platinum, but the page text spells the tier Platinium, so Replace
            // turns the text's spelling into the tab title.
            var screen = host.Run($"tab {tier.Replace("Platinium", "Platinum")}");
            Assert.Contains($"{tier} Member Locked !!", screen);
            Assert.DoesNotContain("Normal Member", screen);
        }
    }

    [Fact]
    public void RemoveAccountWantsTheCurrentPasswordThenTheAccountCannotSignIn()
    {
        var host = SignIn("0198765432", "faiz2024");
        host.Run("tab Membership");
        host.Run("tap Remove Account");
        foreach (var password in new[] { "", "wrong" })
        {
            host.Run($"type entryPassword {password}");
            host.Run("click Confirm");
            Assert.Equal("Invalid Passord !", host.PendingDialog?.Message);
            host.Run("answer Ok");
        }
        // Member 2 in the seed is the account signed in above.
        Assert.Null(Api.Store.Companies[80000].Members.Single(m => m.ID == 2).TerminationDate);
        host.Run("type entryPassword faiz2024");
        host.Run("click Confirm");
        // Answers Yes to the confirmation that comes before the removal is sent.
        host.Run("answer Yes");
        Assert.Equal("Update Completed", host.PendingDialog?.Message);
        host.Run("answer OK");
        Assert.IsType<LoginPage>(host.TopPage);
        // Removal sets the member's TerminationDate in the store, and from then on the same code
        // and password are refused at sign-in.
        Assert.NotNull(Api.Store.Companies[80000].Members.Single(m => m.ID == 2).TerminationDate);
        LogIn(host, "0198765432", "faiz2024");
        Assert.Equal("Invalid ID Or Password !", host.PendingDialog?.Message);
    }

    [Fact]
    public void FeedbackTopicsToggleAndStarsFollowTheTap()
    {
        var host = StartApp();
        host.Run("open FeedBack");
        var page = (FeedBack)host.TopPage!;
        var product = page.FindByName<Button>("btnProduct");
        // Each click on a topic toggles it: LightGray while selected, Transparent once it is
        // clicked again.
        host.Run("click btnProduct");
        Assert.Equal(Colors.LightGray, product.BackgroundColor);
        host.Run("click btnProduct");
        Assert.Equal(Colors.Transparent, product.BackgroundColor);
        // The stars are the StarRating's children taken as IButtonController, so SendClicked taps
        // one directly; index 3 is the fourth star.
        var stars = page.FindByName<StarRating>("ratingControl").Children.Cast<IButtonController>().ToList();
        stars[3].SendClicked();
        // Filled stars show as <★> and empty ones as <☆>, so tapping the fourth star fills four of
        // the five.
        Assert.Contains("<★>\n<★>\n<★>\n<★>\n<☆>\nYou rated: 4 stars", host.Run("show"));
        // Tapping a lower star lowers the rating, so the rating always follows the last tap rather
        // than the highest one.
        stars[0].SendClicked();
        Assert.Contains("You rated: 1 stars", host.Run("show"));
    }
}
