/*
 * Wraps the booking endpoints of the remote API. Each method builds a fresh ApiClient from
 * GlobalVariable.APIURI and puts GlobalVariable.CompanyID in the query, so both must be set before
 * any call. Lookups pass their inputs in the query string, while the hour menu and new bookings
 * send a posted body.
 */
using PritaVio.ApiClient;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.Business;

public class BookingRepository
{
    public async Task<List<BookingSummaryView>> GetBookingSummaryListByMemberIDByAPI(int memberID)
    {
        var apiClient = new ApiClient<BookingSummaryView>(GlobalVariable.APIURI);
        var query = $"booking/GetBookingSummaryListByMemberID?CompanyID={GlobalVariable.CompanyID}&memberID={memberID}";
        return await apiClient.GetList(query);
    }
    public async Task<List<string>> GetBookingTimeSlotListByWarehousePaxDateByAPI(int warehouseID, int totalPax, DateTime bookingDate)
    {
        var apiClient = new ApiClient<string>(GlobalVariable.APIURI);
        // The date is sent as a four-digit year, two-digit month and two-digit day joined by
        // hyphens, so the time of day is dropped. GetHourMenuByAPI posts the full DateTime
        // instead.
        var query = $"booking/GetBookingTimeSlotListByWarehousePaxDate?CompanyID={GlobalVariable.CompanyID}&warehouseID={warehouseID}&totalPax={totalPax}&date={bookingDate.ToString("yyyy-MM-dd")}";
        return await apiClient.GetList(query);
    }
    public async Task<List<BookingRoomTypeMenu>> GetHourMenuByAPI(int warehouseID, int totalPax, DateTime bookingDate)
    {
        var apiClient = new ApiClient<BookingRoomTypeMenu>(GlobalVariable.APIURI);
        var query = $"booking/hourmenu?CompanyID={GlobalVariable.CompanyID}";
        var post = new BookingDataInputPost
        {
            WarehouseID = warehouseID,
            TotalPax = totalPax,
            CheckInDateTime = bookingDate
        };

        // Only CompanyID goes in the URL. Warehouse, pax and check-in time travel in the posted
        // body, and the reply is read as a list of menu entries.
        return await apiClient.PostListAsync<BookingDataInputPost, List<BookingRoomTypeMenu>>(query, post);
    }
    public async Task<BookingSummaryView> PostBookingByAPI(BookingAddNewPost bookingAddNewPost)
    {
        var apiClient = new ApiClient<BookingSummaryView>(GlobalVariable.APIURI);
        var query = $"booking/PostBooking?CompanyID={GlobalVariable.CompanyID}";
        return await apiClient.PostAsync<BookingAddNewPost, BookingSummaryView>(query, bookingAddNewPost);
    }
    public async Task<BookingSummaryView> GetByBookingNo(string bookingNo)
    {
        var apiClient = new ApiClient<BookingSummaryView>(GlobalVariable.APIURI);
        var query = $"booking/GetByBookingNo?CompanyID={GlobalVariable.CompanyID}&bookingNo={bookingNo}";
        return await apiClient.Get(query);
    }
}
