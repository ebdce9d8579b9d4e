/*
 * Opens pages by type or from the Membership tab and checks what each one shows or does: the
 * top-up amount bounds, web addresses, update prompts driven by the app version in the API store,
 * inbox pictures and older page variants. Co refers to company 80000 in the store. Tests change
 * its app versions and vouchers to control what the next opened page sees.
 */
using System.Reflection;
using DevExpress.Maui.Editors;
using LORDATRO.Views;
using PRITAVIO.Tests.Api;
using PritaVio.Common;

namespace PRITAVIO.Tests.App;

/// <summary>Pages reached by type (top-up, web pages, update checks, inbox, older variants) and the T&amp;C page.</summary>
public class OpenedPagesTests(ApiFixture api) : AppTest(api)
{
    PritaVioApi.Company Co => Api.Store.Companies[80000];

    [Fact]
    public void TopUpTakesPresetsAndWholeAmountsWithinItsBounds()
    {
        var host = StartApp();
        host.Run("open Topup_online");
        // The page is cast so its amount editor and its private check can be reached.
        var page = (Topup_online)host.TopPage!;
        var amount = page.FindByName<NumericEdit>("topup_amount");
        foreach (var preset in new[] { 5, 10, 20, 50, 100, 200 })
        {
            // Each preset button sets the editor to its own value.
            host.Run($"click RM{preset}");
            Assert.Equal(preset, amount.Value);
        }
        // A fractional amount raises a dialog, and the editor ends at 50.
        host.Run("type topup_amount 12.5");
        Assert.Equal("Invaild Top Up Amount", host.PendingDialog?.Title);
        Assert.Equal(50, amount.Value);
        host.Run("answer ok");
        // 500 is above the range and is clamped to 200; 2 is below it and is raised to 5.
        host.Run("type topup_amount 500");
        Assert.Equal(200, amount.Value);
        host.Run("type topup_amount 2");
        Assert.Equal(5, amount.Value);
        // The private whole-number check is called by reflection: 20 passes and 20.5 fails.
        var whole = typeof(Topup_online).GetMethod("IsValidTopupAmount", BindingFlags.Instance | BindingFlags.NonPublic)!;
        Assert.Equal([true, false], new[] { 20m, 20.5m }.Select(v => (bool)whole.Invoke(page, [v])!));
    }

    [Fact]
    public void TermsAndStoreShowTheirWebAddresses()
    {
        var host = SignIn();
        host.Run("tab Membership");
        // The T&C row opens a web view at the terms address.
        Assert.Contains("(web https://terms.vendor.example/tnc.html)", host.Run("tap LORDATRO T&C"));
        Assert.Contains("(web https://store.example/)", host.Run("open Store"));
    }

    [Fact]
    public void PublishedVersionPageOffersOnlyANewerVersionAndStoreScrapesEndQuietly()
    {
        var host = StartApp();
        // PublishedVersionPage runs as version "11"; the API's "2.9.4" is older than that.
        Assert.DoesNotContain("!! alert", host.Run("open PublishedVersionPage"));
        host.Run("back");
        // Setting key "1" to a version higher than the page's own makes the page prompt for an
        // update.
        Co.AppVersions["1"] = "12";
        host.Run("open PublishedVersionPage");
        Assert.Equal("A new version (12) is available. Do you want to update?", host.PendingDialog?.Message);
        // Yes opens the store listing through the launcher.
        Assert.Contains("[launcher] https://play.google.com/store/apps/details?id=YOUR_PLAY_STORE_APP_ID", host.Run("answer Yes"));
        host.Run("back");
        Co.AppVersions["1"] = "11";
        Assert.DoesNotContain("!! alert", host.Run("open PublishedVersionPage"));
        host.Run("back");
        // An equal version raises no alert, whether written as "11" or "11.0.0".
        Co.AppVersions["1"] = "11.0.0";
        Assert.DoesNotContain("!! alert", host.Run("open PublishedVersionPage"));
        host.Run("back");
        // With the API unreachable, the check reports its failure in a dialog.
        GlobalVariable.APIURI = "http://127.0.0.1:1/api";
        host.Run("open PublishedVersionPage");
        Assert.Equal("Update Check Failed", host.PendingDialog?.Title);
        host.Run("answer OK");
        host.Run("back");
        // StoreUpdatePage and StoreVersionPage read store pages that cannot be reached here.
        foreach (var page in new[] { "StoreUpdatePage", "StoreVersionPage" })
        {
            // Each page, after a wait, must render its header with no error line even though its
            // fetch fails.
            var screen = host.Run($"open {page}") + host.Run("wait");
            Assert.DoesNotContain("[error]", screen);
            Assert.Contains($"== {page}", screen);
            host.Run("back");
        }
    }

    [Fact]
    public void InboxListsTheRedeemableVouchersWithTheirPictures()
    {
        var host = StartApp();
        // The wait lets the inbox finish loading before its text is read.
        var screen = host.Run("open Inbox") + host.Run("wait");
        var pictures = Co.VoucherMasters.Where(v => v.ID <= 3).Select(v => v.VoucherMasterImageURL).ToList();
        // Each of the first three voucher masters' pictures appears on a row captioned Buy 3 Free
        // 1.
        Assert.Equal(3, pictures.Count(url => screen.Contains($"(image {url}) | Buy 3 Free 1")));
    }

    [Fact]
    public void OlderVariantsShowTheirDataOrEmptyState()
    {
        var host = SignIn();
        // This older list prints its dates in day, short month and two-digit year form.
        Assert.Contains("#1 Birthday RM20 Voucher | Valid From : | 01 Jan 26 | - | 31 Dec 30 | Voucher Status | Active", host.Run("open ActiveVoucher_1"));
        // Removing all of member 1's vouchers makes the list show its empty-state row.
        Co.Vouchers.RemoveAll(v => v.MemberID == 1);
        Assert.Contains("#1 No Voucher available.", host.Run("open ActiveVoucher_1"));
        Assert.Contains("Tan Mei Ling", host.Run("open ProfileBorder"));
    }
}
