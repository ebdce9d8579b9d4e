/*
 * Drives the app as a member through the host's text commands (tab, tap, click, answer, type,
 * pick), then checks both the rendered screen text and the records under company 80000 in the API
 * fixture's store. Tests begin through StartApp or SignIn from the AppTest base. Member reads a
 * record back from that store, so a test can confirm what a redemption or profile save actually
 * changed. Some tests point GlobalVariable.APIURI at an unreachable port to check the dialogs that
 * failed requests raise.
 */
using PRITAVIO.Tests.Api;

namespace PRITAVIO.Tests.App;

/// <summary>Home, outlets, rewards, own vouchers, history and profile, run as a member would.</summary>
public class MemberJobsTests(ApiFixture api) : AppTest(api)
{
    /// <summary>
    /// Joining expected texts with this constant requires them to sit on consecutive lines of the
    /// screen text.
    /// </summary>
    const string NL = "\n";

    /// <summary>
    /// Single throws if the ID is missing or repeated, so a test fails at once instead of checking
    /// the wrong record.
    /// </summary>
    PritaVio.Models.MemberInfo Member(int id) => Api.Store.Companies[80000].Members.Single(m => m.ID == id);

    [Fact]
    public void GuestCardAsksToSignInAndMemberHomeCountsOnlyVouchersValidToday()
    {
        var host = StartApp();
        host.Run("wait");
        // Before anyone logs in, the card's barcode holds the shop link and is followed by a
        // sign-in prompt.
        var guest = host.Run("open LORDATRO.MainPage");
        Assert.Contains("(barcode https://shop.example/)" + NL + "Log In to Collect more rewards", guest);
        host.Run("back");
        // BD000001 is valid today; FB000100 ended in January 2025.
        var home = LogIn(host, "0123456789", "pass1234");
        // After login, the card's barcode holds the phone number used to sign in.
        Assert.Contains("(barcode 0123456789)", home);
        // The count is 1 although the member holds two vouchers, because the ended one is not
        // counted.
        Assert.Contains("Voucher" + NL + "1" + NL + "Valid", home);
        Assert.Contains("Points" + NL + "1500", home);
    }

    [Fact]
    public void OutletsNearestFirstOpenTheirSheetDialAndAskWhichMapApp()
    {
        var host = SignIn();
        // The tab name is quoted because it contains a space. Rows are numbered nearest first:
        // Bukit Bintang at 2 KM is #1 and Sunway Pyramid at 13 KM is #3.
        var list = host.Run("tab \"LORDATRO Outlets\"");
        Assert.Contains("#1 (image https://images.example/stores/bukit-bintang.jpeg) | LordaTro Bukit Bintang | 2 KM", list);
        Assert.Contains("#3 (image https://images.example/stores/sunway-pyramid.jpeg) | LordaTro Sunway Pyramid | 13 KM", list);
        var sheet = host.Run("tap #1");
        Assert.Contains("03-2141 9090" + NL + "bukitbintang@lordatro.example" + NL + "Level 5, Lot 10 Shopping Centre", sheet);
        // Call hands the outlet's phone number to the dialer.
        Assert.Contains("[dialer] 03-2141 9090", host.Run("click Call"));
        // With MapApp off, Direction raises a chooser dialog, and its three buttons are checked
        // next.
        host.Device.MapApp = false;
        host.Run("click Direction");
        Assert.Equal(["Google Maps", "Waze", "Cancel"], host.PendingDialog!.Buttons);
        // The launched geo URI carries the outlet's coordinates twice, once as the location and
        // once in the labelled query.
        Assert.Contains("[launcher] geo:3.1467,101.712?q=3.1467,101.712(Destination)", host.Run("answer Google Maps"));
    }

    [Fact]
    public void RedeemingARewardTakesItsPointsAndTheVoucherShowsUnderActive()
    {
        var host = SignIn();
        var catalogue = host.Run("tab Rewards");
        // A fixed-amount voucher shows RM with two decimals, and a percentage voucher shows its
        // figure with a % sign.
        Assert.Contains("RM10 Food & Beverage Voucher | RM10.00 | 500 pts", catalogue);
        Assert.Contains("20% Off Room Booking | 20.00 % Discount | 800 pts", catalogue);
        var detail = host.Run("tap RM10 Food & Beverage Voucher");
        // The match stops at the query parameter, so its value is not pinned.
        Assert.Contains("(image https://images.example/vouchers/fb-rm10.jpeg?t=", detail);
        Assert.Contains("One voucher per bill", detail);
        // The description is on a separate tab inside the detail page.
        Assert.Contains("RM10 off food and drinks", host.Run("tab \"Reward Details\""));
        host.Run("click Get this Reward Now");
        // Yes confirms the redemption, and success raises a second alert that is dismissed with
        // Ok.
        Assert.Contains("!! alert: Success — Succeeded Redeem !", host.Run("answer Yes"));
        host.Run("answer Ok");
        // The member starts at 1500 points, as the home test shows, and the voucher costs 500, so
        // 1500 - 500 = 1000 remain in the store.
        Assert.Equal(1000, Member(1).TotalAvailablePoint);
        host.Run("back");
        Assert.Contains("RM10.00 | RM10 Food & Beverage Voucher", host.Run("tab Active"));
        // Home shows the lowered balance after navigating back.
        Assert.Contains("Points" + NL + "1000", host.Run("tab Home"));
    }

    [Fact]
    public void RedeemWithTooFewPointsShowsTheRefusalAndChangesNothing()
    {
        // This member holds 80 points, fewer than the 500 the voucher costs.
        var host = SignIn("0198765432", "faiz2024");
        host.Run("tab Rewards");
        host.Run("tap RM10 Food & Beverage Voucher");
        host.Run("click Get this Reward Now");
        host.Run("answer Yes");
        // The refusal's message names the voucher, its cost and the member's balance.
        Assert.Equal(("You may not enough point to redeem", "RM10 Food & Beverage Voucher needs 500 pts; you have 80 pts."),
            (host.PendingDialog!.Title, host.PendingDialog.Message));
        // Nothing changes: member 2 still has 80 points and exactly one voucher.
        Assert.Equal(80, Member(2).TotalAvailablePoint);
        Assert.Single(Api.Store.Companies[80000].Vouchers, v => v.MemberID == 2);
    }

    [Fact]
    public void ActiveTabShowsValidVouchersWithTheirSheetAndExpiredTabTheEndedOnes()
    {
        var host = SignIn();
        host.Run("tab Rewards");
        var active = host.Run("tab Active");
        Assert.Contains("#1 RM20.00 | Birthday RM20 Voucher", active);
        // Only vouchers valid today are listed, so member 1's ended food and beverage voucher is
        // absent.
        Assert.DoesNotContain("Food & Beverage", active);
        var sheet = host.Run("tap #1");
        // The sheet shows the voucher code as a barcode and again as text.
        Assert.Contains("(barcode BD000001)" + NL + "BD000001", sheet);
        Assert.Contains("Minimum spend RM60", sheet);
        var expired = host.Run("tab Expired");
        // Each expired row shows its validity range and its status text.
        Assert.Contains("#1 RM10 Food & Beverage Voucher | Valid From | 01 Jan 2025 | Valid To | 31 Jan 2025 | Voucher Status | Expired", expired);
        Assert.DoesNotContain("Birthday", expired);
        // The next member who signs in sees only their own vouchers.
        host.Run("tab Active");
        // The sheet is closed and the member logs out through Membership, confirming with Yes,
        // before the second member logs in on the same host.
        host.Run("click Close");
        host.Run("tab Membership");
        host.Run("tap Log out");
        host.Run("answer Yes");
        LogIn(host, "0198765432", "faiz2024");
        host.Run("tab Rewards");
        // Member 2's Active list shows none of member 1's vouchers.
        Assert.DoesNotContain("Birthday", host.Run("tab Active"));
        Assert.Contains("(barcode RB000008)" + NL + "RB000008" + NL + "20% Off Room Booking", host.Run("tap #1"));
        // A failed request says so and does not leave the list dimmed under its loading screen.
        PritaVio.Common.GlobalVariable.APIURI = "http://127.0.0.1:1/api";
        host.Run("open ActiveVoucher_MM");
        Assert.Equal("Unable to load your vouchers. Please try again.", host.PendingDialog?.Message);
        host.Run("answer OK");
        // Finds the single voucher view on the top page so its grid can be inspected.
        var view = host.Nodes(host.TopPage).Select(n => n.Element).OfType<LORDATRO.ContentViews.Reward.ActiveVoucher_MM>().Single();
        // An opacity back at 1 shows the loading dim was lifted after the error.
        Assert.Equal(1, view.FindByName<Grid>("Grid_ActiveVoucher_MM").Opacity);
    }

    [Fact]
    public void HistoryListsPointsNewestFirstAndPurchasesInRinggit()
    {
        var host = SignIn();
        host.Run("tab Membership");
        // Purchases are listed newest first, with amounts shown as RM and two decimals.
        Assert.Contains("#1 INV-MV01-000245 | 20/11/2026 21:10:00 | MV01 | RM 100.98" + NL + "#2 INV-SP01-000101", host.Run("tap History"));
        // Earned points show as positive numbers and redemptions as negative numbers.
        Assert.Contains("#1 Sales Earned | 20/11/2026 21:10:00 | MV01 | 1000" + NL + "#2 Redeemed 20% Off Room Booking | 02/06/2026 18:30:00 | MV01 | -700", host.Run("tab Point"));
        // Both lists change only on the UI thread.
        var history = new PritaVio.MauiViews.ViewModels.PointViewModel();
        var offThread = false;
        // IsDispatchRequired is true off the UI thread, so any change raised there sets the flag;
        // |= keeps it set once tripped.
        history.PointItems.CollectionChanged += (_, _) => offThread |= host.Dispatcher.IsDispatchRequired;
        history.TransactionDocHistory.CollectionChanged += (_, _) => offThread |= host.Dispatcher.IsDispatchRequired;
        host.Run("wait");
        // The result must be no off-thread change and two purchase records loaded.
        Assert.Equal((false, 2), (offThread, history.TransactionDocHistory.Count));
    }

    [Fact]
    public void MyProfileSavesEmailAddressAndGender()
    {
        var host = SignIn();
        host.Run("tab Membership");
        // The email entry is prefilled from the stored member.
        Assert.Contains("[entryEmail: meiling.tan@mail.example]", host.Run("tap My Profile"));
        // The first-name field refuses typing on this page, so the stored name stays unchanged.
        Assert.Contains("'entryFirstName' is read-only", host.Run("type entryFirstName Mei"));
        host.Run("type entryEmail mei@new.example");
        host.Run("type entryAddress1 8 Jalan Baru");
        host.Run("pick comboGender Male");
        host.Run("click COMPLETE");
        Assert.Contains("Record Updated !", host.Run("answer Yes"));
        var m = Member(1);
        // Picking Male is saved as Gender 0.
        Assert.Equal(("Tan Mei Ling", "mei@new.example", "8 Jalan Baru", 0), (m.Name, m.EmailAddress, m.Address, m.Gender));
    }

    [Fact]
    public void OlderProfilePageSavesNameBirthDateAndAPickedMale()
    {
        var host = SignIn();
        // Unlike My Profile, this page lets the name and birth date be edited.
        host.Run("open LORDATRO.Views.Login.ProfilePage");
        host.Run("type entryFirstName Tan Mei");
        host.Run("date pickerBirthDate 1990-05-06");
        host.Run("pick comboGender Male");
        host.Run("click btnComplete");
        Assert.Contains("Record Updated !", host.Run("answer Yes"));
        var m = Member(1);
        // The typed name replaces the whole stored name, and the picked date is saved at midnight.
        Assert.Equal(("Tan Mei", new DateTime(1990, 5, 6), 0), (m.Name, m.DOB, m.Gender));
    }
}
