/*
 * Tests that each popup, pushed on the Mopups stack over a blank host page, shows its content in
 * the host's "show" output. Each popup then leaves the stack through "back" or its own button. The
 * receipt is built from a booking loaded from the repository and is checked for each of its
 * displayed values.
 */
using Mopups.Services;
using PRITAVIO.Tests.Api;
using PritaVio.Business;
using PritaVio.MauiViews.Actions;
using PritaVio.MauiViews.Popup;
using PritaVio.Models;

namespace PRITAVIO.Tests.LibraryJobs;

[Collection("api")]
public class PopupJobTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the store is reset before every test; the
    /// "api" collection shares the one fixture.
    /// </summary>
    public PopupJobTests(ApiFixture api) => api.ResetStore();

    [Fact]
    public void Popups_show_the_member_qr_the_loading_popup_and_the_receipt_and_close_by_their_buttons()
    {
        var host = LibraryHost.Start(() => new ContentPage());
        // Await blocks until the repository task finishes, so the booking exists before the
        // receipt popup is built from it.
        var booking = host.Await(new BookingRepository().GetByBookingNo("BK000001"));

        MopupService.Instance.PushAsync(new QrPopUp(new MemberInfo { Code = "0123456789" }));
        Assert.Contains("(barcode 0123456789)", host.Run("show"));
        host.Run("back");
        MopupService.Instance.PushAsync(new LoadingPopup());
        Assert.Contains("== LoadingPopup", host.Run("show"));
        host.Run("back");
        MopupService.Instance.PushAsync(new ActionSuccessPopup());
        host.Run("click OK");
        // Only the OK button closed this popup, so an empty stack shows that the button itself
        // pops it.
        Assert.Empty(MopupService.Instance.PopupStack);

        MopupService.Instance.PushAsync(new Receipt_popup(booking));
        var receipt = host.Run("show");
        // Each value must appear somewhere in the rendered receipt text, and the barcode must
        // carry the booking number.
        foreach (var shown in new[] { "65.34", "Sunway Pyramid", "20:00", "22:00", "120 Mins", "BK000001", "Small Room", "15 Jun 2030", "(barcode BK000001)" })
            Assert.Contains(shown, receipt);
        host.Run("click Close");
        Assert.Empty(MopupService.Instance.PopupStack);
    }
}
