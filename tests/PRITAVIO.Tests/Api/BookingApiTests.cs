using PritaVio.Business;
using PritaVio.Models;

namespace PRITAVIO.Tests.Api;

[Collection("api")]
public class BookingApiTests
{
    static readonly DateTime Day = DateTime.Today.AddDays(3);
    readonly BookingRepository _bookings = new();

    public BookingApiTests(ApiFixture api) => api.ResetStore();

    static BookingAddNewPost SmallRoom(int hour) => new() { MemberID = 1, WarehouseID = 1, TotalPax = 4, CheckInDateTime = Day.AddHours(hour), SubmasterID = 501, StockMasterUOMID = 9002, RoomSingMinute = 120, SellingPrice = 55 };

    [Fact]
    public async Task SlotsFollowBusinessHoursAndPartySize()
    {
        var slots = await _bookings.GetBookingTimeSlotListByWarehousePaxDateByAPI(1, 4, Day);
        Assert.Equal(("11:00", "22:00"), (slots.First(), slots.Last()));
        Assert.Empty(await _bookings.GetBookingTimeSlotListByWarehousePaxDateByAPI(3, 12, Day));
    }

    [Fact]
    public async Task HourMenuPricesIncludeServiceChargeAndTax()
    {
        var rooms = await _bookings.GetHourMenuByAPI(1, 4, Day.AddHours(20.5));
        Assert.Equal(new[] { "Small Room", "Medium Room" }, rooms.Select(r => r.Description));
        Assert.Equal(65.34m, rooms[0].HourMenuList.Single(h => h.RoomSingMinute == 120).AmountIncludeTaxAndServiceCharge);
        Assert.Equal(new[] { false, false, true }, rooms[0].HourMenuList.Select(h => h.HasOverBusinessHour)); // past 23:00 closing
    }

    [Fact]
    public async Task PostedBookingIsFoundByNumberAndStaysUnpaid()
    {
        var booking = await _bookings.PostBookingByAPI(SmallRoom(20));
        Assert.Equal(65.34m, booking.TotalAmt);
        var found = await _bookings.GetByBookingNo(booking.BookingNo);
        Assert.Equal((booking.ID, Day.AddHours(22)), (found.ID, found.CheckOutDateTime));
        Assert.NotEqual(2000, found.DocumentStatusID);
        Assert.Contains(await _bookings.GetBookingSummaryListByMemberIDByAPI(1), b => b.BookingNo == booking.BookingNo);
        Assert.Null(await _bookings.GetByBookingNo("BK999999"));
    }

    [Fact]
    public async Task FullRoomTypeIsRefused()
    {
        for (var i = 0; i < 3; i++)
            Assert.NotNull(await _bookings.PostBookingByAPI(SmallRoom(20)));
        Assert.Null(await _bookings.PostBookingByAPI(SmallRoom(21)));
        Assert.DoesNotContain(await _bookings.GetHourMenuByAPI(1, 4, Day.AddHours(21)), r => r.Description == "Small Room");
    }
}
