/*
 * Runs booking views and view models in LibraryHost against the API fixture, and the constructor
 * resets the store so each test starts from the same bookings. The slot test taps a time on the
 * booking view. The room test selects a package and posts a booking. It then uses Pay to return
 * from the gateway twice, before and after the stored booking's status is changed, and finally
 * reads the dashboard list.
 */
using MauiHost;
using PRITAVIO.Tests.Api;
using PritaVio.Business;
using PritaVio.Common;
using PritaVio.MauiViews.ContentViews;
using PritaVio.MauiViews.ContentViews.Payment;
using PritaVio.MauiViews.ViewModels;
using PritaVio.Models;

namespace PRITAVIO.Tests.LibraryJobs;

[Collection("api")]
public class BookingJobTests
{
    /// <summary>
    /// Three days after today, so the booked day is always in the future.
    /// </summary>
    static readonly DateTime Day = DateTime.Today.AddDays(3);
    readonly ApiFixture _api;

    public BookingJobTests(ApiFixture api)
    {
        _api = api;
        api.ResetStore();
    }

    [Fact]
    public void Booking_view_shows_date_and_party_and_marks_the_tapped_free_slot()
    {
        BookingS2 slots = null!;
        // The view is captured inside the page factory so its selection can be read after the tap.
        var host = LibraryHost.Start(() => new ContentPage { Content = slots = new BookingS2(1, 2, Day) });
        var screen = host.Run("wait");
        Assert.Contains(Day.ToString("dd/MM/yyyy"), screen);
        Assert.Contains("#23 22:00", screen); // 11:00 to 22:00 every half hour at Sunway Pyramid

        // Slot #3 is 12:00, the third half-hour step from 11:00.
        host.Run("tap #3");

        Assert.Equal("12:00", slots.TimeSlotSelected);
        Assert.Equal("12:00", ((TimeSlotViewModel)slots.BindingContext).TimeSlotModels.Single(s => s.IsSelected).Slot);
    }

    [Fact]
    public void Room_package_is_booked_and_the_payment_page_reports_the_bookings_status()
    {
        GlobalVariable.UserLogInID = 1;
        var host = LibraryHost.Start(() => new ContentPage());
        var rooms = new TimeSlotViewModel(1, 2, Day, "20:00");
        host.Run("wait");
        // Tapping two packages in turn leaves only the last tapped one selected.
        rooms.TapCommand2.Execute(rooms.RoomSlotModels[2]);
        rooms.TapCommand2.Execute(rooms.RoomSlotModels[1]);
        var room = Assert.Single(rooms.RoomSlotModels, r => r.IsSelected);
        // The shown price is RM 55.00 before charges and RM 65.34 with tax and service charge.
        Assert.Equal(("2 Hours", "RM 55.00", "RM 65.34"), (room.MenuCaption, room.RoomPriceShow, room.AmountIncludeTaxAndServiceCharge));

        var booking = host.Await(new BookingRepository().PostBookingByAPI(new BookingAddNewPost
        {
            MemberID = 1, WarehouseID = 1, TotalPax = 2, CheckInDateTime = Day.AddHours(20), SubmasterID = room.SubmasterId,
            StockMasterUOMID = room.StockMasterUOMID, RoomSingMinute = int.Parse(room.Hours), SellingPrice = room.RoomPrice,
        }));

        // Straight after posting, the gateway return reports failure.
        Assert.Equal(("Payment Failed!", "Payment Failed!"), Pay(host, booking.BookingNo));
        // After the stored booking's DocumentStatusID is set to 2000, the same return reports
        // success.
        _api.Store.Companies[80000].Bookings.Single(b => b.BookingNo == booking.BookingNo).DocumentStatusID = 2000;
        Assert.Equal(("Payment Successful!", "Payment Successful"), Pay(host, booking.BookingNo));
        var open = new BookingViewModel();
        host.Run("wait");
        // The dashboard lists the store's existing BK000001 first, then the new booking.
        Assert.Equal(new[] { "BK000001", booking.BookingNo }, open.DashboardItems.Select(b => b.Title));
    }

    /// <summary>Opens the payment page and returns from the gateway to it; gives the alert and the page's result.</summary>
    static (string?, string) Pay(Host host, string bookingNo)
    {
        // The return URL sent below carries the same RefNo as this page's payment data.
        var page = new PaymentPageiPay88(0, bookingNo, "https://pay.example/entry?", "https://pay.example/return", "https://pay.example/error", "RefNo=" + bookingNo);
        host.Window.Page!.Navigation.PushModalAsync(page);
        host.Run("show");
        ((IWebViewController)page.GetVisualTreeDescendants().OfType<WebView>().Single())
            .SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, null, "https://pay.example/return?RefNo=" + bookingNo, WebNavigationResult.Success));
        // The wait lets the page act on the return navigation before its alert is read.
        host.Run("wait");
        var alert = host.PendingDialog?.Message;
        host.Run("answer OK");
        // Once the alert is dismissed, WaitForModalClose gives the page's own result text.
        return (alert, host.Await(page.WaitForModalClose()));
    }
}
